using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// The user preferences; there are none to set yet.
    /// </summary>
    public class PreferencesDialog : Form
    {
        public PreferencesDialog(MainWindow parent)
        {
            Text = "Preferences";
        }
    }
}
