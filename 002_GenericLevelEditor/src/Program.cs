using System;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the level editor.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
