/*
 * Starts the tray client as a single-instance Windows Forms application. The first launch runs a
 * message loop for a tray-icon context that owns the Konektor, and a later launch only triggers a
 * warning in the instance already running.
 */
using System;
using Microsoft.VisualBasic.ApplicationServices;
using System.Windows.Forms;
using Rallaro.Common;

namespace KonektorClient
{
    class Program : WindowsFormsApplicationBase
    {
        [STAThread]
        static void Main(string[] args)
        {
            var app = new Program();
            app.Run(args);
        }

        private Program()
        {
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
        }

        /// <summary>
        /// Application.Run blocks until Exit calls Application.Exit; returning false then tells the
        /// base class not to continue its own startup.
        /// </summary>
        protected override bool OnStartup(StartupEventArgs e)
        {
            using (var context = new TrayAppContext())
            {
                Application.Run(context);
            }
            return false;
        }

        /// <summary>
        /// Runs in the instance already running when another launch is attempted.
        /// </summary>
        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs e)
        {
            MessageBox.Show(Properties.Resources.Konektor_AlreadyOpenWarning, Properties.Resources.Konektor_AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    class TrayAppContext : ApplicationContext
    {
        private readonly NotifyIcon trayIcon;
        private readonly Konektor konektor;

        public TrayAppContext()
        {
            trayIcon = new NotifyIcon()
            {
                Icon = Properties.Resources.CardIconYellow,
                Text = Properties.Resources.Konektor_AppName,
                ContextMenuStrip = new ContextMenuStrip(),
                Visible = true
            };

            // The first menu entry is a disabled, bold label that shows a starting-up status.
            ToolStripItem status = new ToolStripMenuItem()
            {
                Text = Properties.Resources.Konektor_ContextMenu_StartingUp,
                Enabled = false
            };
            status.Font = new System.Drawing.Font(status.Font, System.Drawing.FontStyle.Bold);
            trayIcon.ContextMenuStrip.Items.Add(status);

            var exit = new ToolStripMenuItem(Properties.Resources.Konektor_ContextMenu_Exit);
            exit.Click += Exit;
            trayIcon.ContextMenuStrip.Items.Add(exit);
            trayIcon.ContextMenuStrip.ShowImageMargin = false;

            // Created last, once the icon and its menu exist, and given the tray icon.
            konektor = new Konektor(trayIcon);
        }

        void Exit(object sender, EventArgs e)
        {
            // Hides the icon first so it does not linger in the notification area, then disposes
            // the Konektor before the message loop ends.
            trayIcon.Visible = false;
            
            konektor?.Dispose();
            
            Application.Exit();
        }
    }
}
