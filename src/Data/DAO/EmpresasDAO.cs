/*
 * Resolves a company's CNPJ from the tab_empresas table in the client's own database, matching
 * either the ERP code or the INS_E column. Each method fetches that client's credentials through
 * UsuarioController, opens a new connection for a single parameterized query and keeps only the
 * first matching row. The two methods differ only in the column and parameter they filter on.
 */
using FUToCloudApp.Controller;
using FUToCloudApp.Models;
using MySql.Data.MySqlClient;
using System;
using System.Linq;

namespace FUToCloudApp.Data.DAO
{
    public class EmpresasDAO
    {
        UsuarioController user = new UsuarioController();
        AppController app = new AppController();
        /// <summary>
        /// Returns an empty string when no company matches and null when the query fails.
        /// </summary>
        public string BuscaCnpjEmpresaPorErp(string cnpjUser, string codErp)
        {
            // The credential lookup sits outside the try, so anything it throws reaches the caller
            // instead of ErroBanco.
            Dbemp buscaCredenciaisBanco = user.BuscaCredenciaisBanco(cnpjUser);
            string myConnectionString = $"Server={buscaCredenciaisBanco.HostNameServer};Database={buscaCredenciaisBanco.NomeBanco};User ID={buscaCredenciaisBanco.UsuarioBanco};Password={buscaCredenciaisBanco.SenhaBanco};";
            // The using block disposes the connection on every exit, including the returns from
            // inside the try.
            using (MySqlConnection connection = new MySqlConnection(myConnectionString))
            {
                try
                {
                    connection.Open();

                    string sqlQuery = "select Cnpj from tab_empresas where cod_erp = @codErp";

                    using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                    {
                        command.Parameters.AddWithValue("@codErp", codErp);
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            // Only the first row is read. If several companies share the code, the
                            // query has no ORDER BY, so which one is returned depends on the
                            // server's row order.
                            if (reader.Read())
                            {
                                // Convert.ToString turns a NULL Cnpj into an empty string, which a
                                // caller cannot tell apart from no match.
                                return Convert.ToString(reader["Cnpj"]);
                            }
                            return "";
                        }

                    }


                }
                catch (Exception)
                {
                    // Connection, query and read errors all end here, returning null after
                    // ErroBanco.
                    app.ErroBanco();
                    return null;
                }
            }
        }
        /// <summary>
        /// Same contract as BuscaCnpjEmpresaPorErp, but the match is on the INS_E column. Returns
        /// an empty string when there is no match and null on error.
        /// </summary>
        public string BuscaCnpjEmpresaPorInscricaoEstadual(string cnpjUser, string inscricaoEstadual)
        {
            Dbemp buscaCredenciaisBanco = user.BuscaCredenciaisBanco(cnpjUser);
            string myConnectionString = $"Server={buscaCredenciaisBanco.HostNameServer};Database={buscaCredenciaisBanco.NomeBanco};User ID={buscaCredenciaisBanco.UsuarioBanco};Password={buscaCredenciaisBanco.SenhaBanco};";
            using (MySqlConnection connection = new MySqlConnection(myConnectionString))
            {
                try
                {
                    connection.Open();

                    string sqlQuery = "select Cnpj from tab_empresas where INS_E = @inscricao";

                    using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                    {
                        command.Parameters.AddWithValue("@inscricao", inscricaoEstadual);
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // As in the ERP lookup, a NULL Cnpj comes back as an empty string.
                                return Convert.ToString(reader["Cnpj"]);
                            }
                            return "";
                        }

                    }


                }
                catch (Exception)
                {
                    app.ErroBanco();
                    return null;
                }
            }
        }



    }

}
