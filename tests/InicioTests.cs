/*
 * Opens FormInicio through Program.CriaFormInicio for the configured office and checks the company
 * name and status it shows, the clearing of the log, and hiding the window to the tray and
 * bringing it back.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FUToCloudApp.Tests
{
    public class InicioTests
    {
        [Fact]
        public void AbreOEscritorioConfiguradoComRazaoESituacao()
        {
            using (FormInicio inicio = Program.CriaFormInicio())
            {
                Assert.Equal("Escritório Modelo Contabilidade Ltda", Apoio.Controle<Label>(inicio, "LblRazao").Text);
                Assert.Equal("Ativo", Apoio.Controle<Label>(inicio, "LblSituacão").Text);
            }
        }

        [Fact]
        public void LimparHistoricoEFecharParaABandejaEReabrir()
        {
            using (FormInicio inicio = Program.CriaFormInicio())
            {
                inicio.Show();
                TextBox log = Apoio.Controle<TextBox>(inicio, "TxtLog");
                log.AppendText("linha antiga");
                Apoio.Controle<Button>(inicio, "BtnLimpaHistorico").PerformClick();
                Assert.Equal("", log.Text);

                // Mono recreates the window when ShowInTaskbar changes and keeps it Normal, so
                // only what every runtime shows is checked: the form stays, out of the taskbar.
                inicio.Close();
                // Closing hides the form rather than disposing it, so the same instance is used
                // again below.
                Assert.False(inicio.IsDisposed);
                Assert.False(inicio.ShowInTaskbar);

                // AppOculto is private, so reflection reaches the tray icon; the first item of its
                // menu is expected to bring the window back.
                NotifyIcon bandeja = (NotifyIcon)typeof(FormInicio).GetField("AppOculto", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(inicio);
                bandeja.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(FormWindowState.Normal, inicio.WindowState);
                Assert.True(inicio.ShowInTaskbar);
            }
        }
    }
}
