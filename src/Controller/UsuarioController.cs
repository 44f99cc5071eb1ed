using FUToCloudApp.Data.DAO;
using FUToCloudApp.Models;

namespace FUToCloudApp.Controller
{
    /// <summary>
    /// Pass-through over UsuarioDAO for the office's row in the shared database.
    /// </summary>
    public class UsuarioController
    {
        private readonly UsuarioDAO _usuariodao = new UsuarioDAO();

        public Usuario BuscaUsuario(string cnpj)
        {
            return _usuariodao.BuscaUsuario(cnpj);
        }

        public Dbemp BuscaCredenciaisBanco(string cnpj)
        {
            return _usuariodao.BuscaCredenciaisBanco(cnpj);
        }

        /// <summary>
        /// True while the office's robot signalled less than 30 seconds ago.
        /// </summary>
        public bool VerificaLogado(int codEmpresa)
        {
            return _usuariodao.VerificaLogado(codEmpresa);
        }
    }
}
