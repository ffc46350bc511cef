/*
 * Builds a fixed-size window, centred on screen, whose single label fills the client area and
 * shows the application name with the version of the running assembly on the line below it.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace KonektorClient.Forms
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            Text = Properties.Resources.Konektor_ContextMenu_About;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 80);

            // Dock Fill and MiddleCenter keep both lines centred in the 300 by 80 client area.
            var label = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = Properties.Resources.Konektor_AppName + "\r\n" + Assembly.GetExecutingAssembly().GetName().Version
            };
            Controls.Add(label);
        }
    }
}
