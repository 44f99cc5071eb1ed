using FUToCloudApp.Controller;
using FUToCloudApp.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the sample databases and the static skip list of FormInicio.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FUToCloudApp.Tests
{
    /// <summary>
    /// What the tests need beside the program: the sample databases, slips written as PDFs,
    /// a fresh folder and a way to let FormInicio's loop run.
    /// </summary>
    internal static class Apoio
    {
        public static readonly string CnpjUser = ConfigurationManager.AppSettings["CnpjUser"];

        public static void ExecutaClientes(string sql, params object[] valores)
        {
            Executa(ConfigurationManager.ConnectionStrings["DbConsultAwsClientes"].ConnectionString, sql, valores);
        }

        /// <summary>
        /// The office's database, reached through the credentials kept in tab_usuarios.
        /// </summary>
        public static List<object[]> ConsultaEscritorio(string sql, params object[] valores)
        {
            Dbemp banco = new UsuarioController().BuscaCredenciaisBanco(CnpjUser);
            return Executa($"Server={banco.HostNameServer};Database={banco.NomeBanco};User ID={banco.UsuarioBanco};Password={banco.SenhaBanco};", sql, valores);
        }

        /// <summary>
        /// Each value is passed as @p0, @p1, and so on.
        /// </summary>
        private static List<object[]> Executa(string conexao, string sql, object[] valores)
        {
            List<object[]> linhas = new List<object[]>();
            using (MySqlConnection connection = new MySqlConnection(conexao))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                for (int i = 0; i < valores.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, valores[i]);
                }
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] linha = new object[reader.FieldCount];
                        reader.GetValues(linha);
                        linhas.Add(linha);
                    }
                }
            }
            return linhas;
        }

        public static string NovaPasta()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "consult-sync-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        /// <summary>
        /// Writes a one-page PDF whose text is the given lines (Helvetica, WinAnsiEncoding).
        /// </summary>
        public static string GravaGuia(string pasta, string nome, params string[] linhas)
        {
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string conteudo = "BT /F1 11 Tf 18 TL 50 800 Td\n" + string.Concat(linhas.Select(l => "(" + l + ") Tj T*\n")) + "ET";
            string[] objetos =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + latin1.GetByteCount(conteudo) + " >>\nstream\n" + conteudo + "\nendstream"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 6\n0000000000 65535 f \n");
            for (int i = 0; i < objetos.Length; i++)
            {
                xref.Append(latin1.GetByteCount(pdf.ToString()).ToString("D10") + " 00000 n \n");
                pdf.Append((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
            }
            int inicioXref = latin1.GetByteCount(pdf.ToString());
            pdf.Append(xref).Append("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + inicioXref + "\n%%EOF\n");
            string caminho = Path.Combine(pasta, nome);
            File.WriteAllBytes(caminho, latin1.GetBytes(pdf.ToString()));
            return caminho;
        }

        public static T Controle<T>(Form form, string nome) where T : Control
        {
            return (T)form.Controls.Find(nome, true).Single();
        }

        /// <summary>
        /// While the returned timer runs, each message box is closed as soon as it opens, as a
        /// user pressing OK would, and its title is added to the list.
        /// </summary>
        public static System.Windows.Forms.Timer FechaMensagens(List<string> titulos)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form caixa in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    titulos.Add(caixa.Text);
                    caixa.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Pumps the form's messages, as Application.Run would, until the condition holds.
        /// </summary>
        public static void Espera(Func<bool> condicao)
        {
            DateTime limite = DateTime.Now.AddSeconds(60);
            while (!condicao())
            {
                Assert.True(DateTime.Now < limite, "Tempo esgotado.");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
