/*
 * Shows the open level's size, background music and property values, and writes them back to the
 * level only when OK is pressed. The constructor fills the controls from the main window's level
 * and the project's music folder. OK resizes the level only when a size changed, copies the music
 * and the grid's values back, and then redraws the level.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// Edits the open level: its size, its background music and its level property values.
    /// </summary>
    public partial class LevelPropertiesDialog : Form
    {
        MainWindow _parent;
        Level level;

        public LevelPropertiesDialog(MainWindow parent)
        {
            InitializeComponent();
            _parent = parent;
            level = parent.level;
            Project project = parent.Project;

            widthBox.Value = level.sizeX;
            heightBox.Value = level.sizeY;

            // The empty entry is no music.
            musicComboBox.Items.Add("");
            // The folder is the project root joined to its music path; without that folder, only
            // the empty entry is offered.
            if (Directory.Exists(project.PathRoot + project.PathBackgroundMusic))
                foreach (string file in Directory.GetFiles(project.PathRoot + project.PathBackgroundMusic))
                    musicComboBox.Items.Add(Path.GetFileName(file));
            musicComboBox.SelectedItem = level.BackgroundMusic ?? "";

            // A level property added to the project after the level was opened gets a row too.
            foreach (LevelProperty prop in project.LevelProperties)
                if (!level.Properties.Exists(p => p.Name == prop.Name))
                    level.Properties.Add(new LevelProperty(prop.Name));
            // Rows follow level.Properties in order, and OK relies on that to copy row i back to
            // property i.
            foreach (LevelProperty prop in level.Properties)
                propertiesGridView.Rows.Add(prop.Name, prop.Value);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (widthBox.Value != level.sizeX || heightBox.Value != level.sizeY)
                level.resize((int)widthBox.Value, (int)heightBox.Value);
            level.BackgroundMusic = (string)musicComboBox.SelectedItem;
            // EndEdit commits a cell that is still being typed in, so its text is read below.
            propertiesGridView.EndEdit();
            for (int i = 0; i < level.Properties.Count; i++)
                level.Properties[i].Value = (string)propertiesGridView.Rows[i].Cells[1].Value;
            level.Invalidate();
            this.Close();
        }
    }
}
