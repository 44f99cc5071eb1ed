using MySql.Data.MySqlClient;
using System.Configuration;
using System.Net.Sockets;
using System.Threading;

namespace FUToCloudApp.Controller
{
    public class InternetController
    {
        /// <summary>
        /// Returns once the server named in the DbConsultAwsClientes connection string accepts a
        /// connection, trying again every 5 seconds until it does.
        /// </summary>
        public void CheckInternetConnection()
        {
            MySqlConnectionStringBuilder servidor = new MySqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["DbConsultAwsClientes"].ConnectionString);
            while (true)
            {
                try
                {
                    using (TcpClient cliente = new TcpClient())
                    {
                        cliente.Connect(servidor.Server, (int)servidor.Port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(5000);
                }
            }
        }
    }
}
