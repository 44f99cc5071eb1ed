/*
 * Drives FormInicio's start/stop button over a fresh temporary folder of sample slips, then checks
 * through tab_arquivosrobo in the office's database which files were recorded and with what
 * values. Each test builds its folder with Apoio.NovaPasta, clears every robot signal so that the
 * start is accepted, clicks btnStartStop and waits with Apoio.Espera on the log or the button
 * text. Registros reads back only the rows under that folder, so rows left by other tests are not
 * seen. The last test checks the 30-second signal window directly.
 */
using FUToCloudApp.Controller;
using FUToCloudApp.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FUToCloudApp.Tests
{
    public class IniciarTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the office is looked up before each one;
        /// an unregistered CNPJ leaves this null and makes AbreInicio throw.
        /// </summary>
        private readonly Usuario usuario = new UsuarioController().BuscaUsuario(Apoio.CnpjUser);

        private FormInicio AbreInicio(string pasta)
        {
            // No robot has signalled, so Iniciar is not refused.
            Apoio.ExecutaClientes("update tab_usuarios set ultimo_sinal_robo = null");
            // The folder comes from the test, not from the stored pasta_origem, so each test works
            // only in its own folder.
            FormInicio inicio = new FormInicio(usuario.CodEmpresa, usuario.Razao, usuario.AtivoRobo, pasta, usuario.Cnpj);
            // Shown without Application.Run; Apoio.Espera pumps its messages instead.
            inicio.Show();
            return inicio;
        }

        private static string CopiaExemplo(string pasta, string nome)
        {
            string destino = Path.Combine(pasta, nome);
            // Samples are read from an exemplos folder under the working directory.
            // Path.GetFileName drops a subfolder such as nova from the source name but keeps it in
            // the destination.
            File.Copy(Path.Combine("exemplos", Path.GetFileName(nome)), destino);
            return destino;
        }

        private static string[] Registros(string pasta)
        {
            // Each row becomes one string: path relative to the folder, cnpj, competence, due date
            // as dd/mm/yyyy, value, type and error, joined by '|'. concat_ws skips NULLs, so a
            // file with only an error gives "recibo-aluguel.pdf|Layout não reconhecido".
            // length(@p0) + 2 skips the folder and the separator after it.
            return Apoio.ConsultaEscritorio("select concat_ws('|', substring(caminho_arquivo, length(@p0) + 2), cnpj_arquivo, comp_arquivo, date_format(vencimento_arquivo, '%d/%m/%Y'), valor_arquivo, tipo_arquivo, desc_erro) from tab_arquivosrobo where caminho_arquivo like concat(@p0, '%') order by caminho_arquivo", pasta)
                .Select(linha => (string)linha[0]).ToArray();
        }

        [Fact]
        public void IniciarRegistraCadaGuiaNovaUmaVezAtéParar()
        {
            string pasta = Apoio.NovaPasta();
            foreach (string exemplo in Directory.GetFiles("exemplos"))
            {
                CopiaExemplo(pasta, Path.GetFileName(exemplo));
            }
            using (FormInicio inicio = AbreInicio(pasta))
            {
                Button botao = Apoio.Controle<Button>(inicio, "btnStartStop");
                TextBox log = Apoio.Controle<TextBox>(inicio, "TxtLog");
                botao.PerformClick();
                // Five non-empty log lines are awaited, matching the five samples copied in,
                // whether each was read or rejected.
                Apoio.Espera(() => log.Lines.Count(l => l != "") == 5);

                // A file added to a new subfolder while the search runs is expected to be found,
                // so the search goes into subfolders and keeps repeating until stopped.
                Directory.CreateDirectory(Path.Combine(pasta, "nova"));
                CopiaExemplo(pasta, Path.Combine("nova", "das-simples-nacional.pdf"));
                Apoio.Espera(() => log.Lines.Count(l => l != "") == 6);

                botao.PerformClick();
                // The second click stops the search and puts the start label back.
                Assert.Equal("▶ Iniciar", botao.Text);
                Assert.Contains("Arquivo enviado: " + Path.Combine(pasta, "gps-previdencia.pdf"), log.Text);
            }
            // Each file is recorded once although the search repeated. The unreadable and the
            // unrecognised file carry only desc_erro.
            Assert.Equal(new[]
            {
                "arquivo-corrompido.pdf|Arquivo Corrompido",
                "das-simples-nacional.pdf|12.345.678/0001-95|03/2024|22/04/2024|1234.56|DAS",
                "gps-previdencia.pdf|98.765.432/0001-98|03/2024|19/04/2024|850.00|GPS",
                "icms-estadual.pdf|45.678.912/0001-30|02/2024|11/03/2024|2500.75|ICMS",
                "nova/das-simples-nacional.pdf|12.345.678/0001-95|03/2024|22/04/2024|1234.56|DAS",
                "recibo-aluguel.pdf|Layout não reconhecido"
            }, Registros(pasta));
        }

        [Fact]
        public void GuiaJaRegistradaSoVoltaDepoisDeResetarLista()
        {
            string pasta = Apoio.NovaPasta();
            string das = CopiaExemplo(pasta, "das-simples-nacional.pdf");
            CopiaExemplo(pasta, "gps-previdencia.pdf");
            // A stored row for das makes the form leave it alone on the first run, so only gps is
            // awaited there.
            Apoio.ConsultaEscritorio("insert into tab_arquivosrobo (caminho_arquivo, desc_erro, cod_envio) values (@p0, 'Arquivo Corrompido', '1')", das);
            using (FormInicio inicio = AbreInicio(pasta))
            {
                Button botao = Apoio.Controle<Button>(inicio, "btnStartStop");
                TextBox log = Apoio.Controle<TextBox>(inicio, "TxtLog");
                botao.PerformClick();
                Apoio.Espera(() => log.Text.Contains("gps-previdencia.pdf"));
                botao.PerformClick();

                // Deleting the row is not enough; ResetaBuscas also clears the form's own list of
                // handled files before the next start.
                Apoio.ConsultaEscritorio("delete from tab_arquivosrobo where caminho_arquivo = @p0", das);
                inicio.ResetaBuscas();
                // Clears the signal again before the second start, as AbreInicio did before the
                // first.
                Apoio.ExecutaClientes("update tab_usuarios set ultimo_sinal_robo = null");
                botao.PerformClick();
                Apoio.Espera(() => log.Text.Contains("das-simples-nacional.pdf"));
                botao.PerformClick();
            }
            // das appears once, with the values read from it; the inserted 'Arquivo Corrompido'
            // row was deleted before the second run.
            Assert.Equal(new[]
            {
                "das-simples-nacional.pdf|12.345.678/0001-95|03/2024|22/04/2024|1234.56|DAS",
                "gps-previdencia.pdf|98.765.432/0001-98|03/2024|19/04/2024|850.00|GPS"
            }, Registros(pasta));
        }

        [Fact]
        public void GuiaValidaNaoViraCorrompidaQuandoOBancoFalha()
        {
            string pasta = Apoio.NovaPasta();
            CopiaExemplo(pasta, "das-simples-nacional.pdf");
            List<string> titulos = new List<string>();
            // With tab_layouts renamed, the layout read fails and ExtraiTextoPdf throws its
            // DataException. The finally restores the name even when an assertion fails.
            Apoio.ExecutaClientes("rename table tab_layouts to tab_layouts_fora");
            try
            {
                using (Apoio.FechaMensagens(titulos))
                using (FormInicio inicio = AbreInicio(pasta))
                {
                    Button botao = Apoio.Controle<Button>(inicio, "btnStartStop");
                    TextBox log = Apoio.Controle<TextBox>(inicio, "TxtLog");
                    botao.PerformClick();
                    Apoio.Espera(() => log.Text.Contains("das-simples-nacional.pdf"));
                    botao.PerformClick();
                    Assert.Contains("Erro: Não foi possível ler os layouts das guias. ", log.Text);
                }
            }
            finally
            {
                Apoio.ExecutaClientes("rename table tab_layouts_fora to tab_layouts");
            }
            // Exactly one error box appeared and no row was written, so a database failure does
            // not record a valid slip as corrupt.
            Assert.Equal(new[] { "Erro" }, titulos);
            Assert.Empty(Registros(pasta));
        }

        [Fact]
        public void PastaRemovidaDuranteABuscaParaComMensagem()
        {
            string pasta = Apoio.NovaPasta();
            List<string> titulos = new List<string>();
            using (Apoio.FechaMensagens(titulos))
            using (FormInicio inicio = AbreInicio(pasta))
            {
                Button botao = Apoio.Controle<Button>(inicio, "btnStartStop");
                botao.PerformClick();
                // The folder is removed right after the start; the form is expected to stop by
                // itself and show one error box.
                Directory.Delete(pasta);
                Apoio.Espera(() => botao.Text == "▶ Iniciar");
            }
            Assert.Equal(new[] { "Erro" }, titulos);
        }

        [Fact]
        public void SinalDoRoboSoBloqueiaPor30Segundos()
        {
            UsuarioController user = new UsuarioController();
            // 31 seconds is just outside the window; InsereSinalEmp then sets the signal to the
            // server's now(), inside it.
            Apoio.ExecutaClientes("update tab_usuarios set ultimo_sinal_robo = now() - interval 31 second");
            Assert.False(user.VerificaLogado(usuario.CodEmpresa));
            new Data.DAO.UsuarioDAO().InsereSinalEmp(usuario.CodEmpresa);
            Assert.True(user.VerificaLogado(usuario.CodEmpresa));
        }
    }
}
