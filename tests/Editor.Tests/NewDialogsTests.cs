/*
 * Drives the editor's new-project and new-level dialogs through UserInput.Confirm, passing control
 * names paired with the values to enter, then checks the files, folders and window state they
 * leave behind. The first test starts from an empty temporary folder and a bare MainWindow. The
 * second adds a level to the project that EditorTestProject.Open loads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GenericLevelEditor;
using Xunit;

namespace Editor.Tests
{
    public class NewDialogsTests
    {
        [Fact]
        public void NewProjectDialogCreatesTheProjectInItsFolder()
        {
            // The GUID in "N" format gives each run its own folder name, so repeated or leftover
            // runs never share a project folder.
            string folder = Path.Combine(Path.GetTempPath(), "newproject-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (MainWindow window = new MainWindow())
            {
                NewProjectDialog dialog = new NewProjectDialog(window);
                UserInput.Confirm(dialog, "nameTextBox", "MyGame", "locationTextBox", folder);

                Assert.True(File.Exists(Path.Combine(folder, "MyGame.project")));
                Assert.True(Directory.Exists(Path.Combine(folder, "Textures", "Tilesets")));
                Assert.True(Directory.Exists(Path.Combine(folder, "Levels")));
                Assert.Equal("MyGame", window.Project.Name);
                // The project root is expected to be the chosen folder with a trailing separator,
                // so other paths can be appended to it directly.
                Assert.Equal(folder + Path.DirectorySeparatorChar, window.Project.PathRoot);
                Assert.Equal("LevelFX Studio - MyGame", window.Text);
                Assert.False(dialog.Visible);
            }
        }

        [Fact]
        public void NewLevelDialogCreatesAndOpensTheLevel()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                NewLevelDialog dialog = new NewLevelDialog(window);
                UserInput.Confirm(dialog, "nameTextBox", "cave", "widthBox", "30", "heightBox", "12");

                Project project = window.Project;
                Assert.True(File.Exists(project.PathRoot + project.PathLevels + "cave.lvl"));
                Assert.Equal("cave.lvl", window.level.FileName);
                Assert.Equal(30, window.level.sizeX);
                Assert.Equal(12, window.level.sizeY);
                // After "cave" is added, the first branch under the tree's first root node must
                // list three entries.
                Assert.Equal(3, window.projectTreeView.Nodes[0].Nodes[0].Nodes.Count);
            }
        }
    }
}
