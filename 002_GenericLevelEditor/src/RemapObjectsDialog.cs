/*
 * A small dialog that moves the parent's selected objects to another layer: OK remaps each one at
 * its coordinates to the chosen layer and closes, and Cancel closes without changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    public partial class RemapObjectsDialog : Form
    {
        MainWindow _parent;
        public RemapObjectsDialog(MainWindow parent)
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
            foreach (Point coords in _parent.level.selectedObjectsCoords)
            {
                // The box offers layers 1 to 4, but remapObject takes a zero-based index, so 1
                // becomes 0 and 4 becomes 3.
                _parent.level.remapObject(coords.X, coords.Y, (int)newLayerBox.Value - 1);
            }
            this.Close();
        }
    }
}
