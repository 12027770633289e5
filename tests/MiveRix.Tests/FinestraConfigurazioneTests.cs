/*
 * Tests the frmPagheWeb configuration window. Each test clears the current user's Internet
 * Explorer registry keys, writes only the popup-blocker privacy value, opens the form and reads
 * its private controls by reflection. Tests in the Schermo collection run one at a time, so none
 * of them changes these keys while another runs.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MiveRix.RegistryUtils;
using Xunit;

namespace MiveRix.Tests
{
    [Collection("Schermo")]
    public class FinestraConfigurazioneTests
    {
        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// call then throws NullReferenceException.
        /// </summary>
        private static T Controllo<T>(Form form, string nome) =>
            (T)form.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static frmPagheWeb ApriConUnaSolaVerificaOk()
        {
            // Passing false lets DeleteSubKeyTree return quietly when the key is absent, so every
            // run starts from no configuration.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Internet Explorer", false);
            RegEditConfig.SetPrivacyBloccoPopup();
            var form = new frmPagheWeb();
            form.Show();
            // DoEvents lets the window messages queued by Show run before the assertions read the
            // pictures.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void AlCaricamento_SenzaConfigurazione_MostraLaFiguraDiOgniVerifica()
        {
            using (var form = ApriConUnaSolaVerificaOk())
            {
                var spenta = Controllo<PictureBox>(form, "picOff").Image;
                Assert.Same(spenta, Controllo<PictureBox>(form, "pic1").Image);
                Assert.Same(spenta, Controllo<PictureBox>(form, "pic2").Image);
                // The one value written makes a single check pass, so pic7 must show the on image
                // while the others show the off image.
                Assert.Same(Controllo<PictureBox>(form, "picOn").Image, Controllo<PictureBox>(form, "pic7").Image);
                // il WebBrowser di Mono dichiara una versione inferiore a 8: le verifiche 8 e 9 non valgono
                Assert.False(Controllo<Label>(form, "lbl8").Enabled);
                Assert.Null(Controllo<PictureBox>(form, "pic8").Image);
            }
        }

        [Fact]
        public void Chiudi_ChiudeLaFinestra()
        {
            var form = ApriConUnaSolaVerificaOk();
            Controllo<Button>(form, "cmdChiudi").PerformClick();
            Application.DoEvents();
            // Closing a form shown without ShowDialog disposes it, which is what IsDisposed
            // checks.
            Assert.True(form.IsDisposed);
        }
    }
}
