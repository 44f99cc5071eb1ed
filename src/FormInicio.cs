/*
 * Shows a company's status and, while running, scans the source folder and its subfolders every
 * five seconds for PDF files not yet known. Each new file goes through ManipulaTextController for
 * extraction and ArquivosController.InsereArquivos for sending, and each result is appended to
 * TxtLog. Known paths live in the static arquivosAntigos, loaded from the files already recorded
 * for CnpjUser and extended with every file tried, so a file is sent at most once until the list
 * is reset. The _isRunning flag, set by Iniciar and cleared by Parar, stops both the polling loop
 * and the per-file loop. Closing the window by the user hides it to the tray icon instead.
 */
using FUToCloudApp.Controller;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using FUToCloudApp.Data.DAO;

namespace FUToCloudApp
{
    public partial class FormInicio : Form
    {
        public string PastaOrigem { get; }
        public int CodEmpresa { get; }
        public string Razao { get; }
        public char Ativo { get; }
        public string CnpjUser { get; }

        // Controle do laço que vai capturar os PDFs
        private bool _isRunning = false;

        // Armazena a lista atual de arquivos PDF da pasta
        private static List<string> arquivosAntigos = new List<string>();

        private readonly InternetController _internetController = new InternetController();
        private readonly UsuarioController user = new UsuarioController();
        /// <summary>
        /// Used once per polling pass to record a signal for the company.
        /// </summary>
        private readonly UsuarioDAO usuarioDAO = new UsuarioDAO();

        public FormInicio(int codEmp, string razao, char ativo, string pastaOrigem, string cnpjUser)
        {
            InitializeComponent();

            // Runs after InitializeComponent, because the tray menu is attached to AppOculto,
            // which that call creates.
            ConfiguracaoSegundoPlano();

            PastaOrigem = pastaOrigem;
            CodEmpresa = codEmp;
            Razao = razao;
            Ativo = ativo;
            CnpjUser = cnpjUser;

            LblRazao.Text = Razao;
            LblSituacão.Text = (Ativo == 'S') ? "Ativo" : "Inativo";

            // Appends to the static list without clearing it; duplicate entries do not change the
            // result of Except in ListarArquivos.
            AlimentarListaArquivos();
        }

        /*
         * Função para alimentar a lista de arquivos que NÃO serão enviados
         */
        private void AlimentarListaArquivos()
        {
            ArquivosController arquivos = new ArquivosController();
            List<Models.Arquivos> todosArquivos = arquivos.BuscaArquivos(CnpjUser);
            foreach (var item in todosArquivos)
            {
                // Only the path is kept; files are later compared by exact path string.
                arquivosAntigos.Add(item.CaminhoArquivo);
            }
        }

        private void DefineBotao()
        {
            if (!_isRunning)
            {
                // Starting needs VerificaLogado to be false for the company. Iniciar must run
                // before the loop starts, because the loop checks _isRunning at once and would
                // exit with the flag still false.
                if (!user.VerificaLogado(CodEmpresa))
                {
                    Iniciar();
                    AdicionarTextoEmTempoReal();
                }
                else
                {
                    MessageBox.Show("Usuário esta com o aplicativo em uso ou encerrou recentemente! Aguarde 30 segundos para iniciar!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                Parar();
            }
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            // Start and stop both require an active company ('S') and a non-empty folder; these
            // values are read-only, so they cannot change while running.
            if (Ativo == 'S')
            {
                if (!string.IsNullOrEmpty(PastaOrigem))
                {
                    DefineBotao();
                }
                else
                {
                    MessageBox.Show("Defina uma pasta de origem para capturar os arquivos antes de iniciar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Empresa Inativa! Entre em contato com o suporte para mais informações.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*
         * Função para iniciar a busca por novos arquivos e enviá-los.
         */

        private async void AdicionarTextoEmTempoReal()
        {
            // Called without await from DefineBotao, so control returns to the UI at the first
            // await and the loop keeps running on the UI thread between delays.
            if (Directory.Exists(PastaOrigem))
            {
                // The flag is checked only between passes, so a stop during the delay ends the
                // loop once the five seconds are over.
                while (_isRunning)
                {
                    try
                    {
                        usuarioDAO.InsereSinalEmp(CodEmpresa);
                        await ListarArquivos(PastaOrigem);
                    }
                    catch (Exception erro)
                    {
                        // The folder went away or could not be read during a pass: scanning stops,
                        // as when the folder is missing at start.
                        Parar();
                        MessageBox.Show("Erro ao buscar os arquivos da pasta de origem: " + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The delay still runs after an error has called Parar; the loop then exits at
                    // the next check.
                    await Task.Delay(5000);
                }
            }
            else
            {
                // _isRunning is already true here, so DefineBotao calls Parar and resets the
                // button.
                DefineBotao();
                MessageBox.Show("Pasta de origem não encontrada.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async Task ListarArquivos(string diretorio)
        {
            ManipulaTextController manipula = new ManipulaTextController();
            ArquivosController arquivos = new ArquivosController();
            // Includes subfolders; the new files are the current paths missing from
            // arquivosAntigos.
            string[] arquivosAtuais = Directory.GetFiles(diretorio, "*.pdf", SearchOption.AllDirectories);
            IEnumerable<string> novosArquivos = arquivosAtuais.Except(arquivosAntigos);

            DateTime dataHoraAtual = DateTime.Now;
            // Two-digit year, month, day, hour, minute and second followed by "999999", 18
            // characters, shared by every file sent in this pass.
            string codEnvio = dataHoraAtual.ToString("yy") + dataHoraAtual.ToString("MM") + dataHoraAtual.ToString("dd") + dataHoraAtual.ToString("HH") + dataHoraAtual.ToString("mm") + dataHoraAtual.ToString("ss") + "999999";

            foreach (string novoArquivo in novosArquivos)
            {
                _internetController.CheckInternetConnection();

                // Re-checked for each file so a stop takes effect between files; files left after
                // the break were not added and are picked up on a later pass.
                if (_isRunning)
                {
                    DateTime horaAgora = DateTime.Now;
                    try
                    {
                        // Manipula o texto do arquivo pdf, para localizar o cnpj
                        Models.Arquivos infoArquivo = manipula.ExtraiTextoPdf(novoArquivo, CnpjUser);

                        string retorno = await arquivos.InsereArquivos(novoArquivo, CnpjUser, infoArquivo.Cnpj, infoArquivo.Competencia, infoArquivo.Vencimento, infoArquivo.Valor, infoArquivo.DescErro, infoArquivo.DescArquivo, infoArquivo.TipoArquivo, infoArquivo.TipoCompetencia, codEnvio, infoArquivo.CodErp);

                        TxtLog.AppendText("[" + horaAgora.ToString("dd/MM/yyyy HH:mm:ss") + "] " + retorno + Environment.NewLine);

                        // Lets the window repaint and handle clicks, including Parar, during a
                        // long pass on the UI thread.
                        Application.DoEvents();
                        // Added only after InsereArquivos returns; any exception goes to the catch
                        // blocks.
                        arquivosAntigos.Add(novoArquivo);
                    }
                    catch (DataException erro)
                    {
                        // A database could not be read while the file was processed: the file is
                        // not recorded, and is skipped like a failed insert until ResetaBuscas or
                        // a restart.
                        TxtLog.AppendText("[" + horaAgora.ToString("dd/MM/yyyy HH:mm:ss") + "] Erro com o arquivo: " + novoArquivo + ". Erro: " + erro.Message + ". " + Environment.NewLine);
                        Application.DoEvents();
                        arquivosAntigos.Add(novoArquivo);
                    }
                    catch
                    {
                        // Falls back to recording the file as corrupted; if that insert also
                        // fails, the exception is only logged.
                        try
                        {
                            // Any other failure in reading or sending is recorded as "Arquivo
                            // Corrompido" with empty fields, value 0 and the minimum date.
                            string retorno = await arquivos.InsereArquivos(novoArquivo, CnpjUser, "", "", Convert.ToDateTime("0001-01-01"), 0, "Arquivo Corrompido", "", "", "", codEnvio, "");

                            TxtLog.AppendText("[" + horaAgora.ToString("dd/MM/yyyy HH:mm:ss") + "] Erro ao ler o arquivo PDF, verifique-o em sua pasta para ter certeza que não foi corrompido. Arquivo: " + novoArquivo + Environment.NewLine);
                        }
                        catch (Exception erro)
                        {
                            TxtLog.AppendText("[" + horaAgora.ToString("dd/MM/yyyy HH:mm:ss") + "] Erro com o arquivo: " + novoArquivo + ". Erro: " + erro.Message + ". " + Environment.NewLine);
                        }
                        Application.DoEvents();
                        // Added in every outcome, so a failed file is not retried until the list
                        // is reset.
                        arquivosAntigos.Add(novoArquivo);
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /*
         * Função que importa o ícone e cria o menu de contexto para o segundo plano.
         */
        private void ConfiguracaoSegundoPlano()
        {
            // Menu de contexto:
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add("Reabrir", (sender, e) => RestaurarJanela());
            menu.MenuItems.Add("Sair", (sender, e) => EncerrarAplicacao());

            // The menu opens from the tray icon, which stays visible while the window is hidden.
            AppOculto.ContextMenu = menu;
        }

        private void RestaurarJanela()
        {
            // Reverses the minimize and taskbar hiding done in FormInicio_FormClosing.
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        private void EncerrarAplicacao()
        {
            // Application.Exit closes forms with a reason other than UserClosing, so the closing
            // handler lets this window close.
            Application.Exit();
        }

        private void FormInicio_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing) // Evita minimizar quando fechar pelo processo
            {
                // The close is cancelled and the window hidden; a running scan continues in the
                // background.
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
            }
            else
            {
                // The program is ending (Sair, or Aplicar in FormConfigPasta): the tray icon is
                // removed now, as under Mono an icon left in the tray keeps the process from exiting.
                AppOculto.Visible = false;
            }
        }

        /*
         * Botão para chamar janela de configuração de pastas
         */
        private void ConfigPastas_Click(object sender, EventArgs e)
        {
            // Opened as a separate window; PastaOrigem is read-only here, so a new folder is only
            // used after the restart that FormConfigPasta performs.
            FormConfigPasta config = new FormConfigPasta(CodEmpresa, Razao, Ativo, PastaOrigem, CnpjUser);
            config.Show();
        }

        private void BtnLimpaHistorico_Click(object sender, EventArgs e)
        {
            // Clears only the displayed history; the list of known files is unchanged.
            TxtLog.Text = string.Empty;
        }

        private void resetarListaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetaBuscas();
        }

        public void ResetaBuscas()
        {
            DateTime horaAgora = DateTime.Now;
            // Stopping first ends the per-file loop at its next check, and the disabled button
            // blocks a restart while the list is rebuilt. Both log lines carry the same timestamp,
            // taken before the reset.
            Parar();
            btnStartStop.Enabled = false;
            TxtLog.AppendText("[" + horaAgora.ToString("dd/MM/yyyy HH:mm:ss") + "] Resetar Lista: Resetando..." + Environment.NewLine);
            // After reloading, only paths recorded for CnpjUser remain, so files skipped after a
            // failed insert become new again.
            arquivosAntigos.Clear();
            AlimentarListaArquivos();
            TxtLog.AppendText("[" + horaAgora.ToString("dd/MM/yyyy HH:mm:ss") + "] Resetar Lista: Resetado!" + Environment.NewLine);
            btnStartStop.Enabled = true;
        }

        private void Iniciar()
        {
            // Changes only the flag and button; the caller starts the polling loop.
            _isRunning = true;
            btnStartStop.Text = "■ Parar";
            btnStartStop.ForeColor = System.Drawing.Color.Red;
        }

        private void Parar()
        {
            _isRunning = false;
            btnStartStop.Text = "▶ Iniciar";
            btnStartStop.ForeColor = System.Drawing.Color.DodgerBlue;
        }
    }
}
