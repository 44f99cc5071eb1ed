using FUToCloudApp.Controller;
using FUToCloudApp.Models;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace FUToCloudApp
{
    public static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormInicio inicio = CriaFormInicio();
            if (inicio != null)
            {
                Application.Run(inicio);
            }
        }

        /// <summary>
        /// Looks up the office whose CNPJ is CnpjUser in App.config and opens FormInicio with its
        /// data; null, after telling the user, when the office is not registered.
        /// </summary>
        public static FormInicio CriaFormInicio()
        {
            UsuarioController user = new UsuarioController();
            Usuario usuario = user.BuscaUsuario(ConfigurationManager.AppSettings["CnpjUser"]);
            if (usuario == null)
            {
                MessageBox.Show("Empresa não encontrada! Verifique o CNPJ configurado ou entre em contato com o suporte.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return new FormInicio(usuario.CodEmpresa, usuario.Razao, usuario.AtivoRobo, usuario.PastaOrigem, usuario.Cnpj);
        }
    }
}
