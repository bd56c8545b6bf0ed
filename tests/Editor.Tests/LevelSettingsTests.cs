/*
 * Tests the dialogs and Level methods that change a level's size, music, custom properties and
 * background, as well as the game properties dialog. Level results are checked through Saved,
 * which writes the level over its own file in the copied project and parses it. Later reopens in
 * the same test therefore read those values. The resize tests trace which tiles and sprites
 * survive a shrink. The game properties tests cover a new project and the messages shown for
 * missing choices or bad tile lists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GenericLevelEditor;
using Xunit;

namespace Editor.Tests
{
    public class LevelSettingsTests
    {
        private static XmlDocument Saved(MainWindow window, Level level)
        {
            // Uses the level's own file name in the levels folder, so saving overwrites that
            // level's file.
            string file = window.Project.PathRoot + window.Project.PathLevels + level.FileName;
            level.saveLevel(file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        [Fact]
        public void LevelPropertiesDialogSetsSizeMusicAndValues()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                Project project = window.Project;
                // Added to the project before the level opens, which gives the level a time value
                // in the grid's first row.
                project.LevelProperties.Add(new LevelProperty("time"));
                Directory.CreateDirectory(project.PathRoot + project.PathBackgroundMusic);
                // An empty file in the music folder gives the dialog a song to offer.
                File.WriteAllText(project.PathRoot + project.PathBackgroundMusic + "song.ogg", "");
                window.OpenLevel("level1.lvl");

                LevelPropertiesDialog dialog = new LevelPropertiesDialog(window);
                // Sets the size to 14 by 11, while level1 is 40 wide.
                UserInput.Fill(dialog, "widthBox", "14", "heightBox", "11");
                ((ComboBox)dialog.Controls.Find("musicComboBox", true)[0]).SelectedItem = "song.ogg";
                ((DataGridView)dialog.Controls.Find("propertiesGridView", true)[0]).Rows[0].Cells[1].Value = "300";
                UserInput.Press(dialog, "okButton");

                Assert.Equal(14, window.level.sizeX);
                XmlDocument doc = Saved(window, window.level);
                Assert.Equal("14", doc.SelectSingleNode("level/properties/size_x").InnerText);
                Assert.Equal("11", doc.SelectSingleNode("level/properties/size_y").InnerText);
                Assert.Equal("song.ogg", doc.SelectSingleNode("level/properties/music").InnerText);
                Assert.Equal("300", doc.SelectSingleNode("level/properties/time").InnerText);
                // the walker at (14, 8) lay on the new edge, the flyer at (20, 4) beyond it
                Assert.Empty(window.level.sprites);
            }
        }

        [Fact]
        public void ResizeKeepsTheOverlapAndDropsAllSpritesOutside()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                window.OpenLevel("level1.lvl");
                Level level = window.level;
                // Sprites at (5, 5), (9, 2), (10, 4), (3, 11) and (12, 12), added to level1's own
                // two.
                foreach (int[] p in new[] { new[] { 5, 5 }, new[] { 9, 2 }, new[] { 10, 4 }, new[] { 3, 11 }, new[] { 12, 12 } })
                {
                    GameSprite sprite = window.Project.Sprites[0].Clone();
                    sprite.PositionX = p[0];
                    sprite.PositionY = p[1];
                    level.addSprite(sprite);
                }
                // level1 has its own sprites at (14, 8) and (20, 4)
                level.resize(10, 11);

                // After resize(10, 11), columns run 0 to 9 and rows 0 to 10. Only (5, 5) and (9,
                // 2) lie inside, since (10, 4) and (3, 11) each sit one past an edge, so the X
                // positions left are 5 and 9.
                Assert.Equal(10, level.layers[0].objects.GetLength(0));
                Assert.Equal(11, level.layers[0].objects.GetLength(1));
                Assert.NotNull(level.layers[1].objects[3, 9]);
                Assert.Equal(new[] { 5, 9 }, level.sprites.ConvertAll(s => s.PositionX).ToArray());

                // Growing back to 40 by 12 keeps row 10, but row 11 was cut by the shrink, so it
                // comes back empty.
                level.resize(40, 12);
                Assert.NotNull(level.layers[0].objects[3, 10]);
                Assert.Null(level.layers[0].objects[3, 11]);
            }
        }

        [Fact]
        public void EachOpenLevelKeepsItsOwnPropertyValues()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                window.Project.LevelProperties.Add(new LevelProperty("time"));
                window.OpenLevel("level1.lvl");
                Level first = window.level;
                // Set on the first level only; the second level and the project's property are
                // expected to keep their own values.
                first.Properties[0].Value = "100";
                window.OpenLevel("finish.lvl");
                Level second = window.level;
                Assert.Null(second.Properties[0].Value);
                second.Properties[0].Value = "200";

                Assert.Equal("100", Saved(window, first).SelectSingleNode("level/properties/time").InnerText);
                Assert.Equal("200", Saved(window, second).SelectSingleNode("level/properties/time").InnerText);
                // The project's own property keeps no value, so the levels' values are not stored
                // there.
                Assert.Null(window.Project.LevelProperties[0].Value);

                // Set up with init against the window, then filled from the file that Saved wrote.
                Level reopened = new Level();
                reopened.init(1, 1, window);
                reopened.openLevel(window.Project.PathRoot + window.Project.PathLevels + "level1.lvl");
                Assert.Equal("100", reopened.Properties[0].Value);
            }
        }

        [Fact]
        public void BackgroundSettingsSaveTheChosenImage()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                Project project = window.Project;
                Directory.CreateDirectory(project.PathRoot + project.PathBackgroundGFX);
                // The copied image is 128 pixels wide, which is checked after reopening.
                File.Copy(project.PathRoot + "Textures/Tilesets/deco.png", project.PathRoot + project.PathBackgroundGFX + "sky.png");
                window.OpenLevel("level1.lvl");

                BackgroundSettingsDialog dialog = new BackgroundSettingsDialog(window);
                dialog.Show();
                // Layer 4 holds the background and starts with no image.
                Assert.Null(window.level.layers[4].BackgroundImagePath);
                ((ComboBox)dialog.Controls.Find("backgroundImageComboBox", true)[0]).SelectedItem = "sky.png";
                UserInput.Fill(dialog, "offsetXBox", "5");
                UserInput.Press(dialog, "saveButton");
                dialog.Close();

                XmlDocument doc = Saved(window, window.level);
                Assert.Equal("sky.png", doc.SelectSingleNode("level/background/image").InnerText);
                Assert.Equal("5", doc.SelectSingleNode("level/background/offset_x").InnerText);
                // Exactly one image element, so saving does not repeat the background entry.
                Assert.Equal(1, doc.SelectNodes("level/background/image").Count);

                Level reopened = new Level();
                reopened.init(1, 1, window);
                reopened.openLevel(project.PathRoot + project.PathLevels + "level1.lvl");
                Assert.Equal("sky.png", reopened.layers[4].BackgroundName);
                // Reopening loads the image file itself and not only its name.
                Assert.Equal(128, reopened.layers[4].BackgroundImage.Width);
            }
        }

        [Fact]
        public void GamePropertiesOpenOnANewProjectAndSaveTileSizeAndLevelProperties()
        {
            // A new empty folder rather than a copy of the test project.
            string folder = Path.Combine(Path.GetTempPath(), "gameproperties-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            using (MainWindow window = new MainWindow())
            {
                window.CreateNewProject("Empty", folder);
                GameProfileDialog dialog = new GameProfileDialog(window);
                Assert.Equal("Empty Properties", dialog.Text);
                UserInput.Fill(dialog, "tilesizeBox", "32", "levelPropertyNameTextBox", "time");
                UserInput.Press(dialog, "addLevelPropertyButton");
                // OK is expected to write Empty.project, which a separate Project reads back
                // below.
                UserInput.Press(dialog, "okButton");

                Project loaded = new Project("", folder);
                loaded.Load("Empty.project");
                Assert.Equal(32, loaded.Tilesize);
                Assert.Equal("time", loaded.LevelProperties[0].Name);
            }
        }

        [Fact]
        public void GamePropertiesAnswerMissingChoicesAndBadTileLists()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                // Gives the dialog a touch event to take when none is chosen.
                window.Project.TouchEvents.Add(new TouchEvent(1, "Passable"));
                GameProfileDialog dialog = new GameProfileDialog(window);
                TabControl tabs = (TabControl)dialog.Controls.Find("tabControl1", true)[0];
                UserInput.Fill(dialog, "propertyNameTextBox", "speed");
                tabs.SelectedIndex = 2;
                // On tab 2 no sprite is picked, so adding a sprite property only shows this
                // message.
                Assert.Equal(new[] { "No sprite selected!" }, UserInput.AnswerMessages(() => UserInput.Press(dialog, "addPropertyButton"), "OK"));

                // Ground's second tile, with one list left empty
                tabs.SelectedIndex = 1;
                ((TileMap)dialog.Controls.Find("tileMap", true)[0]).SelectionRect = new Rectangle(64, 0, 64, 64);
                // A tile list given with the touch event list left empty is rejected with a
                // message, and the tile stays a plain object.
                UserInput.Fill(dialog, "tilesTextBox", "0;1");
                Assert.Equal(new[] { "Please enter the tiles and touch events as numbers separated by ';'!" },
                    UserInput.AnswerMessages(() => UserInput.Press(dialog, "updateTileProperties"), "OK"));
                Assert.IsNotType<ActionObject>(window.Project.Tilesets[0].Objects[1, 0]);

                // both lists empty and no touch event chosen: the first one is taken
                UserInput.Fill(dialog, "tilesTextBox", "");
                UserInput.Press(dialog, "updateTileProperties");
                // 1 matches the id of the Passable event added at the start.
                Assert.Equal(1, window.Project.Tilesets[0].Objects[1, 0].OnTouch);
            }
        }
    }
}
