/*
 * Loads every recognition layout from tab_layouts into LayoutGuias objects, one per row. Unlike
 * the per-client DAOs, it reads from the fixed DbConsultAwsClientes connection string in the
 * application configuration, so the same layouts serve every client. The result is the full list,
 * an empty list when the table has no rows, or null after ErroBanco on any failure.
 */
using FUToCloudApp.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using FUToCloudApp.Controller;

namespace FUToCloudApp.Data.DAO
{
    public class LayoutsGuiasDAO
    {
        /// <summary>
        /// This is read when the DAO is constructed. If the config has no entry with this name, the
        /// indexer returns null and the constructor throws before any query runs.
        /// </summary>
        private readonly string _connection = ConfigurationManager.ConnectionStrings["DbConsultAwsClientes"].ConnectionString;
        private readonly AppController app = new AppController();
        public List<LayoutGuias> BuscaLayouts()
        {
            List<LayoutGuias> layouts = new List<LayoutGuias>();

            using (MySqlConnection connection = new MySqlConnection(_connection))
            {
                try
                {
                    connection.Open();

                    string sqlQuery = "select * from tab_layouts";

                    using (MySqlCommand command = new MySqlCommand(sqlQuery, connection))
                    {
                        using (MySqlDataReader reader = command.ExecuteReader())
                        {

                            while (reader.Read())
                            {
                                // Each column is mapped by name. A renamed or missing column, or a
                                // NULL id_layout that Convert.ToInt32 cannot convert, throws and
                                // turns the whole call into null. NULL text columns become empty
                                // strings.
                                LayoutGuias layout = new LayoutGuias
                                {
                                    Id = Convert.ToInt32(reader["id_layout"]),
                                    ReconhecidoComo = Convert.ToString(reader["reconhecido_como"]),
                                    Tipo = Convert.ToString(reader["tipo"]),
                                    RefCnpj = Convert.ToString(reader["ref_cnpj"]),
                                    RefData = Convert.ToString(reader["ref_data"]),
                                    RefValor = Convert.ToString(reader["ref_valor"]),
                                    RefVencimento = Convert.ToString(reader["ref_vencimento"]),
                                    TipoIdentificacao = Convert.ToString(reader["tipo_identificacao"]),
                                    TipoComp = Convert.ToString(reader["tipo_comp"]),
                                    TipoDatacomp = Convert.ToString(reader["tipo_datacomp"]),
                                    TipoPdf = Convert.ToString(reader["tipo_pdf"])
                                };
                                layouts.Add(layout);
                            }
                            return layouts;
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
