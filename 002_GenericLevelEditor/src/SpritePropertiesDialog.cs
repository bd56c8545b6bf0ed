using System;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// Shows the properties of a placed sprite with their values, which can be edited.
    /// </summary>
    public partial class SpritePropertiesDialog : Form
    {
        MainWindow _parent;
        GameSprite sprite;

        public SpritePropertiesDialog(MainWindow parent, GameSprite sprite)
        {
            InitializeComponent();
            _parent = parent;
            this.sprite = sprite;
            Text = sprite.Name + " Properties";
            // One row per property, in the order of sprite.Properties.
            foreach (SpriteProperty property in sprite.Properties)
                propertiesGridView.Rows.Add(property.Name, property.Value);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            propertiesGridView.EndEdit();
            for (int i = 0; i < sprite.Properties.Count; i++)
                sprite.Properties[i].Value = (string)propertiesGridView.Rows[i].Cells[1].Value;
            this.Close();
        }
    }
}
