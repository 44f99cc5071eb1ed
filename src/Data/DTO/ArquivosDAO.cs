/*
 * Reads and writes the tab_arquivosrobo table in the database of the client identified by
 * cnpjUser. Each method first asks UsuarioController for that client's credentials, builds a MySQL
 * connection string from them and runs one parameterized statement on a new connection. The two
 * inserts write either a full slip row or a short error row and report success as a bool, and the
 * search returns the stored paths. All three call ErroBanco and return false or null on failure.
 */
using FUToCloudApp.Controller;
using FUToCloudApp.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;


namespace FUToCloudApp.Data.DTO
{
    public class ArquivosDAO
    {
        UsuarioController user = new UsuarioController();
        readonly AppController app = new AppController();

        /// <summary>
        /// Returns true once ExecuteNonQuery completes without throwing; the affected-row count is
        /// not checked.
        /// </summary>
        public bool RealizaInsercaoArquivos(string cnpjUser, string caminhoArquivo, string descArquivo, string tipoArquivo, string cnpjArquivo, string competencia, DateTime vencimento, double valor, string tipoCompetencia, string codEnvio)
        {
            Dbemp buscaCredenciaisBanco = user.BuscaCredenciaisBanco(cnpjUser);
            string myConnectionString = $"Server={buscaCredenciaisBanco.HostNameServer};Database={buscaCredenciaisBanco.NomeBanco};User ID={buscaCredenciaisBanco.UsuarioBanco};Password={buscaCredenciaisBanco.SenhaBanco};";
            MySqlConnection myConnection = new MySqlConnection(myConnectionString);

            try
            {
                myConnection.Open();

                // The positional names @param1 to @param9 must stay aligned with the column list:
                // for example, competencia fills comp_arquivo, vencimento fills vencimento_arquivo
                // and valor fills valor_arquivo.
                string query = "INSERT INTO tab_arquivosrobo (caminho_arquivo, desc_arquivo, tipo_arquivo, cnpj_arquivo, comp_arquivo, vencimento_arquivo, valor_arquivo, tipo_competencia, cod_envio) " +
                               "VALUES (@param1, @param2, @param3, @param4, @param5, @param6, @param7, @param8, @param9)";

                MySqlCommand myCommand = new MySqlCommand(query, myConnection);

                myCommand.Parameters.AddWithValue("@param1", caminhoArquivo);
                myCommand.Parameters.AddWithValue("@param2", descArquivo);
                myCommand.Parameters.AddWithValue("@param3", tipoArquivo);
                myCommand.Parameters.AddWithValue("@param4", cnpjArquivo);
                myCommand.Parameters.AddWithValue("@param5", competencia);
                // AddWithValue infers each parameter type from the C# value, so vencimento is sent
                // as a date-time and valor as a double.
                myCommand.Parameters.AddWithValue("@param6", vencimento);
                myCommand.Parameters.AddWithValue("@param7", valor);
                myCommand.Parameters.AddWithValue("@param8", tipoCompetencia);
                myCommand.Parameters.AddWithValue("@param9", codEnvio);

                myCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                app.ErroBanco();
                return false;
            }
            finally
            {
                // Close runs on success and on failure alike, so the connection is released even
                // after ErroBanco has been called.
                myConnection.Close();
            }
        }
        /// <summary>
        /// Only three columns are filled; every other column of the new row takes whatever default
        /// the table defines.
        /// </summary>
        public bool RealizaInsercaoArquivosErro(string cnpjUser, string caminhoArquivo, string descErro, string codEnvio)
        {
            Dbemp buscaCredenciaisBanco = user.BuscaCredenciaisBanco(cnpjUser);
            string myConnectionString = $"Server={buscaCredenciaisBanco.HostNameServer};Database={buscaCredenciaisBanco.NomeBanco};User ID={buscaCredenciaisBanco.UsuarioBanco};Password={buscaCredenciaisBanco.SenhaBanco};";
            MySqlConnection myConnection = new MySqlConnection(myConnectionString);



            try
            {
                myConnection.Open();

                string query = "INSERT INTO tab_arquivosrobo (caminho_arquivo, desc_erro, cod_envio) " +
                               "VALUES (@param1, @param2, @param3)";

                MySqlCommand myCommand = new MySqlCommand(query, myConnection);

                myCommand.Parameters.AddWithValue("@param1", caminhoArquivo);
                myCommand.Parameters.AddWithValue("@param2", descErro);
                myCommand.Parameters.AddWithValue("@param3", codEnvio);

                myCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                app.ErroBanco();
                return false;
            }
            finally
            {
                myConnection.Close();
            }
        }

            /// <summary>
            /// Each row yields only its caminho_arquivo, and every row in the table is returned
            /// without a filter. The other Arquivos properties keep their defaults: null for
            /// strings, zero for numbers and DateTime.MinValue for Vencimento.
            /// </summary>
            public List<Arquivos> RealizaBuscaArquivos(string cnpjUser)
            {


                List<Arquivos> arquivos = new List<Arquivos>();
                // The credentials are fetched before the try, so a failure here is not caught by
                // this method.
                Dbemp buscaCredenciaisBanco = user.BuscaCredenciaisBanco(cnpjUser);
                string myConnectionString = $"Server={buscaCredenciaisBanco.HostNameServer};Database={buscaCredenciaisBanco.NomeBanco};User ID={buscaCredenciaisBanco.UsuarioBanco};Password={buscaCredenciaisBanco.SenhaBanco};";

                using (MySqlConnection connection = new MySqlConnection(myConnectionString))
                {
                    try
                    {
                        connection.Open();

                        string sqlQuery = "select * from tab_arquivosrobo";

                        using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                        {
                            using (MySqlDataReader reader = command.ExecuteReader())
                            {

                                while (reader.Read())
                                {
                                    Arquivos arquivo = new Arquivos();
                                    arquivo.CaminhoArquivo = Convert.ToString(reader["caminho_arquivo"]);
                                    arquivos.Add(arquivo);
                                }
                                // An empty table gives an empty list and any exception gives null,
                                // which ArquivosController.BuscaArquivos also turns into an empty
                                // list.
                                return arquivos;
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
