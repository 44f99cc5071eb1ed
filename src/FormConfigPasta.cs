/*
 * Lets the user choose a source folder, with a folder browser or by typing it, and saves it for
 * the company code through PastaController.AtualizaPasta. If the save succeeds, it confirms,
 * starts a new copy of the running executable and calls Application.Exit. If the save fails, or
 * the box is empty, it only shows a message.
 */
using FUToCloudApp.Controller;
using System;
using System.Windows.Forms;

namespace FUToCloudApp
{
    public partial class FormConfigPasta : Form
    {
        public int CodEmpresa { get; }
        public string Razao { get; }
        public char Ativo { get; }
        public string CnpjUser { get; }

        /// <summary>
        /// pastaOrigem pre-fills the text box; the other four values are kept only so they can be
        /// passed on to FormInicio after a successful save.
        /// </summary>
        public FormConfigPasta(int codEmp, string razao, char ativo, string pastaOrigem, string cnpjUser)
        {
            InitializeComponent();
            TxtCaminhoPasta.Text = pastaOrigem;
            CodEmpresa = codEmp;
            Razao = razao;
            Ativo = ativo;
            CnpjUser = cnpjUser;
        }

        private void BtnProcurar_Click(object sender, EventArgs e)
        {
            // Only OK replaces the text, so cancelling the dialog leaves any typed or earlier path
            // in place.
            if (ProcuraPasta.ShowDialog() == DialogResult.OK)
            {
                TxtCaminhoPasta.Text = ProcuraPasta.SelectedPath;
            }
        }

        private void AplicarPasta_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected; a whitespace-only path passes on to AtualizaPasta.
            if (TxtCaminhoPasta.Text != "")
            {
                PastaController pasta = new PastaController();
                // The boolean result is the only success signal: true leads to the restart branch,
                // false to the error message.
                bool reiniciarApp = pasta.AtualizaPasta(CodEmpresa, TxtCaminhoPasta.Text);
                if (reiniciarApp)
                {
                    MessageBox.Show("Caminho de pastas definido com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    string caminhoExe = Application.ExecutablePath;
                    System.Diagnostics.Process.Start(caminhoExe);
                    Application.Exit();

                    FormInicio ini = new FormInicio(CodEmpresa, Razao, Ativo, TxtCaminhoPasta.Text, CnpjUser);
                    ini.Show();
                }
                else
                {
                    MessageBox.Show("Houve um erro ao definir o caminho de pastas, tente novamente. Se o problema persistir, entre em contato com o suporte.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("É necessário escolher uma página de origem primeiro.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
