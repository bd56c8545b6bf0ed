/*
 * Builds a complete game through the editor's own dialogs and then plays it in the engine. The
 * test adds a tileset, a walking sprite, a custom character and a background image, and lays out a
 * 20 by 10 level with ground, one sprite, a start point and a goal. It saves that level and calls
 * PlayLevel. The engine process must then exit with code 0 within a minute and leave no error log
 * in the project root.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GenericLevelEditor;
using Xunit;

namespace Editor.Tests
{
    public class PlayLevelTests
    {
        /// <summary>
        /// Resolves a source asset inside the Project folder placed next to the test assembly, not
        /// inside the project being built.
        /// </summary>
        private static string Data(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Project", file);
        }

        /// <summary>
        /// Turns tile coordinates into pixels on a 64-pixel grid, offset by 10 so the press lands
        /// inside the tile; tile (3, 7) becomes (202, 458).
        /// </summary>
        private static void Click(Level level, int tileX, int tileY)
        {
            UserInput.Mouse(level, "OnMouseDown", tileX * 64 + 10, tileY * 64 + 10);
            UserInput.Mouse(level, "OnMouseUp", tileX * 64 + 10, tileY * 64 + 10);
        }

        [Fact]
        public void LevelFXPlaysALevelMadeInTheEditor()
        {
            // The folder is passed with a trailing separator, the same form the project's PathRoot
            // takes.
            string folder = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            using (MainWindow window = new MainWindow())
            {
                window.CreateNewProject("Play", folder);
                Project project = window.Project;

                TilesetEditor tilesetEditor = new TilesetEditor(window);
                tilesetEditor.Show();
                // A tile size of 64 matches the 64-pixel grid that Click assumes for the level.
                UserInput.Confirm(new AddTilesetDialog(tilesetEditor, project), "nameTextBox", "Ground", "imageTextBox", Data("Textures/Tilesets/ground.png"), "tilesizeBox", "64");
                UserInput.Press(tilesetEditor, "okButton");

                SpriteEditor spriteEditor = new SpriteEditor(window);
                spriteEditor.Show();
                UserInput.Confirm(new AddSpriteDialog(spriteEditor, project), "nameTextBox", "Walker", "imageTextBox", Data("Textures/Sprites/walker.png"), "frameWidthBox", "64", "frameHeightBox", "64");
                ((ComboBox)spriteEditor.Controls.Find("behaviorComboBox", true)[0]).SelectedItem = "Walk";
                UserInput.Press(spriteEditor, "saveButton");

                project.Character = new Character(80, 128);
                // ImportFile copies the hero image into the character graphics folder and returns
                // the path that is stored on the character.
                project.Character.ImagePath = project.ImportFile(Data("Textures/Character/hero.png"), project.PathCharacterGFX);
                CharacterEditor characterEditor = new CharacterEditor(window);
                characterEditor.Show();
                ((CheckBox)characterEditor.Controls.Find("useDefaultCheckBox", true)[0]).Checked = false;
                UserInput.Press(characterEditor, "okButton");

                // Importing deco.png into the background folder lets it be chosen by name in the
                // background dialog below.
                project.ImportFile(Data("Textures/Tilesets/deco.png"), project.PathBackgroundGFX);
                UserInput.Confirm(new NewLevelDialog(window), "nameTextBox", "first", "widthBox", "20", "heightBox", "10");
                Level level = window.level;
                BackgroundSettingsDialog background = new BackgroundSettingsDialog(window);
                background.Show();
                ((ComboBox)background.Controls.Find("backgroundImageComboBox", true)[0]).SelectedItem = "deco.png";
                UserInput.Press(background, "saveButton");
                background.Close();

                window.selectedTool = Tool.BRUSH;
                // The brush paints the first 64 by 64 tile of the tileset.
                window.tileMap.SelectionRect = new Rectangle(0, 0, 64, 64);
                // Paints rows 8 and 9 in all 20 columns, the bottom two rows of the 10-row level.
                for (int x = 0; x < 20; x++)
                {
                    Click(level, x, 8);
                    Click(level, x, 9);
                }
                GameSprite walker = project.Sprites[0].Clone();
                walker.PositionX = 12;
                walker.PositionY = 7;
                level.addSprite(walker);
                // The start and goal flags change what a click on the level does: the start goes
                // to tile (2, 8) and the goal to tile (3, 7).
                window.startPointEditing = true;
                Click(level, 2, 8);
                window.startPointEditing = false;
                window.goalPointEditing = true;
                Click(level, 3, 7);
                // The level is written to the project's levels folder before PlayLevel is called.
                level.saveLevel(project.PathRoot + project.PathLevels + level.FileName);

                // Play Level, after a file dialog has left the current directory in the project
                string errorLog = project.PathRoot + "errorlog.log";
                // The working directory is restored in the finally block even if PlayLevel throws,
                // so later tests are not left running inside the project folder.
                string current = Environment.CurrentDirectory;
                Environment.CurrentDirectory = project.PathRoot;
                try
                {
                    window.PlayLevel();
                }
                finally
                {
                    Environment.CurrentDirectory = current;
                }
                // Single throws when no engine process or more than one is running, so a stray
                // engine instance also fails the test.
                Process proc = Process.GetProcesses().Single(p => p.ProcessName.StartsWith("LevelFXEngine"));
                Assert.True(proc.WaitForExit(60000));
                Assert.Equal(0, proc.ExitCode);
                // If the error log exists, its contents become the failure message.
                Assert.False(File.Exists(errorLog), File.Exists(errorLog) ? File.ReadAllText(errorLog) : "");
            }
        }
    }
}
