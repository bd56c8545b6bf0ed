using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>Runs an action, answers the message boxes it shows with the named buttons in turn (the last one for any more) and returns their texts.</summary>
        public static List<string> AnswerMessages(Action action, params string[] buttons)
        {
            List<string> texts = new List<string>();
            List<Form> answered = new List<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Mono's message box is a form that keeps its text in msgbox_text
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !answered.Contains(f)).ToList())
                    {
                        answered.Add(box);
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        string button = buttons[Math.Min(texts.Count, buttons.Length) - 1];
                        box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }

    /// <summary>Presses the mouse on a level as a user does.</summary>
    public class TestLevel : Level
    {
        /// <summary>A new empty level of the given size, made the window's current one.</summary>
        public static TestLevel Open(MainWindow window, int sizeX, int sizeY)
        {
            TestLevel level = new TestLevel();
            level.init(sizeX, sizeY, window);
            window.level = level;
            return level;
        }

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
