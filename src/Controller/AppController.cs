using System.Windows.Forms;

namespace FUToCloudApp.Controller
{
    public class AppController
    {
        /// <summary>
        /// Called by every DAO when a query fails: tells the user that the database could not be
        /// used.
        /// </summary>
        public void ErroBanco()
        {
            MessageBox.Show("Erro ao acessar o banco de dados! Verifique sua conexão e tente novamente. Se o problema persistir, entre em contato com o suporte.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
