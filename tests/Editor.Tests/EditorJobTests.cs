/*
 * Exercises the main window's everyday jobs on a temporary copy of the test project. These are
 * showing a loaded project, deleting files from the project tree, opening and saving levels, and
 * the selector, brush, fill bucket, start and goal tools. Tests drive the window through its
 * public fields, context menus and raw mouse handlers, then check results in memory or in saved
 * level XML. DeleteFromTree answers the message boxes a delete raises, Drag moves selected tiles
 * along row 1, and Blocks counts cells on layers 0 to 3.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GenericLevelEditor;
using Xunit;

namespace Editor.Tests
{
    public class EditorJobTests
    {
        [Fact]
        public void OpeningAProjectShowsItsTreeTilesetAndSprites()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                Assert.Equal("LevelFX Studio - Demo", window.Text);
                Assert.Equal("Demo", window.projectTreeView.Nodes[0].Text);
                Assert.Equal(2, window.projectTreeView.Nodes[0].Nodes[0].Nodes.Count);
                Assert.Same(window.Project.Tilesets[0], window.tileMap.Tileset);
                Assert.Equal(2, window.spriteListView.Items.Count);
                Assert.Null(window.level);
            }
        }

        [Fact]
        public void FileDeletedInTheTreeIsGoneAndAFailedDeleteIsReported()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                string sprites = window.Project.PathRoot + window.Project.PathSpriteGFX;
                // Looked up afresh on each call rather than held, so each check sees the Sprites
                // node as the tree stands after the latest delete.
                Func<TreeNode> spritesNode = () => window.projectTreeView.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "Sprites");
                Assert.Equal(new[] { "Do you really want to delete the file \"walker.png\" from the disk?" }, DeleteFromTree(window, spritesNode().Nodes.Cast<TreeNode>().First(n => n.Text == "walker.png")));
                Assert.False(File.Exists(sprites + "walker.png"));
                Assert.Equal("flyer.png", spritesNode().Nodes.Cast<TreeNode>().Single().Text);

                // a folder has taken the file's name since the tree was read
                File.Delete(sprites + "flyer.png");
                // A folder at the file's path makes the delete fail while the tree still shows
                // flyer.png as a file.
                Directory.CreateDirectory(sprites + "flyer.png");
                // Index 1 is the second box: the confirmation comes first and is answered Yes, and
                // the error box then gets OK.
                Assert.Equal("Error. Could not delete the selected file.", DeleteFromTree(window, spritesNode().Nodes[0])[1]);
                Assert.Empty(spritesNode().Nodes);
            }
        }

        /// <summary>
        /// Selects the node first, then clicks the first item of its context menu. It answers the
        /// first box Yes and any later ones OK, and returns the box texts in order.
        /// </summary>
        private static List<string> DeleteFromTree(MainWindow window, TreeNode node)
        {
            window.projectTreeView.SelectedNode = node;
            return UserInput.AnswerMessages(() => node.ContextMenuStrip.Items[0].PerformClick(), "Yes", "OK");
        }

        [Fact]
        public void OpenedLevelSavesAndReopensTheSame()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                Project project = window.Project;
                // tile 1 of the ground tileset becomes an action object
                project.Tilesets[0].Objects[1, 0] = new ActionObject(new[] { 1, 2 }, new[] { 0, 3 }, 0) { Index = 1 };
                window.OpenLevel("level1.lvl");
                Level level = window.level;
                Assert.Equal(40, level.sizeX);
                Assert.Equal(120, Blocks(level));
                // The count rises from 120 to 121 in the copy, so this layer 2 cell was empty
                // before.
                level.layers[2].objects[5, 5] = new ActionObject(new[] { 1, 2 }, new[] { 0, 3 }, 0) { Index = 1 };
                // Placed from a clone of the first project sprite; level1 already holds two
                // sprites, so this one becomes sprites[2] in the copy.
                GameSprite sprite = project.Sprites[0].Clone();
                sprite.PositionX = 7;
                sprite.PositionY = 8;
                level.addSprite(sprite);
                level.saveLevel(project.PathRoot + project.PathLevels + "copy.lvl");

                window.OpenLevel("copy.lvl");
                Level copy = window.level;
                // Saved under a new name and opened as a separate level object, so the checks read
                // the file and not the edited level.
                Assert.NotSame(level, copy);
                Assert.Equal(121, Blocks(copy));
                // Per-cell details of level1 survive the round trip: the touch event of a layer 0
                // tile and the tileset index of a layer 1 tile.
                Assert.Equal(0, copy.layers[0].objects[3, 10].OnTouch);
                Assert.Equal(1, copy.layers[1].objects[5, 9].TilesetIndex);
                ActionObject ao = Assert.IsType<ActionObject>(copy.layers[2].objects[5, 5]);
                Assert.Equal("0;3", ao.GetTouchEventsString());
                Assert.Equal(3, copy.sprites.Count);
                Assert.Equal(7, copy.sprites[2].PositionX);

                XmlDocument doc = new XmlDocument();
                doc.Load(project.PathRoot + project.PathLevels + "copy.lvl");
                // The start point (the path element) and the goal of level1 are carried over
                // unchanged.
                Assert.Equal("3", doc.SelectSingleNode("level/path/@xpos").Value);
                Assert.Equal("30", doc.SelectSingleNode("level/goal/@xpos").Value);
                Assert.Equal("9", doc.SelectSingleNode("level/goal/@ypos").Value);
            }
        }

        [Fact]
        public void SelectedTilesAreDraggedTogetherAndStopAtTheEdge()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                // A 6 by 4 level of 64-pixel tiles, so a press at (64, 74) lands in column 1, row
                // 1.
                TestLevel level = TestLevel.Open(window, 6, 4);
                GameObject[,] cells = level.layers[0].objects;
                cells[0, 1] = new GameObject(1, 0, 0);
                cells[1, 1] = new GameObject(2, 0, 0);
                window.selectedTool = Tool.SELECTOR;

                // a press on a tile's first pixel selects that tile alone
                level.Press(64, 74);
                Assert.True(cells[1, 1].Selected);
                Assert.False(cells[0, 1].Selected);

                // A drag from (10, 74) to (100, 80) spans columns 0 and 1 of row 1 and selects
                // both tiles.
                UserInput.Mouse(level, "OnMouseDown", 10, 74);
                UserInput.Mouse(level, "OnMouseMove", 100, 80);
                UserInput.Mouse(level, "OnMouseUp", 100, 80);
                // one tile to the left: the first tile cannot go, so neither does
                Drag(level, 74, 10);
                Assert.Equal(1, cells[0, 1].Tile);
                Assert.Equal(2, cells[1, 1].Tile);
                // One tile to the right: both tiles fit, so column 0 empties and each tile moves
                // one column.
                Drag(level, 10, 74);
                Assert.Null(cells[0, 1]);
                Assert.Equal(1, cells[1, 1].Tile);
                Assert.Equal(2, cells[2, 1].Tile);
            }
        }

        /// <summary>Hovers over a selected tile in row 1, then drags it to another column.</summary>
        private static void Drag(Level level, int fromX, int toX)
        {
            UserInput.Mouse(level, "OnMouseMove", fromX, 74);
            UserInput.Mouse(level, "OnMouseDown", fromX, 74);
            UserInput.Mouse(level, "OnMouseMove", toX, 74);
            UserInput.Mouse(level, "OnMouseUp", toX, 74);
        }

        private static int Blocks(Level level)
        {
            int count = 0;
            // Only layers 0 to 3 are counted; layers[4] holds the background image in the level
            // settings tests.
            for (int l = 0; l < 4; l++)
                foreach (GameObject o in level.layers[l].objects)
                    if (o != null) count++;
            return count;
        }

        [Fact]
        public void BrushPaintsFillFillsAndStartAndGoalAreSet()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                TestLevel level = TestLevel.Open(window, 6, 4);
                // Picks tileset tile 1, the second 64-pixel tile, as the brush.
                window.tileMap.SelectionRect = new Rectangle(64, 0, 64, 64);

                window.selectedTool = Tool.BRUSH;
                level.Press(2 * 64 + 10, 1 * 64 + 10);
                Assert.Equal(1, level.layers[0].objects[2, 1].Tile);
                level.Press(2 * 64 + 10, 1 * 64 + 10, System.Windows.Forms.MouseButtons.Right);
                Assert.Null(level.layers[0].objects[2, 1]);

                // a block of two tiles
                window.tileMap.SelectionRect = new Rectangle(0, 0, 128, 64);
                window.tileMap.MultipleSelected = true;
                // The two-tile block is laid from the pressed cell rightwards: tile 0 at (0, 0)
                // and tile 1 at (1, 0).
                level.Press(10, 10);
                Assert.Equal(0, level.layers[0].objects[0, 0].Tile);
                Assert.Equal(1, level.layers[0].objects[1, 0].Tile);

                window.tileMap.SelectionRect = new Rectangle(128, 0, 64, 64);
                window.tileMap.MultipleSelected = false;
                window.selectedTool = Tool.FILL_BUCKET;
                // selectedLayer 1 addresses layers[1], which is still empty, so the fill below
                // covers every cell of that layer.
                window.selectedLayer = 1;
                level.Press(5 * 64 + 10, 3 * 64 + 10);
                foreach (GameObject o in level.layers[1].objects)
                    Assert.Equal(2, o.Tile);
                Assert.Null(level.layers[0].objects[3, 3]);

                // a large empty level fills without a call per cell
                TestLevel large = TestLevel.Open(window, 1000, 1000);
                large.Press(10, 10);
                Assert.Equal(2, large.layers[1].objects[999, 999].Tile);
                window.level = level;

                window.selectedTool = Tool.BRUSH;
                window.startPointEditing = true;
                // Sets the start at cell (4, 2). The next press is at column 6 of a level whose
                // columns run 0 to 5, so the start must stay here.
                level.Press(4 * 64 + 10, 2 * 64 + 10);
                // one tile outside the level is no start
                level.Press(6 * 64 + 10, 2 * 64 + 10);
                window.startPointEditing = false;
                window.goalPointEditing = true;
                level.Press(5 * 64 + 10, 3 * 64 + 10);
                string file = Path.Combine(window.Project.PathRoot, "painted.lvl");
                level.saveLevel(file);
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                Assert.Equal("4", doc.SelectSingleNode("level/path/@xpos").Value);
                Assert.Equal("5", doc.SelectSingleNode("level/goal/@xpos").Value);
            }
        }
    }
}
