/*
 * Holds the credentials for one client's database, which the DAOs format into a MySQL connection
 * string.
 */
namespace FUToCloudApp.Models
{
    public class Dbemp
    {
        public string NomeBanco { get; set; }
        public string UsuarioBanco { get; set; }
        public string SenhaBanco { get; set; }
        public string HostNameServer { get; set; }
    }
}
