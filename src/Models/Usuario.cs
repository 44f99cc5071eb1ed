/*
 * Holds CodEmpresa, Cnpj, Razao, a numeric Erp and robot fields; UltimoSinalRobo is a nullable
 * DateTime and stays null when unset.
 */
using System;

namespace FUToCloudApp.Models
{
    public class Usuario
    {
        public int CodEmpresa { get; set; }
        public string Cnpj { get; set; }
        public string Razao { get; set; }
        public int Erp { get; set; }
        public string PastaOrigem { get; set; }
        public string SenhaRobo { get; set; }
        public char AtivoRobo { get; set; }
        public DateTime? UltimoSinalRobo { get; set; }

    }
}
