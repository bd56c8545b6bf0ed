using System;
using System.IO;
using System.Windows.Forms;
using GenericLevelEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Editor.Tests
{
    /// <summary>A copy of the hand-made test project, opened in a main window as Open Project does.</summary>
    public static class EditorTestProject
    {
        public static string CopyProject()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Project");
            string target = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = target + file.Substring(source.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            return target;
        }

        public static MainWindow Open()
        {
            MainWindow window = new MainWindow();
            window.Project = new Project("", CopyProject());
            window.Project.Load("Demo.project");
            window.Init();
            return window;
        }
    }

    /// <summary>Fills in the controls of a shown form and presses its buttons, as a user does.</summary>
    public static class UserInput
    {
        public static void Fill(Form form, params string[] controlValues)
        {
            form.Show();
            for (int i = 0; i < controlValues.Length; i += 2)
            {
                Control control = form.Controls.Find(controlValues[i], true)[0];
                if (control is NumericUpDown)
                    ((NumericUpDown)control).Value = decimal.Parse(controlValues[i + 1]);
                else
                    control.Text = controlValues[i + 1];
            }
        }

        public static void Press(Form form, string buttonName)
        {
            ((Button)form.Controls.Find(buttonName, true)[0]).PerformClick();
        }

        /// <summary>Raises a control's own mouse handler (OnMouseDown, OnMouseMove, OnMouseUp).</summary>
        public static void Mouse(Control control, string handler, int x, int y)
        {
            typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static void Confirm(Form form, params string[] controlValues)
        {
            Fill(form, controlValues);
            Press(form, "okButton");
        }
    }

    /// <summary>Presses the mouse on a level as a user does.</summary>
    public class TestLevel : Level
    {
        public void Press(int x, int y, MouseButtons button = MouseButtons.Left)
        {
            OnMouseDown(new MouseEventArgs(button, 1, x, y, 0));
            OnMouseUp(new MouseEventArgs(button, 1, x, y, 0));
        }
    }

    /// <summary>Drags over a tile map as a user does.</summary>
    public class TestTileMap : TileMap
    {
        public void Drag(int x1, int y1, int x2, int y2)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }
    }
}
