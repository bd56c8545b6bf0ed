/*
 * Collects a sprite's name, description, image and frame size. On OK it validates them, copies the
 * image into the project, adds and saves the sprite, then refreshes the sprite editor and selects
 * the sprite. Cancel and a failed check both leave the project untouched.
 */
using System;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// Adds a sprite to the project and selects it in the sprite editor.
    /// </summary>
    public partial class AddSpriteDialog : Form
    {
        SpriteEditor _editor;
        Project project;

        public AddSpriteDialog(SpriteEditor editor, Project project)
        {
            InitializeComponent();
            _editor = editor;
            this.project = project;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // A null result from the browser keeps the current path.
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
                MessageBox.Show("Please enter a name for the sprite!");
                return;
            }
            if (imageTextBox.Text.Length == 0)
            {
                MessageBox.Show("Please choose an image for the sprite!");
                return;
            }
            GameSprite sprite = new GameSprite(nameTextBox.Text);
            sprite.Description = descriptionTextBox.Text;
            // The designer limits both boxes to 1 through 1024, so these casts never lose digits.
            sprite.FrameWidth = (int)frameWidthBox.Value;
            sprite.FrameHeight = (int)frameHeightBox.Value;
            // The project keeps only the file name under its sprite folder.
            sprite.ImagePath = project.ImportFile(imageTextBox.Text, project.PathSpriteGFX);
            project.Sprites.Add(sprite);
            // The project is saved before the editor refreshes, and the new sprite is selected
            // after that.
            project.Save();
            _editor.updateAllViews();
            _editor.SetSelectedSprite(sprite);
            this.Close();
        }
    }
}
