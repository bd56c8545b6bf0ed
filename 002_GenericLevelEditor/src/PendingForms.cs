using System.Windows.Forms;

namespace GenericLevelEditor
{
    // Leere Platzhalter der Dialoge, die noch geschrieben werden; sie öffnen ein leeres Fenster.

    public class LevelPropertiesDialog : Form
    {
        public LevelPropertiesDialog(MainWindow parent) { Text = "Level Properties"; }
    }

    public class AboutBox : Form
    {
        public AboutBox() { Text = "About LevelFX Studio"; }
    }

    public class TileSelectorWindow : Form
    {
        public TileSelector tileSelector;
        public TileSelectorWindow(MainWindow parent, GameProfileDialog dialog) { Text = "Tile Selector"; }
    }
}
