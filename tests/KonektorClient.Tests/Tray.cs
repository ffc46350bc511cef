using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KonektorClient.Tests
{
    /// <summary>
    /// The program as TrayAppContext joins it, with the private parts that a running program reaches through its menu.
    /// </summary>
    internal sealed class Tray : IDisposable
    {
        internal static readonly string ConfigPath;

        /// <summary>
        /// The tests keep the program's settings in a folder of their own, which Mono gives as LocalApplicationData
        /// when XDG_DATA_HOME names it, so that a run leaves the user's settings file as it found it.
        /// </summary>
        static Tray()
        {
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "KonektorClient.Tests"));
            ConfigPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "KonektorClient", "config.json");
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
        }

        internal readonly TrayAppContext Context;
        internal readonly NotifyIcon Icon;
        internal readonly Konektor Konektor;

        /// <summary>
        /// A first start, or with a server a start whose config lists only that server, connected to it.
        /// </summary>
        internal Tray(KonektorServer server = null)
        {
            IHISAdapterTests.InsertCards(IHISAdapterTests.Cards);
            File.Delete(ConfigPath);
            if (server != null)
            {
                File.WriteAllText(ConfigPath, "{ \"Servers\": [ { \"ServerName\": \"Test\", \"ServerUri\": \"" + server.Uri + "\" } ] }");
            }
            Context = new TrayAppContext();
            Icon = Field<NotifyIcon>(Context, "trayIcon");
            Konektor = Field<Konektor>(Context, "konektor");
            server?.WaitFor("connect");
        }

        /// <summary>
        /// A start connected to the server, with the session logged in (as login-success would) and the service's
        /// login item clicked.
        /// </summary>
        internal static Tray LoggedIn(KonektorServer server, string loginItem)
        {
            var tray = new Tray(server);
            tray.Session.LoggedIn = true;
            tray.Click(loginItem);
            return tray;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        internal KonektorSession Session => Field<KonektorSession>(Konektor, "session");

        internal IKonektorConfig Config => Field<IKonektorConfig>(Konektor, "config");

        /// <summary>
        /// Opens the menu, as a right click on the icon does, and gives the texts of its items.
        /// </summary>
        internal string[] Menu()
        {
            Icon.ContextMenuStrip.Show(0, 0);
            Icon.ContextMenuStrip.Close();
            return Icon.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
        }

        internal void Click(string text)
        {
            Menu();
            Icon.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text == text).PerformClick();
        }

        internal Color IconColour => Icon.Icon.ToBitmap().GetPixel(8, 8);

        /// <summary>
        /// Waits for the open form whose texts contain text, closes it and gives its texts.
        /// </summary>
        internal static string CloseForm(string text)
        {
            return Handle(form =>
            {
                string texts = form.Text + "|" + string.Join("|", form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form)))
                    + "|" + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
                return texts.Contains(text) ? texts : null;
            }, form => form.Close());
        }

        /// <summary>
        /// Waits for the prompt with that caption and answers it.
        /// </summary>
        internal static void AnswerPrompt(string caption, string answer)
        {
            Handle(form => form.Text == caption ? caption : null, prompt =>
            {
                prompt.Controls.OfType<TextBox>().Single().Text = answer;
                prompt.Controls.OfType<Button>().Single().PerformClick();
            });
        }

        /// <summary>
        /// Waits for a visible form that match gives a value for, and does act on the form's thread until the form is
        /// gone. Gives that value, or null when no such form went.
        /// </summary>
        static string Handle(Func<Form, string> match, Action<Form> act)
        {
            for (int i = 0; i < 100; i++)
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList())
                {
                    string found = match(form);
                    if (found != null)
                    {
                        // An act that comes before the form runs its own loop is lost: it is tried again.
                        form.Invoke((Action)(() => act(form)));
                        Thread.Sleep(100);
                        if (!Application.OpenForms.Cast<Form>().Contains(form))
                        {
                            return found;
                        }
                    }
                }
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// Ends the program's parts as its exit does, and its connection as the end of its process would.
        /// </summary>
        public void Dispose()
        {
            Konektor.Dispose();
            Icon.Visible = false;
            var socket = Field<SocketIOClient.SocketIO>(Field<KonektorSocket>(Konektor, "socket"), "socket");
            typeof(SocketIOClient.SocketIO).GetField("OnDisconnected", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(socket, null);
            socket.Options.Reconnection = false;
            socket.DisconnectAsync();
        }
    }
}
