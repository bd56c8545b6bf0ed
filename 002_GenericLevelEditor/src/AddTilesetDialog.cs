/*
 * One dialog both adds and edits a tileset, and the tileset field stays null when adding. The edit
 * constructor chains to the add constructor, then replaces its defaults with the tileset's values.
 * OK validates the name and image and imports the image into the tileset folder. It then either
 * appends a new tileset or rewrites the existing one in place, and refreshes the tileset editor.
 */
using System;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// Adds a tileset to the project, or edits one in place.
    /// </summary>
    public partial class AddTilesetDialog : Form
    {
        TilesetEditor _editor;
        Project project;
        Tileset tileset; // null while adding

        public AddTilesetDialog(TilesetEditor editor, Project project)
        {
            InitializeComponent();
            _editor = editor;
            this.project = project;
            // The project's tile size is the default; NumericUpDown throws if it lies outside 1
            // through 1024.
            tilesizeBox.Value = project.Tilesize;
        }

        public AddTilesetDialog(Tileset tileset, TilesetEditor editor, Project project) : this(editor, project)
        {
            this.tileset = tileset;
            Text = "Edit Tileset";
            nameTextBox.Text = tileset.Name;
            imageTextBox.Text = tileset.ImagePath;
            tilesizeBox.Value = tileset.Tilesize;
            offsetBox.Value = tileset.Offset;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            imageTextBox.Text = ImageUtils.BrowseImage(this) ?? imageTextBox.Text;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (nameTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please enter a name for the tileset!");
                return;
            }
            if (imageTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please choose an image for the tileset!");
                return;
            }
            // The project keeps only the file name under its tileset folder.
            string path = project.ImportFile(imageTextBox.Text, project.PathTilesetGFX);
            if (tileset == null)
            {
                // The first argument is the current count, so with three tilesets the new one gets
                // 3.
                project.Tilesets.Add(new Tileset(project.Tilesets.Count, path, nameTextBox.Text, (int)tilesizeBox.Value) { Offset = (int)offsetBox.Value });
            }
            else
            {
                tileset.Name = nameTextBox.Text;
                tileset.Offset = (int)offsetBox.Value;
                tileset.Tilesize = (int)tilesizeBox.Value;
                tileset.ImagePath = path;
            }
            // Neither branch calls project.Save, unlike adding a sprite.
            _editor.updateAllViews();
            this.Close();
        }
    }
}
