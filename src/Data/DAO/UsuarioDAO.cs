/*
 * Reads and updates the office's row in tab_usuarios: the whole row at startup, the credentials of
 * the office's own database, whether its robot signalled lately, and writes of the signal time and
 * of the source folder. Each method opens its own connection from the one stored connection
 * string, runs a single parameterised statement and disposes the connection on leaving its using
 * block. Any exception is caught after AppController.ErroBanco has shown the error box, and the
 * method then returns null, a Dbemp with null fields or false. Callers see a failure only through
 * those values.
 */
using FUToCloudApp.Controller;
using FUToCloudApp.Models;
using MySql.Data.MySqlClient;
using System;
using System.Configuration;

namespace FUToCloudApp.Data.DAO
{
    /// <summary>
    /// The office's row in tab_usuarios of the shared database named in the DbConsultAwsClientes
    /// connection string.
    /// </summary>
    public class UsuarioDAO
    {
        /// <summary>
        /// Read when the DAO is constructed. A missing DbConsultAwsClientes entry makes the indexer
        /// return null and this line throw, outside every try below.
        /// </summary>
        private readonly string _connection = ConfigurationManager.ConnectionStrings["DbConsultAwsClientes"].ConnectionString;
        private readonly AppController app = new AppController();

        /// <summary>
        /// Returns null when no office has that CNPJ or the query fails.
        /// </summary>
        public Usuario BuscaUsuario(string cnpj)
        {
            using (MySqlConnection connection = new MySqlConnection(_connection))
            {
                // The try sits inside the using, so the connection is disposed whether the query
                // returns or fails, even when Open itself throws.
                try
                {
                    connection.Open();

                    string sqlQuery = "select * from tab_usuarios where cnpj = @cnpj";

                    using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                    {
                        // The CNPJ is compared with = against the cnpj column, so it must be
                        // written as it is stored, with or without the dots, slash and dash.
                        command.Parameters.AddWithValue("@cnpj", cnpj);
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            // Only the first matching row is read; a second office with the same
                            // CNPJ would go unnoticed.
                            if (!reader.Read())
                            {
                                return null;
                            }
                            // Convert.ToInt32 and Convert.ToChar throw on a NULL in cod_empresa,
                            // erp or ativo_robo, and the catch turns that into null. The as
                            // DateTime? cast turns a NULL ultimo_sinal_robo into null instead of
                            // failing.
                            return new Usuario
                            {
                                CodEmpresa = Convert.ToInt32(reader["cod_empresa"]),
                                Cnpj = Convert.ToString(reader["cnpj"]),
                                Razao = Convert.ToString(reader["razao"]),
                                Erp = Convert.ToInt32(reader["erp"]),
                                PastaOrigem = Convert.ToString(reader["pasta_origem"]),
                                SenhaRobo = Convert.ToString(reader["senha_robo"]),
                                AtivoRobo = Convert.ToChar(reader["ativo_robo"]),
                                UltimoSinalRobo = reader["ultimo_sinal_robo"] as DateTime?
                            };
                        }
                    }
                }
                catch (Exception)
                {
                    app.ErroBanco();
                    // A failure shows the error box and then returns the same null as an unknown
                    // CNPJ, so the caller cannot tell the two apart.
                    return null;
                }
            }
        }

        /// <summary>
        /// Connection details of the office's own database. When no office matches or the query
        /// fails the fields stay null, so the caller's connection fails inside its own try.
        /// </summary>
        public Dbemp BuscaCredenciaisBanco(string cnpj)
        {
            // Created before the try so that it is returned in every case; its four strings stay
            // null unless a row is read.
            Dbemp dbemp = new Dbemp();
            using (MySqlConnection connection = new MySqlConnection(_connection))
            {
                try
                {
                    connection.Open();

                    string sqlQuery = "select hostname_server, nome_banco, usuario_banco, senha_banco from tab_usuarios where cnpj = @cnpj";

                    using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                    {
                        command.Parameters.AddWithValue("@cnpj", cnpj);
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {
                            // When no row matches, the Dbemp stays empty and no message is shown,
                            // unlike a failure, which also shows the error box.
                            if (reader.Read())
                            {
                                dbemp.HostNameServer = Convert.ToString(reader["hostname_server"]);
                                dbemp.NomeBanco = Convert.ToString(reader["nome_banco"]);
                                dbemp.UsuarioBanco = Convert.ToString(reader["usuario_banco"]);
                                dbemp.SenhaBanco = Convert.ToString(reader["senha_banco"]);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    app.ErroBanco();
                }
            }
            return dbemp;
        }

        /// <summary>
        /// The signal's age is measured by the database server's clock, the same clock
        /// InsereSinalEmp writes with. Returns false when the query fails.
        /// </summary>
        public bool VerificaLogado(int codEmpresa)
        {
            using (MySqlConnection connection = new MySqlConnection(_connection))
            {
                try
                {
                    connection.Open();

                    // The age is measured by the server's now(). Example: at 12:00:40 a signal
                    // from 12:00:15 is 25 seconds old and counts. One from 12:00:10 is exactly 30
                    // seconds old and does not, because > is strict. A NULL signal never matches.
                    string sqlQuery = "select count(*) from tab_usuarios where cod_empresa = @codEmpresa and ultimo_sinal_robo > now() - interval 30 second";

                    using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                    {
                        command.Parameters.AddWithValue("@codEmpresa", codEmpresa);
                        // count(*) comes back as a 64-bit integer, which Convert.ToInt32 turns
                        // into the int compared with zero.
                        return Convert.ToInt32(command.ExecuteScalar()) > 0;
                    }
                }
                catch (Exception)
                {
                    app.ErroBanco();
                    // A failed query reads the same as a robot that has not signalled: false.
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes the server's now(), the clock VerificaLogado compares with. pastaOrigem goes to
        /// Atualiza as null and the statement never names it.
        /// </summary>
        public bool InsereSinalEmp(int codEmpresa)
        {
            return Atualiza("update tab_usuarios set ultimo_sinal_robo = now() where cod_empresa = @codEmpresa", codEmpresa, null);
        }

        public bool AtualizaPasta(int codEmpresa, string pastaOrigem)
        {
            return Atualiza("update tab_usuarios set pasta_origem = @pastaOrigem where cod_empresa = @codEmpresa", codEmpresa, pastaOrigem);
        }

        /// <summary>
        /// Runs an update of the office's row; false when no row was changed or the update failed.
        /// </summary>
        private bool Atualiza(string sqlQuery, int codEmpresa, string pastaOrigem)
        {
            using (MySqlConnection connection = new MySqlConnection(_connection))
            {
                try
                {
                    connection.Open();

                    using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                    {
                        // Both parameters are added for every statement, whether or not its SQL
                        // names them; InsereSinalEmp's statement names only @codEmpresa.
                        command.Parameters.AddWithValue("@codEmpresa", codEmpresa);
                        command.Parameters.AddWithValue("@pastaOrigem", pastaOrigem);
                        // A cod_empresa that matches no row gives zero and false without any
                        // message, because no exception occurs.
                        return command.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception)
                {
                    app.ErroBanco();
                    return false;
                }
            }
        }
    }
}
