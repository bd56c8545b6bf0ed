/*
 * Edits the background layers of the parent window's level. The left list picks one of four layers
 * into the shared layer field, updateBoxes copies its values into the controls, and Save copies
 * them back and redraws. The image choice and the level color are written at once, so switching
 * layers without Save keeps a new image but drops the other edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace GenericLevelEditor
{
    public partial class BackgroundSettingsDialog : Form
    {
        /// <summary>
        /// The level layer being edited; every handler works through it, and it changes whenever
        /// the list selection does.
        /// </summary>
        private Layer layer;
        private Project project;
        private MainWindow _parent;
        
        public BackgroundSettingsDialog(MainWindow parent)
        {
            InitializeComponent();

            _parent = parent;
            project = _parent.Project;

            // This raises layersListBox_SelectedIndexChanged, which already picks the layer and
            // fills the controls. The image list is still empty at that point, so no name can be
            // selected, and updateBoxes must run again once the list is filled.
            layersListBox.SelectedIndex = 0;
            // List entry i edits level layer i + 4, so the four entries cover layers 4 to 7.
            layer = _parent.level.layers[layersListBox.SelectedIndex + 4];

            backgroundColorButton.BackColor = _parent.level.BackColor;
            
            // The blank first entry stands for no image, and file names follow from index 1. Only
            // names are kept, so setBackgroundImage adds the folder back.
            String[] files = Directory.GetFiles(project.PathRoot + project.PathBackgroundGFX);
            backgroundImageComboBox.Items.Add("");
            for (int i = 0; i < files.Length; i++)
                backgroundImageComboBox.Items.Add(Path.GetFileName(files[i]));

            updateBoxes();
        }

        private void updateBoxes()
        {
            // A layer without an image, or with a file missing from the folder, shows no image
            // name, so Save does not give it the previous layer's image.
            backgroundImageComboBox.SelectedIndex = layer.BackgroundName == null ? -1 : backgroundImageComboBox.Items.IndexOf(layer.BackgroundName);
            // When the selection above changes index, backgroundImageComboBox_SelectedIndexChanged
            // has already written that name into the layer before this preview loads.
            updateImageBox();
            // The offset boxes accept 0 to 9999 and the speed box 0 to 99; a layer value outside
            // these makes the assignment throw.
            offsetXBox.Value = layer.OffsetX;
            offsetYBox.Value = layer.OffsetY;
            repeatXCheckBox.Checked = layer.RepeatX;
            repeatYCheckBox.Checked = layer.RepeatY;
            scrollingCheckBox.Checked = layer.Scrolling;
            autoScrollCheckBox.Checked = layer.AutoScroll;
            scrollingSpeedBox.Value = (decimal) layer.ScrollingSpeed;
        }
        
        private void updateImageBox()
        {
            // Each preview is a new copy, so the previous one is released.
            if (backgroundPictureBox.Image != null)
                backgroundPictureBox.Image.Dispose();
            if (layer.BackgroundImagePath != null)
            {
                try
                {
                    // The file is closed once the preview is made. A load or resize failure
                    // leaves the preview empty.
                    using (Image image = Image.FromFile(layer.BackgroundImagePath))
                        backgroundPictureBox.Image = ImageUtils.ResizeImage(image, new Size(this.backgroundPictureBox.Width, this.backgroundPictureBox.Height));
                }
                catch (Exception) { backgroundPictureBox.Image = null; }
            }
            else
            {
                backgroundPictureBox.Image = null;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.InitialDirectory = _parent.Project.PathBackgroundGFX;

            open.ShowDialog();

            updateBoxes();
        }

        private void backgroundColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = backgroundColorButton.BackColor;
            colorDialog.FullOpen = true;
            colorDialog.ShowDialog();

            // The dialog result is not checked. On Cancel the color is still the one set before
            // opening, so the level keeps its color.
            backgroundColorButton.BackColor = colorDialog.Color;

            _parent.level.BackColor = backgroundColorButton.BackColor;
        }

        private void layersListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected the controls are disabled, so Save cannot write into a layer
            // that is not shown.
            if (layersListBox.SelectedItem != null)
            {
                backgroundGroupBox.Enabled = true;
                layer = _parent.level.layers[layersListBox.SelectedIndex + 4];
                updateBoxes();
            }
            else
                backgroundGroupBox.Enabled = false;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            setBackgroundImage();
            layer.OffsetX = (int) offsetXBox.Value;
            layer.OffsetY = (int) offsetYBox.Value;
            layer.RepeatX = repeatXCheckBox.Checked;
            layer.RepeatY = repeatYCheckBox.Checked;
            layer.Scrolling = scrollingCheckBox.Checked;
            layer.AutoScroll = autoScrollCheckBox.Checked;
            layer.ScrollingSpeed = (float) scrollingSpeedBox.Value;

            _parent.level.Invalidate();
        }

        private void backgroundImageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updates the layer's image at once, before Save, so the preview can load it.
            setBackgroundImage();
            updateImageBox();
        }

        /// <summary>
        /// The level saves the name and draws the path, so both are set together. The empty entry
        /// leaves the layer without an image.
        /// </summary>
        private void setBackgroundImage()
        {
            string name = (string) backgroundImageComboBox.SelectedItem;
            layer.BackgroundName = name;
            // Built from the same root and folder as the listing in the constructor, so a listed
            // name resolves to that file.
            layer.BackgroundImagePath = String.IsNullOrEmpty(name) ? null : project.PathRoot + project.PathBackgroundGFX + name;
        }

        private void clearBackgroundButton_Click(object sender, EventArgs e)
        {
            layer.BackgroundImagePath = null;
            // An empty name rather than null makes updateBoxes select the blank first entry.
            layer.BackgroundName = "";
            layer.OffsetX = 0;
            layer.OffsetY = 0;
            layer.RepeatX = false;
            layer.RepeatY = false;
            layer.Scrolling = true;
            layer.AutoScroll = false;
            layer.ScrollingSpeed = 1;
            updateBoxes();
            _parent.level.Invalidate();
        }

    }
}
