/*
 * Shows a blocking dialog with a caption, a prompt label, one text box and an OK button, then
 * returns the text box's contents once the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace KonektorClient.Forms
{
    /// <summary>
    /// A small modal question with a text box and OK.
    /// </summary>
    public static class Prompt
    {
        public static string ShowDialog(string text, string caption)
        {
            using (var prompt = new Form())
            {
                prompt.Text = caption;
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterScreen;
                prompt.ClientSize = new Size(320, 110);

                var label = new Label { Left = 10, Top = 10, Width = 300, Text = text };
                var textBox = new TextBox { Left = 10, Top = 40, Width = 300 };
                var ok = new Button { Left = 230, Top = 75, Width = 80, Text = "OK", DialogResult = DialogResult.OK };
                prompt.Controls.AddRange(new Control[] { label, textBox, ok });
                // AcceptButton lets Enter press OK, and OK's DialogResult ends the modal loop.
                prompt.AcceptButton = ok;

                // The result of ShowDialog is not checked, so closing the dialog with the
                // title-bar button still returns whatever was typed; the text is read before the
                // using block disposes the form.
                prompt.ShowDialog();
                return textBox.Text;
            }
        }
    }
}
