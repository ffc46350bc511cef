/*
 * Runs a tray-icon controller that first checks for Squirrel updates and, if none are applied,
 * wires up the tray menu, the session and the config events. The tray menu is rebuilt on each
 * opening from the live login state of the server session and of the four service clients: ihis,
 * recepti, napotnice and zVemConnect. Its items call the login and logout handlers for each
 * service. Each of those handlers calls UpdateIcon once its service call returns, and UpdateIcon
 * recolours the icon and passes the four login flags to the KonektorSocket. A config change logs
 * out the services that depend on the changed setting, and Dispose, reached from the Exit item,
 * logs out everything.
 */
using Rallaro.Common;
using Rallaro.IHISAdapter;
using NIJZ.eHealth.IK;
using NIJZ.eHealth.IK.Model;
using NIJZ.eHealth.IK.Model.EHealthBase;
using NIJZ.eHealth.IK.Model.Enum;
using Squirrel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace KonektorClient
{
    class Konektor : IDisposable
    {
        private readonly NotifyIcon trayIcon;
        /// <summary>
        /// The socket, the Preferences form and this class share this one config instance, and
        /// ConfigUpdate reacts to its PropertyChanged event.
        /// </summary>
        private readonly IKonektorConfig config = Helpers.GetConfig();
        /// <summary>
        /// The socket uses this same session object, and its LoggedIn and Processing values decide
        /// which menu is built and which colour the icon gets.
        /// </summary>
        private readonly KonektorSession session = new KonektorSession();
        private readonly Recepti recepti = new Recepti();
        private readonly Napotnice napotnice = new Napotnice();
        private readonly IHISAdapter ihis = new IHISAdapter();
        private readonly ZVemConnect zVemConnect = new ZVemConnect();
        /// <summary>
        /// This field is built in the constructor rather than here, because a field initializer
        /// cannot refer to the other instance fields the socket needs.
        /// </summary>
        private readonly KonektorSocket socket;
        /// <summary>
        /// These fields keep at most one About window and one Preferences window open; each field
        /// is set back to null when its window closes.
        /// </summary>
        private Forms.About about;
        private Forms.Preferences preferences;

        public Konektor(NotifyIcon trayIcon)
        {
            this.trayIcon = trayIcon;
            socket = new KonektorSocket(session, ihis, recepti, napotnice, zVemConnect, config);

            // CheckForUpdates is async void, so it returns at its first await and the constructor
            // finishes before SetUp runs. SetUp runs later on the UI thread, because the awaits
            // resume on the captured context.
            CheckForUpdates(SetUp);
        }

        /// <summary>
        /// async void: nothing awaits this, so a failed check is caught here and start-up goes on
        /// without updating.
        /// </summary>
        private static async void CheckForUpdates(Action callback)
        {
            using (var updateManager = new UpdateManager(Properties.Settings.Default.UpdateServer))
            {
                UpdateInfo updates;
                try
                {
                    // ConfigureAwait(true) keeps the continuation on the WinForms thread, which
                    // SetUp and MessageBox need because they touch UI objects.
                    updates = await updateManager.CheckForUpdate().ConfigureAwait(true);
                }
                catch (Exception)
                {
                    // The update server can't be reached or the check failed otherwise.
                    callback();
                    return;
                }

                // A null installed version means the app is not running from a Squirrel install,
                // so updating is skipped and start-up goes on.
                if (updates.CurrentlyInstalledVersion != null && updates.ReleasesToApply.Any())
                {
                    // Releases are downloaded before they are applied, and ApplyReleases is passed
                    // the whole UpdateInfo rather than the release list.
                    await updateManager.DownloadReleases(updates.ReleasesToApply).ConfigureAwait(true);
                    await updateManager.ApplyReleases(updates).ConfigureAwait(true);
                    MessageBox.Show(Properties.Resources.Konektor_UpdateDoneMessage, Properties.Resources.Konektor_AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The restart replaces this process, so SetUp is never called on the update
                    // path.
                    UpdateManager.RestartApp();
                }
                else
                {
                    callback();
                }
            }
        }

        private void SetUp()
        {
            // The start-up menu may still be open; it is closed so the next opening rebuilds it
            // through ContextMenuOpening.
            if (trayIcon.ContextMenuStrip.Visible)
            {
                trayIcon.ContextMenuStrip.Close();
            }

            // The Opening handler is attached only here, after the update check, so until then the
            // menu keeps whatever items it already had.
            trayIcon.ContextMenuStrip.Opening += ContextMenuOpening;

            // The 3000 is the balloon timeout in milliseconds.
            trayIcon.ShowBalloonTip(3000, Properties.Resources.Konektor_AppName, Properties.Resources.Konektor_BalloonTip_Text, ToolTipIcon.Info);

            // Both subscriptions are made before ConfigSync and the certificate lookup, so any
            // change from here on already reaches UpdateIcon and ConfigUpdate.
            session.PropertyChanged += UpdateIcon;
            config.PropertyChanged += ConfigUpdate;

            // ConfigSync pushes the test-mode and pin-manager settings to ihis once at start-up;
            // ConfigUpdate repeats the matching call when one of those settings changes later.
            ConfigSync();

            // Indexing the search result throws ArgumentOutOfRangeException when no qualified
            // certificate matches the stored serial; the serial is then cleared.
            try {
                if (config.EHealthCertificateSerial != null) {
                    // Find with validOnly set to true returns only certificates that pass
                    // validation, so an invalid certificate with the stored serial also gives an
                    // empty result and a cleared serial.
                    session.UserCertificate = Rallaro.Common.Helpers.GetQualifiedCertificates()
                        .Find(System.Security.Cryptography.X509Certificates.X509FindType.FindBySerialNumber, config.EHealthCertificateSerial, true)[0];
                }
            } catch (ArgumentOutOfRangeException) {
                // No certificate selected
                config.EHealthCertificateSerial = null;
            }
        }


        private void IhisLogin(object sender, EventArgs e)
        {
            // Status.Error is the only result that is reported; any other status goes straight on
            // to the icon update.
            var answer = ihis.Login();
            if (answer.Status == Status.Error)
            {
                Helpers.ShowError(answer.Error);
            }

            UpdateIcon();
        }
        private void IhisLogout(object sender, EventArgs e)
        {
            ihis.Logout();

            UpdateIcon();
        }

        private void EPrescriptionLogin(object sender, EventArgs e)
        {
            // Konfiguriraj is called again on every login with a fresh result from
            // Helpers.GetEzdravConfig, so the configuration is taken when the item is clicked
            // rather than at start-up.
            recepti.Konfiguriraj(Helpers.GetEzdravConfig());

            // IdBPI is read from config.Bpi when the item is clicked; a later change to Bpi logs
            // the service out through ConfigUpdate.
            var institucija = new Institucija{
                IdBPI = config.Bpi,
            };

            // KDP login sends no certificate; otherwise the chosen certificate is sent as Base64
            // and the login throws if none has been chosen.
            Odgovor status;
            if (config.UseKdp)
            {
                // With KDP the certificate argument is null and S35VirCertifikata.KDP is passed;
                // the other path passes S35VirCertifikata.Izbrani together with the certificate
                // bytes.
                status = recepti.Login(null, S35VirCertifikata.KDP, institucija);
            }
            else
            {
                byte[] certificate = session.UserCertificate?.RawData
                    ?? throw new InvalidOperationException("Logging in to eHealth with no certificate selected");
                // Base64 turns every 3 bytes into 4 characters, so a certificate of 1200 bytes is
                // sent as a string of 1600 characters.
                string certificateBase64 = Convert.ToBase64String(certificate);

                status = recepti.Login(certificateBase64, S35VirCertifikata.Izbrani, institucija);
            }

            // Any status other than OK is handed to Helpers.ShowError, and the icon is refreshed
            // whether or not the login worked.
            if (status.Status != S11StatusOperacije.OK)
            {
                Helpers.ShowError(status);
            }

            UpdateIcon();
        }

        private void EReferralLogin(object sender, EventArgs e)
        {
            // This method takes the same steps as EPrescriptionLogin, run against napotnice.
            napotnice.Konfiguriraj(Helpers.GetEzdravConfig());

            Odgovor status;
            var institucija = new Institucija{
                IdBPI = config.Bpi,
            };

            if (config.UseKdp)
            {
                status = napotnice.Login(null, S35VirCertifikata.KDP, institucija);
            }
            else
            {
                byte[] certificate = session.UserCertificate?.RawData
                    ?? throw new InvalidOperationException("Logging in to eHealth with no certificate selected");
                string certificateBase64 = Convert.ToBase64String(certificate);

                status = napotnice.Login(certificateBase64, S35VirCertifikata.Izbrani, institucija);
            }

            if (status.Status != S11StatusOperacije.OK)
            {
                Helpers.ShowError(status);
            }

            UpdateIcon();
        }

        private void ZVemConnectLogin(object sender, EventArgs e)
        {
            // This method takes the same steps again for zVemConnect, whose status becomes the
            // fourth flag passed to the socket.
            zVemConnect.Konfiguriraj(Helpers.GetEzdravConfig());

            Odgovor status;
            var institucija = new Institucija{
                IdBPI = config.Bpi,
            };

            if (config.UseKdp)
            {
                status = zVemConnect.Login(null, S35VirCertifikata.KDP, institucija);
            }
            else
            {
                byte[] certificate = session.UserCertificate?.RawData
                    ?? throw new InvalidOperationException("Logging in to eHealth with no certificate selected");
                string certificateBase64 = Convert.ToBase64String(certificate);

                status = zVemConnect.Login(certificateBase64, S35VirCertifikata.Izbrani, institucija);
            }

            if (status.Status != S11StatusOperacije.OK)
            {
                Helpers.ShowError(status);
            }

            UpdateIcon();
        }

        private void EPrescriptionLogout(object sender, EventArgs e)
        {
            // The result of this logout is checked here, unlike in the combined Logout.
            var status = recepti.Logout();

            if (status.Status != S11StatusOperacije.OK)
            {
                Helpers.ShowError(status);
            }

            UpdateIcon();
        }

        private void EReferralLogout(object sender, EventArgs e)
        {
            var status = napotnice.Logout();

            if (status.Status != S11StatusOperacije.OK)
            {
                Helpers.ShowError(status);
            }

            UpdateIcon();
        }

        private void ZVemConnectLogout(object sender, EventArgs e)
        {
            var status = zVemConnect.Logout();

            if (status.Status != S11StatusOperacije.OK)
            {
                Helpers.ShowError(status);
            }

            UpdateIcon();
        }

        /// <summary>
        /// This handler wraps Logout for the menu click, since Logout takes no arguments and is
        /// also called from Dispose.
        /// </summary>
        private void LogoutBtn(object sender, EventArgs e){
            Logout();
        }

        /// <summary>
        /// Every service is logged out, with the central socket last, and no status is checked, so
        /// a failure here shows no error box.
        /// </summary>
        private void Logout()
        {
            // No result is checked, so each later call runs even when an earlier service did not
            // log out; only an exception stops the chain.
            recepti.Logout();
            napotnice.Logout();
            zVemConnect.Logout();
            ihis.Logout();
            socket.LogOut();

            // A single icon update at the end covers all five logouts together.
            UpdateIcon();
        }

        private void Exit(object sender, EventArgs e)
        {
            // The icon is hidden before Dispose so it leaves the tray at once. Dispose still runs
            // UpdateIcon through Logout, which sets the image on the hidden icon and sends the
            // final login flags to the socket.
            trayIcon.Visible = false;

            Dispose();

            // Exit is called only after the services have been logged out.
            System.Windows.Forms.Application.Exit();
        }

        private void OpenAbout(object sender, EventArgs e)
        {
            // The IsDisposed check also covers a form that was disposed without AboutClosed
            // clearing the field.
            if (about == null || about.IsDisposed)
            {
                about = new Forms.About();
                about.Show();
                // The Closed handler disposes the form and clears the field, so the next click
                // creates a new window.
                about.Closed += AboutClosed;
            }
            else
            {
                // Activate brings the open window to the front instead of opening a second one.
                about.Activate();
            }
        }

        private void AboutClosed(object sender, EventArgs e)
        {
            about.Dispose();
            about = null;
        }

        private void OpenPreferences(object sender, EventArgs e)
        {
            if (preferences == null || preferences.IsDisposed)
            {
                // The Preferences form receives the shared config instance.
                preferences = new Forms.Preferences(config);
                preferences.Show();
                preferences.Closed += PreferencesClosed;
            }
            else
            {
                preferences.Activate();
            }
        }

        private void PreferencesClosed(object sender, EventArgs e)
        {
            preferences.Dispose();
            preferences = null;
        }

        /// <summary>
        /// The menu is rebuilt on every opening, so the labels and login or logout items show the
        /// live state of each service.
        /// </summary>
        private void ContextMenuOpening(object sender, EventArgs e)
        {
            // Clear drops every previous item, together with the handlers attached to it, before
            // the new set is built.
            trayIcon.ContextMenuStrip.Items.Clear();

            if (session.LoggedIn)
            {
                // Each status is read once per opening and used for both the label and the choice
                // between login and logout items.
                var receptStatus = recepti.VrniStatusPrijave();
                var napotnicaStatus = napotnice.VrniStatusPrijave();
                // The zVEM status decides between its login and logout items below.
                var zVemStatus = zVemConnect.VrniStatusPrijave();

                // The label items are disabled, so they show text but cannot be clicked.
                var currentUser = new ToolStripMenuItem()
                {
                    Text = Properties.Resources.Konektor_ContextMenu_LoggedInAs,
                    Enabled = false
                };
                // A new Font is built from the item's current font with the bold style added.
                currentUser.Font = new Font(currentUser.Font, FontStyle.Bold);
                trayIcon.ContextMenuStrip.Items.Add(currentUser);

                var pcLabel = new ToolStripMenuItem()
                {
                    Text = string.Format(CultureInfo.InvariantCulture, Properties.Resources.Konektor_ContextMenu_PC, session.PcName),
                    Enabled = false
                };
                trayIcon.ContextMenuStrip.Items.Add(pcLabel);

                var zzzsLabel = new ToolStripMenuItem()
                {
                    Text = string.Format(CultureInfo.InvariantCulture, Properties.Resources.Konektor_ContextMenu_ZZZS, ihis.IsLoggedIn ? ihis.UserName : Properties.Resources.Konektor_ContextMenu_LoggedOut),
                    Enabled = false
                };
                trayIcon.ContextMenuStrip.Items.Add(zzzsLabel);

                var prescriptionLabel = new ToolStripMenuItem()
                {
                    Text = string.Format(CultureInfo.InvariantCulture, Properties.Resources.Konektor_ContextMenu_EPrescription, receptStatus.JePrijavljen ? receptStatus.Name : Properties.Resources.Konektor_ContextMenu_LoggedOut),
                    Enabled = false
                };
                trayIcon.ContextMenuStrip.Items.Add(prescriptionLabel);

                var referralLabel = new ToolStripMenuItem()
                {
                    Text = string.Format(CultureInfo.InvariantCulture, Properties.Resources.Konektor_ContextMenu_EReferral, napotnicaStatus.JePrijavljen ? napotnicaStatus.Name : Properties.Resources.Konektor_ContextMenu_LoggedOut),
                    Enabled = false
                };
                trayIcon.ContextMenuStrip.Items.Add(referralLabel);

                var statusSeparator = new ToolStripSeparator();
                trayIcon.ContextMenuStrip.Items.Add(statusSeparator);

                ToolStripMenuItem ihisStatusItem;
                // Each service gets exactly one item, logout when logged in and login otherwise,
                // so the menu never offers both for the same service.
                if (ihis.IsLoggedIn)
                {
                    ihisStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_ZZZS_LogOut);
                    ihisStatusItem.Click += IhisLogout;
                }
                else
                {
                    ihisStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_ZZZS_LogIn);
                    ihisStatusItem.Click += IhisLogin;
                }

                trayIcon.ContextMenuStrip.Items.Add(ihisStatusItem);

                ToolStripMenuItem prescriptionStatusItem;
                if (receptStatus.JePrijavljen)
                {
                    prescriptionStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_EPrescription_LogOut);
                    prescriptionStatusItem.Click += EPrescriptionLogout;
                }
                else
                {
                    prescriptionStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_EPrescription_LogIn);
                    prescriptionStatusItem.Click += EPrescriptionLogin;
                }

                trayIcon.ContextMenuStrip.Items.Add(prescriptionStatusItem);

                ToolStripMenuItem referralStatusItem;
                if (napotnicaStatus.JePrijavljen)
                {
                    referralStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_EReferral_LogOut);
                    referralStatusItem.Click += EReferralLogout;
                }
                else
                {
                    referralStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_EReferral_LogIn);
                    referralStatusItem.Click += EReferralLogin;
                }
                trayIcon.ContextMenuStrip.Items.Add(referralStatusItem);

                ToolStripMenuItem zVemStatusItem;
                if (zVemStatus.JePrijavljen)
                {
                    zVemStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_ZVem_LogOut);
                    zVemStatusItem.Click += ZVemConnectLogout;
                }
                else
                {
                    zVemStatusItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_ZVem_LogIn);
                    zVemStatusItem.Click += ZVemConnectLogin;
                }
                trayIcon.ContextMenuStrip.Items.Add(zVemStatusItem);

                var logoutItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_LogOut);
                logoutItem.Click += LogoutBtn;
                trayIcon.ContextMenuStrip.Items.Add(logoutItem);

                var separator = new ToolStripSeparator();
                trayIcon.ContextMenuStrip.Items.Add(separator);

                var aboutItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_About);
                aboutItem.Click += OpenAbout;
                trayIcon.ContextMenuStrip.Items.Add(aboutItem);

                var changeParamsItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_Settings);
                changeParamsItem.Click += OpenPreferences;
                trayIcon.ContextMenuStrip.Items.Add(changeParamsItem);

                var exitItem = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_Exit);
                exitItem.Click += Exit;
                trayIcon.ContextMenuStrip.Items.Add(exitItem);
            }
            else
            {
                // When there is no server session, only login, about, settings and exit are
                // offered.
                ToolStripItem[] items = new ToolStripItem[5];

                items[0] = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_LogIn);
                // The socket's own LogIn handles this click, so no handler of this class runs for
                // it.
                items[0].Click += socket.LogIn;

                items[1] = new ToolStripSeparator();

                items[2] = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_About);
                items[2].Click += OpenAbout;

                items[3] = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_Settings);
                items[3].Click += OpenPreferences;

                items[4] = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_Exit);
                items[4].Click += Exit;

                trayIcon.ContextMenuStrip.Items.AddRange(items);
            }
        }
        #region Config

        private void ConfigSync(){
            // Test mode is the inverse of OnLineProd: when OnLineProd is false, ihis is put in
            // test mode.
            ihis.SetTestMode(!config.OnLineProd);
            ihis.SetPinManager(config.UsePinManager);
        }

        /// <summary>
        /// Each setting logs out only the services that rely on it. The pin-manager case returns
        /// because it already covers every service that the later cases would log out.
        /// </summary>
        private void ConfigUpdate(object sender, PropertyChangedEventArgs e)
        {
            // Cases are matched with nameof, so renaming a config property still leads to the
            // right case; property names not listed here are ignored.
            switch (e.PropertyName)
            {
                case nameof(config.OnLineProd):
                    ihis.SetTestMode(!config.OnLineProd);
                    // The null arguments do no harm because these handlers never read them. Each
                    // logout call also runs UpdateIcon, so the pin-manager case updates the icon
                    // and the socket four times.
                    IhisLogout(null, null);
                    break;

                case nameof(config.UsePinManager):
                    ihis.SetPinManager(config.UsePinManager);
                    IhisLogout(null, null);
                    EPrescriptionLogout(null, null);
                    EReferralLogout(null, null);
                    ZVemConnectLogout(null, null);
                    return;

                // These settings concern only the three eHealth service clients, so ihis stays
                // logged in.
                case nameof(config.EHealthApiKey):
                case nameof(config.EHealthProd):
                case nameof(config.UseKdp):
                case nameof(config.EHealthCertificateSerial):
                case nameof(config.Bpi):
                    EPrescriptionLogout(null, null);
                    EReferralLogout(null, null);
                    ZVemConnectLogout(null, null);
                    break;

                // A change of server or secret ends the server session, and the icon is redrawn at
                // once.
                case nameof(config.AuthSecret):
                case nameof(config.SelectedServer):
                    socket.LogOut();
                    UpdateIcon();
                    break;
            }
        }

        /// <summary>
        /// This overload has the event-handler signature, so UpdateIcon can be subscribed to
        /// session.PropertyChanged.
        /// </summary>
        private void UpdateIcon(object sender, EventArgs e)
        {
            UpdateIcon();
        }
        /// <summary>
        /// Icon colours: yellow while processing, blue when logged in to the server and at least
        /// one service, green when logged in to the server only, red when logged out. A live server
        /// session clears Processing first.
        /// </summary>
        private void UpdateIcon()
        {
            // Each status is queried fresh, so the colour reflects the services at the moment of
            // the call.
            bool ihisLoginStatus = ihis.IsLoggedIn;
            bool receptLoginStatus = recepti.VrniStatusPrijave().JePrijavljen;
            bool napotnicaLoginStatus = napotnice.VrniStatusPrijave().JePrijavljen;
            bool zVemLoginStatus = zVemConnect.VrniStatusPrijave().JePrijavljen;

            // This is true when any one service is logged in; for example, with only zVemConnect
            // logged in it is still true.
            bool allLoginStatus = ihisLoginStatus || receptLoginStatus || napotnicaLoginStatus || zVemLoginStatus;

            if (session.LoggedIn)
            {
                session.Processing = false;
            }

            if (session.Processing)
            {
                trayIcon.Icon = Properties.Resources.CardIconYellow;
            }
            else
            {
                // With the server session live and only recepti logged in, the icon is blue. With
                // the session live and no service logged in, it is green. With no session it is
                // red, even if a service is still logged in, unless Processing is set, which gives
                // yellow.
                if (session.LoggedIn && allLoginStatus)
                {
                    trayIcon.Icon = Properties.Resources.CardIconBlue;
                }
                else if (session.LoggedIn)
                {
                    trayIcon.Icon = Properties.Resources.CardIconGreen;
                }
                else
                {
                    trayIcon.Icon = Properties.Resources.CardIconRed;
                }
            }
            // Pumps messages so the new icon is drawn before the socket update runs.
            System.Windows.Forms.Application.DoEvents();

            // The socket receives the four separate flags rather than the combined value.
            socket.UpdateClientInfo(ihisLoginStatus, receptLoginStatus, napotnicaLoginStatus, zVemLoginStatus);
        }
        #endregion

        /// <summary>
        /// Logs out of everything and unhooks the menu handler; the tray icon itself belongs to
        /// TrayAppContext.
        /// </summary>
        public void Dispose()
        {
            Logout();

            // Only the menu handler is removed here; the session and config subscriptions stay in
            // place.
            trayIcon.ContextMenuStrip.Opening -= ContextMenuOpening;
        }
    }
}
