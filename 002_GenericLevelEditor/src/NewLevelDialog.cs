using System;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    public partial class NewLevelDialog : Form
    {
        MainWindow _parent;
        public NewLevelDialog(MainWindow parent)
        {
            InitializeComponent();
            _parent = parent;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (nameTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please enter a name for the level.");
                return;
            }
            Project project = _parent.Project;
            // The new level is written to the project's levels folder first and then opened from
            // there, like any level of the project tree.
            Level level = new Level();
            level.init((int)widthBox.Value, (int)heightBox.Value, _parent);
            level.FileName = nameTextBox.Text + ".lvl";
            level.saveLevel(project.PathRoot + project.PathLevels + level.FileName);
            _parent.OpenLevel(level.FileName);
            _parent.projectTreeView.Reload();
            this.Close();
        }
    }
}
