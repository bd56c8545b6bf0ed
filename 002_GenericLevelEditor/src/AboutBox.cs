/*
 * Builds an about dialog entirely in code: a zoomed logo, the product name, the assembly's version
 * and an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    public class AboutBox : Form
    {
        public AboutBox()
        {
            PictureBox picture = new PictureBox() { Image = Properties.Resources.levelfx_studio, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(12, 12), Size = new Size(128, 128) };
            Label name = new Label() { Text = "LevelFX Studio", Font = new Font(Font.FontFamily, 14, FontStyle.Bold), Location = new Point(156, 20), AutoSize = true };
            // The version is read from assembly metadata, so it follows the build; it prints as
            // four numbers, such as 1.0.0.0.
            Label version = new Label() { Text = "Version " + typeof(AboutBox).Assembly.GetName().Version, Location = new Point(158, 56), AutoSize = true };
            Button okButton = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(300, 118), Size = new Size(73, 22) };
            Controls.AddRange(new Control[] { picture, name, version, okButton });
            // Enter presses OK, whose DialogResult closes a modal dialog.
            AcceptButton = okButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(385, 152);
            Text = "About LevelFX Studio";
        }
    }
}
