/*
 * Checks the settings window and what a settings change does. The window is opened from the tray
 * menu, its controls are collected recursively by name, and each must show the config and write a
 * change back to the config file. Other tests set Config properties on a live tray and check which
 * service logins drop, what lands in the driver's IHIS2config.xml, and that a new server address
 * makes the client connect there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KonektorClient.Tests
{
    public class PreferencesTests
    {
        /// <summary>
        /// Depth-first, each parent before its children; the parent itself is left out.
        /// ToDictionary below throws if two controls share a Name.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Reloads the file on each call so it sees what the program wrote after the latest change;
        /// a missing node throws on InnerText.
        /// </summary>
        static string Driver(string node)
        {
            var config = new XmlDocument();
            config.Load("IHIS2config.xml");
            return config.SelectSingleNode("/IHIS2/Global/" + node).InnerText;
        }

        [Fact]
        public void TheWindowShowsTheConfigAndWritesAChangeBack()
        {
            var certificate = new X509Certificate2(Path.Combine("data", "qualified.cer"));
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            using (var tray = new Tray())
            {
                tray.Config.Bpi = "777";
                tray.Config.EHealthCertificateSerial = certificate.SerialNumber;
                tray.Click("Nastavitve");
                // Reads the Konektor's field named "preferences" to get the window opened by the
                // click.
                var window = Tray.Field<Forms.Preferences>(tray.Konektor, "preferences");
                var controls = All(window).ToDictionary(c => c.Name);
                try
                {
                    // Every control needs a non-zero size and a top-left corner inside the client
                    // area; the control's name is the failure message.
                    Assert.All(controls.Values, c => Assert.True(c.Width > 0 && c.Height > 0 && window.ClientRectangle.Contains(c.Location), c.Name));
                    Assert.All(controls.Values.Where(c => c is GroupBox || c is ButtonBase), c => Assert.NotEmpty(c.Text));
                    Assert.Equal("777", controls["textBoxBpi"].Text);
                    Assert.Equal(tray.Config.SelectedServer, ((ComboBox)controls["comboBoxServer"]).SelectedValue);
                    Assert.True(((RadioButton)controls["radioButtonOnLineProd"]).Checked);
                    Assert.True(((RadioButton)controls["radioButtonPinManagerFalse"]).Checked);
                    var certificates = (ComboBox)controls["comboBoxCertificates"];
                    Assert.Equal("Zdravnik Testni - Zdravnik Testni", certificates.Text);

                    // OnClick is protected, so it is called through reflection to run the refresh
                    // handler without a real click. GetType finds it on the button's own type.
                    controls["buttonCertificateRefresh"].GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(controls["buttonCertificateRefresh"], new object[] { EventArgs.Empty });
                    Assert.Equal(certificate.SerialNumber, certificates.SelectedValue);

                    // Invokes the protected OnDoubleClick in the same way; a double click on the
                    // Bpi box must make it editable.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controls["textBoxBpi"], new object[] { EventArgs.Empty });
                    Assert.False(((MaskedTextBox)controls["textBoxBpi"]).ReadOnly);

                    string changed = null;
                    // Keeps only the last changed property name. Checking the test radio button
                    // must raise OnLineProd and write false to the config file.
                    tray.Config.PropertyChanged += (sender, e) => changed = e.PropertyName;
                    ((RadioButton)controls["radioButtonOnLineTest"]).Checked = true;

                    Assert.Equal("OnLineProd", changed);
                    Assert.False((bool)JObject.Parse(File.ReadAllText(Tray.ConfigPath))["OnLineProd"]);
                }
                finally
                {
                    window.Close();
                    store.Remove(certificate);
                }
            }
        }

        [Fact]
        public void ASettingLogsOutWhatDependsOnIt()
        {
            using (var tray = new Tray())
            {
                tray.Session.LoggedIn = true;
                tray.Click("Prijava v ZZZS");
                tray.Click("Prijava v eRecept");

                tray.Config.Bpi = "123";
                // Menu entries from index 2 are the service status lines. A new Bpi keeps the ZZZS
                // login but logs eRecept out.
                Assert.Equal(new[] { "ZZZS: NOVAK JANEZ", "eRecept: odjavljen" }, tray.Menu().Skip(2).Take(2));

                // Leaving production drops ZZZS and writes testSystem true into the driver config.
                tray.Config.OnLineProd = false;
                Assert.Equal("ZZZS: odjavljen", tray.Menu()[2]);
                Assert.Equal("true", Driver("testSystem"));

                tray.Click("Prijava v ZZZS");
                tray.Click("Prijava v eNapotnico");
                // Turning on the PIN manager drops all three services and writes PinManagerMode 1.
                tray.Config.UsePinManager = true;
                Assert.Equal(new[] { "ZZZS: odjavljen", "eRecept: odjavljen", "eNapotnica: odjavljen" }, tray.Menu().Skip(2).Take(3));
                Assert.Equal("1", Driver("PinManagerMode"));

                // A new licence key ends the whole session, not only the service logins.
                tray.Config.AuthSecret = "JBFHX9CSUMMI2IFV";
                Assert.False(tray.Session.LoggedIn);
            }
        }

        [Fact]
        public void AChangeOfServerReconnectsToTheNewServer()
        {
            using (var first = new KonektorServer())
            using (var second = new KonektorServer())
            using (var tray = new Tray(first))
            {
                tray.Session.LoggedIn = true;

                // Changing SelectedServer alone must produce a connect on the second server and a
                // logout.
                tray.Config.SelectedServer = second.Uri;

                Assert.NotNull(second.WaitFor("connect", pump: true));
                Assert.False(tray.Session.LoggedIn);
            }
        }
    }
}
