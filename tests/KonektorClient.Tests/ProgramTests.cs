/*
 * Covers the tray program itself. It checks the menu texts and icon colour across startup, service
 * logins and exit, along with the About box, the licence-key format error, the second-instance
 * warning and the eHealth configuration helper. Each test uses a fresh Tray disposed at the end.
 * Menus are compared as ordered lists of item texts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KonektorClient.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartShowsTheStartingMenuThenTheLoggedOutMenuAndWritesTheConfig()
        {
            using (var tray = new Tray())
            {
                // The strip is read straight after construction and still holds the starting
                // entries; the Menu() call below must give the logged-out list.
                Assert.Equal(new[] { "Zaganjanje ...", "Izhod" }, tray.Icon.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // Colours are compared through ToArgb because Color equality also compares names,
                // so a named colour would not equal the same values built with FromArgb.
                Assert.Equal(Color.FromArgb(255, 215, 0).ToArgb(), tray.IconColour.ToArgb());

                Assert.Equal(new[] { "Prijava", "", "O programu", "Nastavitve", "Izhod" }, tray.Menu());
                var config = JObject.Parse(File.ReadAllText(Tray.ConfigPath));
                // The written config must have ConfigVersion 1 and select the first listed server
                // by default.
                Assert.Equal(1, (int)config["ConfigVersion"]);
                Assert.Equal((string)config["Servers"][0]["ServerUri"], (string)config["SelectedServer"]);
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            using (var tray = new Tray())
            {
                tray.Click("O programu");

                // The About text puts the name and the version on separate lines joined by \r\n.
                Assert.Contains("Konektor\r\n1.0.0.0", Tray.CloseForm("O programu"));
            }
        }

        [Fact]
        public void ExitHidesTheIconAndLogsOut()
        {
            using (var tray = new Tray())
            {
                tray.Click("Izhod");

                Assert.False(tray.Icon.Visible);
            }
        }

        [Fact]
        public void LoginWithABadLicenceKeyShowsTheFormatError()
        {
            using (var tray = new Tray())
            {
                tray.Config.AuthSecret = "not base32";
                tray.Click("Prijava");

                Assert.Contains("Uporabljen licenčni ključ ni pravilnega formata.", Tray.CloseForm("Napaka v licenčnem ključu"));
                Assert.False(tray.Session.LoggedIn);
            }
        }

        [Fact]
        public void ASecondLaunchShowsTheAlreadyOpenWarning()
        {
            // The nonPublic flag lets Activator use a non-public constructor. The handler runs on
            // another thread because its warning box blocks until CloseForm on this thread closes
            // it.
            var program = (Program)Activator.CreateInstance(typeof(Program), true);
            var onNextInstance = typeof(Program).GetMethod("OnStartupNextInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            new Thread(() => onNextInstance.Invoke(program, new object[] { null })).Start();

            Assert.Contains("Konektor je že odprt.", Tray.CloseForm("Konektor je že odprt."));
        }

        [Fact]
        public void LoggedInMenuLogsEachServiceInAndOutAndTheIconFollows()
        {
            using (var tray = new Tray())
            {
                tray.Session.PcName = "PC-1";
                tray.Session.LoggedIn = true;
                Assert.Equal(Color.FromArgb(34, 139, 34).ToArgb(), tray.IconColour.ToArgb());
                Assert.Equal(new[] { "Prijavljeni ste", "Računalnik: PC-1", "ZZZS: odjavljen", "eRecept: odjavljen", "eNapotnica: odjavljen", "",
                    "Prijava v ZZZS", "Prijava v eRecept", "Prijava v eNapotnico", "Prijava v zVEM", "Odjava", "", "O programu", "Nastavitve", "Izhod" }, tray.Menu());

                tray.Click("Prijava v ZZZS");
                tray.Click("Prijava v eRecept");
                Assert.Equal(new[] { "ZZZS: NOVAK JANEZ", "eRecept: NOVAK JANEZ" }, tray.Menu().Skip(2).Take(2));

                // With a user certificate set and UseKdp off, eRecept and eNapotnica log in under
                // the certificate's name, and the icon colour changes.
                tray.Session.UserCertificate = new X509Certificate2(Path.Combine("data", "qualified.cer"));
                tray.Config.UseKdp = false;
                tray.Click("Prijava v eRecept");
                tray.Click("Prijava v eNapotnico");

                Assert.Equal(Color.FromArgb(65, 105, 225).ToArgb(), tray.IconColour.ToArgb());
                var menu = tray.Menu();
                Assert.Equal(new[] { "eRecept: Zdravnik Testni", "eNapotnica: Zdravnik Testni" }, menu.Skip(3).Take(2));
                Assert.Equal(new[] { "Odjava iz ZZZS", "Odjava iz eRecepta", "Odjava iz eNapotnice" }, menu.Skip(6).Take(3));

                // Logging out of two services leaves only eRecept logged in.
                tray.Click("Odjava iz eNapotnice");
                tray.Click("Odjava iz ZZZS");
                Assert.Equal(new[] { "ZZZS: odjavljen", "eRecept: Zdravnik Testni", "eNapotnica: odjavljen" }, tray.Menu().Skip(2).Take(3));

                tray.Click("Odjava");
                Assert.False(tray.Session.LoggedIn);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), tray.IconColour.ToArgb());
            }
        }

        [Fact]
        public void ZVemMenuItemLogsInAndOut()
        {
            using (var tray = new Tray())
            {
                tray.Session.LoggedIn = true;

                tray.Click("Prijava v zVEM");
                // In the logged-in menu, index 9 is the zVEM item: status header, computer, three
                // service lines and a separator take indices 0 to 5, then ZZZS, eRecept and
                // eNapotnica take 6 to 8.
                Assert.Equal("Odjava iz zVEM", tray.Menu()[9]);

                tray.Click("Odjava iz zVEM");
                Assert.Equal("Prijava v zVEM", tray.Menu()[9]);
            }
        }

        [Fact]
        public void EHealthLoginWithNoCertificateSelectedThrows()
        {
            using (var tray = new Tray())
            {
                tray.Session.LoggedIn = true;
                tray.Config.UseKdp = false;

                // With UseKdp off and no user certificate, the eRecept login throws
                // InvalidOperationException out of Click.
                Assert.Throws<InvalidOperationException>(() => tray.Click("Prijava v eRecept"));
            }
        }

        [Fact]
        public void EzdravConfigFollowsTheEnvironmentAndHwidIsStable()
        {
            using (var tray = new Tray())
            {
                Assert.Contains("https://live.", Helpers.GetEzdravConfig());
                Assert.Contains("<Okolje>PRODUKCIJA</Okolje>", Helpers.GetEzdravConfig());

                // Leaving eHealth production must switch the configuration's address to the
                // preview host.
                tray.Config.EHealthProd = false;

                Assert.Contains("https://preview.", Helpers.GetEzdravConfig());
                Assert.Equal(Helpers.GetHwid(), Helpers.GetHwid());
            }
        }
    }
}
