/*
 * Checks the registry tests and setters of RegEditConfig under the current user. Each Get must be
 * false when its key is missing or holds another value, and true only after its Set writes the
 * expected value. Trusted sites count only for the host in Utility.IpServerElea. Checks 8 and 9
 * count only when IsConfigurazioneOk is asked for level 8.
 */
using System;
using Microsoft.Win32;
using MiveRix.RegistryUtils;
using Xunit;

namespace MiveRix.Tests
{
    [Collection("Schermo")]
    public class RegEditConfigTests
    {
        private const string Zona2 = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\2";
        private const string Emulazione = @"Software\Microsoft\Internet Explorer\BrowserEmulation";

        [Theory]
        [InlineData("AttivoDownloadCaratteri", Zona2, "1604", 0)]
        [InlineData("AttivoDownloadDeiFile", Zona2, "1803", 0)]
        [InlineData("AttivoRichiestaAutomaticaDownloadDeiFile", Zona2, "2200", 0)]
        [InlineData("DisattivoUsaBloccoPopup", Zona2, "1809", 3)]
        [InlineData("AttivoConsentiSitiAperturaFinestreSenzaIndirizzo", Zona2, "2104", 0)]
        [InlineData("PrivacyBloccoPopup", @"Software\Microsoft\Internet Explorer\New Windows", "PopupMgr", 0)]
        [InlineData("AttivoIntranetCompatibilita", Emulazione, "IntranetCompatibilityMode", 1)]
        [InlineData("AttivoCompatibilitaPerTuttiSiti", Emulazione, "AllSitesCompatibilityMode", 1)]
        public void OgniVerifica_ValeSoloConIlSuoValore(string verifica, string chiave, string nome, int atteso)
        {
            // Get and Set are looked up by name, so each row's verifica must match a public static
            // parameterless Get/Set pair returning bool.
            Func<bool> get = () => (bool)typeof(RegEditConfig).GetMethod("Get" + verifica).Invoke(null, null);
            Registry.CurrentUser.DeleteSubKeyTree(chiave, false);
            Assert.False(get());

            // Writing atteso + 1, for example 4 for 1809, shows that a value that is present but
            // different is rejected. The name is upper-cased, so the test passes only if Get and
            // Set match value names without regard to case.
            Registry.CurrentUser.CreateSubKey(chiave).SetValue(nome.ToUpper(), atteso + 1);
            Assert.False(get());

            Assert.True((bool)typeof(RegEditConfig).GetMethod("Set" + verifica).Invoke(null, null));
            Assert.True(get());
            Assert.Equal(atteso, Registry.CurrentUser.OpenSubKey(chiave).GetValue(nome.ToUpper()));
        }

        [Fact]
        public void SitiAttendibili_ValgonoSoloPerIlServerConfigurato()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap", false);
            // Trusted sites are written for the host in Utility.IpServerElea, so changing only
            // that host below turns the check false again.
            Utility.IpServerElea = "paghe.example";
            Assert.False(RegEditConfig.GetSitiAttendibili());

            Assert.True(RegEditConfig.SetSitiAttendibili());
            Assert.True(RegEditConfig.GetSitiAttendibili());

            Utility.IpServerElea = "altro.example";
            Assert.False(RegEditConfig.GetSitiAttendibili());
        }

        [Fact]
        public void LeVerifiche8e9_ContanoSoloDaIE8()
        {
            Utility.IpServerElea = "paghe.example";
            Assert.True(RegEditConfig.ImpostaConfigurazioni(7));
            // The emulation key is deleted after every setting has been written. Level 7 still
            // passes but level 8 fails, so only level 8 reads the BrowserEmulation values.
            Registry.CurrentUser.DeleteSubKeyTree(Emulazione, false);

            Assert.True(RegEditConfig.IsConfigurazioneOk(7));
            Assert.False(RegEditConfig.IsConfigurazioneOk(8));

            Assert.True(RegEditConfig.ImpostaConfigurazioni(8));
            Assert.True(RegEditConfig.IsConfigurazioneOk(8));
        }
    }
}
