using System.Drawing;
using System.IO;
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
                level.layers[2].objects[5, 5] = new ActionObject(new[] { 1, 2 }, new[] { 0, 3 }, 0) { Index = 1 };
                GameSprite sprite = project.Sprites[0].Clone();
                sprite.PositionX = 7;
                sprite.PositionY = 8;
                level.addSprite(sprite);
                level.saveLevel(project.PathRoot + project.PathLevels + "copy.lvl");

                window.OpenLevel("copy.lvl");
                Level copy = window.level;
                Assert.NotSame(level, copy);
                Assert.Equal(121, Blocks(copy));
                Assert.Equal(0, copy.layers[0].objects[3, 10].OnTouch);
                Assert.Equal(1, copy.layers[1].objects[5, 9].TilesetIndex);
                ActionObject ao = Assert.IsType<ActionObject>(copy.layers[2].objects[5, 5]);
                Assert.Equal("0;3", ao.GetTouchEventsString());
                Assert.Equal(3, copy.sprites.Count);
                Assert.Equal(7, copy.sprites[2].PositionX);

                XmlDocument doc = new XmlDocument();
                doc.Load(project.PathRoot + project.PathLevels + "copy.lvl");
                Assert.Equal("3", doc.SelectSingleNode("level/path/@xpos").Value);
                Assert.Equal("30", doc.SelectSingleNode("level/goal/@xpos").Value);
                Assert.Equal("9", doc.SelectSingleNode("level/goal/@ypos").Value);
            }
        }

        private static int Blocks(Level level)
        {
            int count = 0;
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
                TestLevel level = new TestLevel();
                level.init(6, 4, window);
                window.level = level;
                window.tileMap.SelectionRect = new Rectangle(64, 0, 64, 64);

                window.selectedTool = Tool.BRUSH;
                level.Press(2 * 64 + 10, 1 * 64 + 10);
                Assert.Equal(1, level.layers[0].objects[2, 1].Tile);
                level.Press(2 * 64 + 10, 1 * 64 + 10, System.Windows.Forms.MouseButtons.Right);
                Assert.Null(level.layers[0].objects[2, 1]);

                // a block of two tiles
                window.tileMap.SelectionRect = new Rectangle(0, 0, 128, 64);
                window.tileMap.MultipleSelected = true;
                level.Press(10, 10);
                Assert.Equal(0, level.layers[0].objects[0, 0].Tile);
                Assert.Equal(1, level.layers[0].objects[1, 0].Tile);

                window.tileMap.SelectionRect = new Rectangle(128, 0, 64, 64);
                window.tileMap.MultipleSelected = false;
                window.selectedTool = Tool.FILL_BUCKET;
                window.selectedLayer = 1;
                level.Press(5 * 64 + 10, 3 * 64 + 10);
                foreach (GameObject o in level.layers[1].objects)
                    Assert.Equal(2, o.Tile);
                Assert.Null(level.layers[0].objects[3, 3]);

                window.selectedTool = Tool.BRUSH;
                window.startPointEditing = true;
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
