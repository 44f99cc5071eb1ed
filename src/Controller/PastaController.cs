using FUToCloudApp.Data.DAO;

namespace FUToCloudApp.Controller
{
    public class PastaController
    {
        private readonly UsuarioDAO _usuariodao = new UsuarioDAO();

        /// <summary>
        /// Saves the office's source folder; false when the update failed.
        /// </summary>
        public bool AtualizaPasta(int codEmpresa, string pastaOrigem)
        {
            return _usuariodao.AtualizaPasta(codEmpresa, pastaOrigem);
        }
    }
}
