/*
 * Tests the tileset editor on the test project. It covers adding a tileset from an outside image,
 * editing an existing one in place, and the touch-event box that follows a clicked tile. It also
 * checks that an action tile set through the editor survives saving and reloading the project
 * file.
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
    public class TilesetEditorTests
    {
        [Fact]
        public void AddedTilesetIsCopiedIntoTheProjectAndSaved()
        {
            using (MainWindow window = EditorTestProject.Open())
            using (TilesetEditor editor = new TilesetEditor(window))
            {
                // A uniquely named temporary copy of ground.png, so the dialog has to copy it into
                // Textures/Sprites' tileset counterpart, Textures/Tilesets.
                string outside = Path.Combine(Path.GetTempPath(), "tiles-" + Guid.NewGuid().ToString("N") + ".png");
                File.Copy(window.Project.PathRoot + "Textures/Tilesets/ground.png", outside);
                editor.Show();
                UserInput.Confirm(new AddTilesetDialog(editor, window.Project), "nameTextBox", "Rocks", "imageTextBox", outside, "tilesizeBox", "32", "offsetBox", "0");

                // The added tileset is the third in the list, and its Index must match that
                // position.
                Tileset added = window.Project.Tilesets[2];
                Assert.Equal(2, added.Index);
                Assert.Same(added, editor.tileMap.Tileset);
                // At tile size 32 the object grid is 8 columns by 2 rows, 16 tiles in all.
                Assert.Equal(8, added.Objects.GetLength(0));
                Assert.Equal(2, added.Objects.GetLength(1));
                Assert.True(File.Exists(window.Project.PathRoot + "Textures/Tilesets/" + Path.GetFileName(outside)));

                // OK writes the project file that is read back below.
                UserInput.Press(editor, "okButton");
                XmlDocument doc = new XmlDocument();
                doc.Load(window.Project.PathRoot + "Demo.project");
                XmlNode node = doc.SelectSingleNode("game/tilesets/tileset[@name='Rocks']");
                // Only the file name is stored, not the temporary path the image came from.
                Assert.Equal(Path.GetFileName(outside), node.Attributes["imagepath"].Value);
                Assert.Equal("32", node.Attributes["tilesize"].Value);
                // Splitting on ';' and subtracting one counts the separators, which should be 16,
                // one for each of the 8 times 2 tiles.
                Assert.Equal(16, node.SelectSingleNode("objects").InnerText.Split(';').Length - 1);
            }
        }

        [Fact]
        public void EditedTilesetChangesInPlace()
        {
            using (MainWindow window = EditorTestProject.Open())
            using (TilesetEditor editor = new TilesetEditor(window))
            {
                Tileset ground = window.Project.Tilesets[0];
                editor.Show();
                // This constructor takes an existing tileset, so the dialog edits that object
                // rather than adding a new one, and no image is entered.
                UserInput.Confirm(new AddTilesetDialog(ground, editor, window.Project), "nameTextBox", "Earth", "tilesizeBox", "32", "offsetBox", "2");

                Assert.Same(ground, window.Project.Tilesets[0]);
                Assert.Equal(2, window.Project.Tilesets.Count);
                Assert.Equal("Earth", ground.Name);
                Assert.Equal(2, ground.Offset);
                Assert.Equal(32, ground.Tilesize);
                Assert.Equal(8, ground.Objects.GetLength(0));
                // With 8 columns, index 9 is 1 times 8 plus 1, which is column 1 and row 1.
                Assert.Equal(new Point(1, 1), ground.getPointByIndex(9));
            }
        }

        [Fact]
        public void ClickedTileShowsItsTouchEventOrNoneForAnUnknownOne()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                // Registers touch event 0 as "Solid" so that a tile touching with 0 can be matched
                // to a listed event.
                window.Project.TouchEvents.Add(new TouchEvent(0, "Solid"));
                using (TilesetEditor editor = new TilesetEditor(window))
                {
                    UserInput.Fill(editor);
                    editor.tileMap.Tileset = window.Project.Tilesets[0];
                    ComboBox touch = (ComboBox)editor.Controls.Find("onTouchComboBox", true)[0];
                    // Pixel 10 falls in tile 0.
                    Click(editor.tileMap, 10);
                    Assert.Same(window.Project.TouchEvents[0], touch.SelectedItem);
                    // Ground's fourth tile touches with 6, an event the project does not list
                    Click(editor.tileMap, 3 * 64 + 10);
                    Assert.Null(touch.SelectedItem);
                    // Showing no event must not change the tile's stored value of 6.
                    Assert.Equal(6, window.Project.Tilesets[0].Objects[3, 0].OnTouch);
                }
            }
        }

        /// <summary>
        /// Calls the map's mouse handlers for press, release and click in that order, all at height
        /// 10, which is inside the first row of 64-pixel tiles.
        /// </summary>
        private static void Click(Control map, int x)
        {
            UserInput.Mouse(map, "OnMouseDown", x, 10);
            UserInput.Mouse(map, "OnMouseUp", x, 10);
            UserInput.Mouse(map, "OnMouseClick", x, 10);
        }

        [Fact]
        public void ActionTileSetInTheEditorSurvivesSaveAndLoad()
        {
            using (MainWindow window = EditorTestProject.Open())
            using (TilesetEditor editor = new TilesetEditor(window))
            {
                UserInput.Fill(editor);
                editor.tileMap.Tileset = window.Project.Tilesets[0];
                // The selection at x 64 picks the tile in column 1, row 0, which becomes
                // Objects[1, 0].
                editor.tileMap.SelectionRect = new Rectangle(64, 0, 64, 64);
                // one list left empty is answered with a message
                UserInput.Fill(editor, "tilesTextBox", "0;1", "touchEventsTextBox", "");
                Assert.Equal(new[] { "Please enter the tiles and touch events as numbers separated by ';'!" },
                    UserInput.AnswerMessages(() => UserInput.Press(editor, "updateTileProperties"), "OK"));
                // The rejected input leaves the tile as it was, not an action tile.
                Assert.IsNotType<ActionObject>(window.Project.Tilesets[0].Objects[1, 0]);
                UserInput.Fill(editor, "tilesTextBox", "0;1", "touchEventsTextBox", "0;1");
                UserInput.Press(editor, "updateTileProperties");
                UserInput.Press(editor, "okButton");

                // A new Project reads Demo.project from disk, so the checks below see only what
                // was saved and not the window's objects in memory.
                Project loaded = new Project("", window.Project.PathRoot);
                loaded.Load("Demo.project");
                ActionObject ao = Assert.IsType<ActionObject>(loaded.Tilesets[0].Objects[1, 0]);
                Assert.Equal("0;1", ao.GetTilesString());
                Assert.Equal("0;1", ao.GetTouchEventsString());
                Assert.Equal(1, ao.Index);
            }
        }
    }
}
