/*
 * Checks editor model rules that need no mouse work on a level. These cover project save and load
 * of tilesets and their tile objects, ActionObject stepping and cloning, and tile map selection in
 * single, block and zoomed form. They also cover moving selected tiles to another layer and the
 * level tab control. The first two tests build a Project or an ActionObject directly; the others
 * open the test project in a main window.
 */
using System.Drawing;
using System.Linq;
using GenericLevelEditor;
using Xunit;

namespace Editor.Tests
{
    public class EditorRulesTests
    {
        [Fact]
        public void ProjectSaveAndLoadKeepTilesetsAndTheirObjects()
        {
            string root = EditorTestProject.CopyProject();
            Project project = new Project("", root);
            project.Load("Demo.project");
            project.IsCSVProject = true;
            project.Tilesets[0].Objects[2, 0].OnTouch = 7;
            // Replaces tile 1 of the second tileset; the third constructor argument is the tileset
            // index, read back below as TilesetIndex 1.
            project.Tilesets[1].Objects[1, 0] = new ActionObject(new[] { 1, 2, 3 }, new[] { 1, 4 }, 1) { Index = 1 };
            project.Save();

            Project loaded = new Project("", root);
            loaded.Load("Demo.project");
            Assert.True(loaded.IsCSVProject);
            Assert.Equal(2, loaded.Tilesets.Count);
            // Touch events of tiles 0 to 3 after reload. Only index 2 was set here, to 7, while 0,
            // 3 and 6 come unchanged from the test project's file.
            Assert.Equal(new[] { 0, 3, 7, 6 }, new[] { 0, 1, 2, 3 }.Select(i => loaded.Tilesets[0].getObjectByIndex(i).OnTouch));
            Assert.Equal(32, loaded.Tilesets[1].Tilesize);
            // The second tileset is one row deep, so index 1 maps to (1, 0).
            Assert.Equal(new Point(1, 0), loaded.Tilesets[1].getPointByIndex(1));
            ActionObject ao = Assert.IsType<ActionObject>(loaded.Tilesets[1].Objects[1, 0]);
            Assert.Equal("1;2;3", ao.GetTilesString());
            Assert.Equal("1;4", ao.GetTouchEventsString());
            Assert.Equal(1, ao.Index);
            Assert.Equal(1, ao.TilesetIndex);
            Assert.Equal("Walk", loaded.Sprites[0].Behavior);
        }

        [Fact]
        public void ActionObjectStepsAndClonesWithItsState()
        {
            // Tiles 5 and 6 and touch events 0, 1 and 3 advance in step; 2 is the tileset index.
            ActionObject ao = new ActionObject(new[] { 5, 6 }, new[] { 0, 1, 3 }, 2) { Index = 4, Selected = true };
            // One step moves both lists to their second entries: tile 6 and event 1.
            ao.Update();
            Assert.Equal(6, ao.Tile);
            Assert.Equal(1, ao.OnTouch);
            ActionObject clone = (ActionObject)ao.Clone();
            Assert.False(clone.Selected);
            Assert.Equal(4, clone.Index);
            Assert.Equal(2, clone.TilesetIndex);
            ao.Update();
            // The second step wraps the two-entry tile list back to 5, while the events reach 3.
            Assert.Equal(5, ao.Tile);
            Assert.Equal(3, ao.OnTouch);
            // The clone keeps its own position: it still shows tile 6, and its next step gives
            // event 3, just as the original's did.
            Assert.Equal(6, clone.Tile);
            clone.Update();
            Assert.Equal(3, clone.OnTouch);
        }

        [Fact]
        public void TileMapSelectsOneOrABlockOfTiles()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                TestTileMap map = new TestTileMap();
                map.init(window);
                map.Tileset = window.Project.Tilesets[1]; // 4 x 1 tiles of 32
                Assert.Same(window.Project.Tilesets[1].Objects, map.Objects);
                Assert.Null(map.SelectedObject);

                map.Drag(40, 10, 40, 10);
                Assert.False(map.MultipleSelected);
                Assert.Same(map.Objects[1, 0], map.SelectedObject);
                Assert.Equal(new Point(1, 0), map.getSelectedObjectPosition());

                // With 32-pixel tiles, x 70 and 120 fall in columns 2 and 3, giving a 2 by 1 block
                // whose second cell is tile 3.
                map.Drag(70, 5, 120, 20);
                Assert.True(map.MultipleSelected);
                GameObject[,] block = map.SelectedObjects;
                Assert.Equal(2, block.GetLength(0));
                Assert.Equal(1, block.GetLength(1));
                Assert.Same(map.Objects[3, 0], block[1, 0]);
                Assert.Equal(new Point(3, 0), map.getObjectPosition(block[1, 0]));
                Assert.Equal(3, map.getIndexByPoint(new Point(3, 0)));

                // At zoom 2 each tile covers 64 screen pixels, so x 70 now picks column 1.
                map.Zoom = 2;
                map.Reload();
                map.ClearSelection();
                Assert.Null(map.SelectedObject);
                map.Drag(70, 5, 70, 5);
                Assert.Same(map.Objects[1, 0], map.SelectedObject);

                // Ground's fourth tile lies outside Deco: showing Deco drops the selection
                map.Zoom = 1;
                map.Tileset = window.Project.Tilesets[0];
                // Ground's tiles are 64 pixels wide, so x 200 picks column 3.
                map.Drag(200, 10, 200, 10);
                Assert.Same(map.Objects[3, 0], map.SelectedObject);
                map.Tileset = window.Project.Tilesets[1];
                Assert.Null(map.SelectedObject);
            }
        }

        [Fact]
        public void ChangeLayerTwiceSkipsTheCellsItEmptied()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                TestLevel level = TestLevel.Open(window, 6, 4);
                level.layers[0].objects[2, 1] = new GameObject(1, 0, 0);
                window.selectedTool = Tool.SELECTOR;
                level.Press(2 * 64 + 10, 1 * 64 + 10);

                // Runs the dialog twice with layer 2, which the assertions place in layers[1]. The
                // second run must leave the tile where the first one put it.
                for (int i = 0; i < 2; i++)
                    UserInput.Confirm(new RemapObjectsDialog(window), "newLayerBox", "2");
                Assert.Null(level.layers[0].objects[2, 1]);
                Assert.Equal(1, level.layers[1].objects[2, 1].Tile);
            }
        }

        [Fact]
        public void LevelTabsOpenOnceAndCloseWithTheLevelControls()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                window.OpenLevel("level1.lvl");
                window.OpenLevel("finish.lvl");
                Assert.Equal(2, window.levelTabControl.TabCount);
                Assert.Equal("finish.lvl", window.level.FileName);

                window.OpenLevel("level1.lvl");
                // Opening a level that already has a tab switches to that tab instead of adding
                // another.
                Assert.Equal(2, window.levelTabControl.TabCount);
                Assert.Equal("level1.lvl", window.level.FileName);
                Assert.Same(window.level, window.levelTabControl.CurrentLevel);

                window.levelTabControl.Close();
                // Close removes the current tab, level1, which leaves finish.lvl current.
                Assert.Equal(1, window.levelTabControl.TabCount);
                Assert.Equal("finish.lvl", window.level.FileName);
                window.levelTabControl.CloseAll();
                Assert.Null(window.level);
                Assert.Null(window.levelTabControl.CurrentLevel);
            }
        }
    }
}
