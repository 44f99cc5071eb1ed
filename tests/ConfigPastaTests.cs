/*
 * Checks that a folder saved through PastaController is the folder FormInicio receives when
 * Program.CriaFormInicio next reads the office's row.
 */
using FUToCloudApp.Controller;
using Xunit;

namespace FUToCloudApp.Tests
{
    public class ConfigPastaTests
    {
        [Fact]
        public void AplicarGravaAPastaEOProgramaReabreNela()
        {
            string pasta = Apoio.NovaPasta();
            int codEmpresa = new UsuarioController().BuscaUsuario(Apoio.CnpjUser).CodEmpresa;
            // The update must report a changed row, or the folder read back below would not prove
            // anything.
            Assert.True(new PastaController().AtualizaPasta(codEmpresa, pasta));
            using (FormInicio inicio = Program.CriaFormInicio())
            {
                Assert.Equal(pasta, inicio.PastaOrigem);
            }
        }
    }
}
