/*
 * Holds three user fields: Razao, the AtivoRobo flag character and PastaOrigem.
 */
namespace FUToCloudApp.Data.DTO
{
    public class UsuarioDTO
    {
        public string Razao { get; set; }
        public char AtivoRobo { get; set; }
        public string PastaOrigem { get; set; }
    }
}
