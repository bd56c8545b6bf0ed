using System.Drawing;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// Shows the tileset that the game properties dialog has chosen, so the tile numbers to type
    /// into its Tilemap tab can be found.
    /// </summary>
    public class TileSelectorWindow : Form
    {
        public TileSelector tileSelector;

        public TileSelectorWindow(MainWindow parent, GameProfileDialog dialog)
        {
            tileSelector = new TileSelector();
            tileSelector.AutoScroll = true;
            tileSelector.Dock = DockStyle.Fill;
            tileSelector.init(parent);
            tileSelector.Tileset = dialog.tileMap.Tileset;
            Controls.Add(tileSelector);
            ClientSize = new Size(400, 300);
            Text = "Tile Selector";
        }
    }
}
