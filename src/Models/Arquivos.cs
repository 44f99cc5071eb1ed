/*
 * Holds a slip's path, description, type, CNPJ, competence, due date and value, plus DescErro and
 * identifiers. ArquivosDAO.RealizaBuscaArquivos fills only CaminhoArquivo when it reads rows back.
 */
using System;

namespace FUToCloudApp.Models
{
        public class Arquivos
        {
            public int IdArquivos { get; set; }
            public int IdCliente { get; set; }
            public string CaminhoArquivo { get; set; }
            public string DescArquivo { get; set; }
            public string TipoArquivo { get; set; }
            public string Cnpj { get; set; }
            public string Competencia { get; set; }
            public string TipoCompetencia { get; set; }
            
            public DateTime Vencimento { get; set; }
            public double Valor { get; set; }
            public string DescErro { get; set; }
            public string CodErp { get; set; }
    }
}
