using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// Edits the project's character: its image, frame size, the frames of its five animations
    /// and its physics.
    /// </summary>
    public partial class CharacterEditor : Form
    {
        MainWindow _parent;
        Project project;
        Character character;

        public CharacterEditor(MainWindow parent)
        {
            InitializeComponent();
            _parent = parent;
            project = parent.Project;
            // The editor works on a copy, which only OK hands to the project. A project without a
            // character plays with the default one until it is changed here.
            character = project.Character?.Clone();
            if (character == null)
                character = new Character(80, 128) { UseDefaultCharacter = true };

            frameSelector.init(parent);
            useDefaultCheckBox.Checked = character.UseDefaultCharacter;
            imageTextBox.Text = character.ImagePath;
            // Each box writes both sizes back when it changes, so both are read first.
            int frameWidth = character.FrameWidth, frameHeight = character.FrameHeight;
            frameWidthBox.Value = frameWidth;
            frameHeightBox.Value = frameHeight;
            if (character.Image != null)
                frameSelector.Character = character;

            foreach (string name in character.Animations.Keys)
                animationComboBox.Items.Add(name);
            animationComboBox.SelectedIndex = 0;

            // One slider per physics property, from Min to Max, showing the value the game uses.
            int y = 20;
            foreach (PhysicsProperty property in character.PhysicsProperties.Values)
            {
                Label label = new Label() { Text = property.Name, Location = new Point(10, y + 4), AutoSize = true };
                Label valueLabel = new Label() { Text = property.GetRealValue().ToString(), Location = new Point(290, y + 4), AutoSize = true };
                TrackBar slider = new TrackBar() { Minimum = property.Min, Maximum = property.Max, Value = property.Value, Location = new Point(130, y), Size = new Size(150, 30), TickStyle = TickStyle.None, Name = property.Name };
                PhysicsProperty current = property;
                slider.ValueChanged += delegate
                {
                    current.Value = slider.Value;
                    valueLabel.Text = current.GetRealValue().ToString();
                };
                physicsGroupBox.Controls.Add(label);
                physicsGroupBox.Controls.Add(slider);
                physicsGroupBox.Controls.Add(valueLabel);
                y += 34;
            }
        }

        private Animation SelectedAnimation
        {
            get { return character.Animations[(string)animationComboBox.SelectedItem]; }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            string file = ImageUtils.BrowseImage(this);
            if (file != null)
            {
                // The project keeps only the file name under its character folder.
                character.ImagePath = project.ImportFile(file, project.PathCharacterGFX);
                imageTextBox.Text = character.ImagePath;
                frameSelector.Character = character;
            }
        }

        private void frameSizeBox_ValueChanged(object sender, EventArgs e)
        {
            character.FrameWidth = (int)frameWidthBox.Value;
            character.FrameHeight = (int)frameHeightBox.Value;
            foreach (Animation animation in character.Animations.Values)
            {
                animation.frameWidth = character.FrameWidth;
                animation.frameHeight = character.FrameHeight;
            }
            if (character.Image != null)
                frameSelector.Reload();
        }

        /// <summary>
        /// Shows the frames of the chosen animation as the selection.
        /// </summary>
        private void animationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Animation animation = SelectedAnimation;
            frameSelector.SelectionRect = new Rectangle(animation.startFrame * character.FrameWidth, animation.rowIndex * character.FrameHeight,
                animation.frameCount * character.FrameWidth, animation.rowCount * character.FrameHeight);
            frameSelector.Invalidate();
        }

        /// <summary>
        /// The selected block of frames becomes the chosen animation: its top row, left column,
        /// columns and rows.
        /// </summary>
        private void frameSelector_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle rect = frameSelector.SelectionRect;
            if (character.Image == null || rect.Width == 0 || rect.Height == 0)
                return;
            Animation animation = SelectedAnimation;
            animation.rowIndex = rect.Y / character.FrameHeight;
            animation.startFrame = rect.X / character.FrameWidth;
            animation.frameCount = rect.Width / character.FrameWidth;
            animation.rowCount = rect.Height / character.FrameHeight;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            character.UseDefaultCharacter = useDefaultCheckBox.Checked;
            project.Character = character;
            project.Save();
            this.Close();
        }
    }
}
