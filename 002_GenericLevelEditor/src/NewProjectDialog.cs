/*
 * Collects a name and a folder for a new project, lets the folder be picked in a folder browser,
 * and on OK checks that neither is empty, ends the folder with a separator and passes both to the
 * main window's CreateNewProject before closing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    public partial class NewProjectDialog : Form
    {
        MainWindow _parent;
        public NewProjectDialog(MainWindow parent)
        {
            InitializeComponent();
            _parent = parent;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The browser opens at the typed folder; cancelling it leaves the text box as it was.
            dlg.SelectedPath = locationTextBox.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                locationTextBox.Text = dlg.SelectedPath;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Each failed check shows a message and keeps the dialog open so the entry can be
            // corrected.
            if (nameTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please enter a name for the project.");
                return;
            }
            if (locationTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please choose a location for the project.");
                return;
            }
            // Project joins its paths by plain concatenation, so the folder ends in a separator.
            string location = locationTextBox.Text;
            if (!location.EndsWith(Path.DirectorySeparatorChar.ToString()))
                location += Path.DirectorySeparatorChar;
            _parent.CreateNewProject(nameTextBox.Text, location);
            this.Close();
        }
    }
}
