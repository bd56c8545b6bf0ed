/*
 * Exercises the sprite side of the editor on the test project. The first test adds a sprite from
 * an image outside the project. The second saves an image-less sprite after a sprite that has a
 * texture. The third sets a property on a placed sprite and sends it through a level file and
 * back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GenericLevelEditor;
using Xunit;

namespace Editor.Tests
{
    public class SpriteTests
    {
        [Fact]
        public void AddedSpriteIsCopiedSavedAndSelected()
        {
            using (MainWindow window = EditorTestProject.Open())
            using (SpriteEditor editor = new SpriteEditor(window))
            {
                Project project = window.Project;
                // The image is copied to a uniquely named temporary file so it starts outside the
                // project and has to be brought into Textures/Sprites.
                string outside = Path.Combine(Path.GetTempPath(), "bat-" + Guid.NewGuid().ToString("N") + ".png");
                File.Copy(project.PathRoot + "Textures/Sprites/flyer.png", outside);
                editor.Show();
                UserInput.Confirm(new AddSpriteDialog(editor, project), "nameTextBox", "Bat", "descriptionTextBox", "flaps", "imageTextBox", outside, "frameWidthBox", "64", "frameHeightBox", "32");

                // The new sprite is expected as the third entry of the project's sprite list.
                GameSprite bat = project.Sprites[2];
                Assert.Equal("Bat", bat.Name);
                Assert.Equal(32, bat.FrameHeight);
                // At a 64-pixel frame width, a 128-pixel-wide image is two frames across.
                Assert.Equal(128, bat.Image.Width);
                Assert.True(File.Exists(project.PathRoot + "Textures/Sprites/" + bat.ImageName));
                Assert.Same(bat, ((ListBox)editor.Controls.Find("spritesListBox", true)[0]).SelectedItem);

                // The project file is read back from disk without pressing save, so adding through
                // the dialog must already have written it.
                XmlDocument doc = new XmlDocument();
                doc.Load(project.PathRoot + "Demo.project");
                XmlNode node = doc.SelectSingleNode("game/sprites/sprite[@name='Bat']");
                Assert.Equal(bat.ImageName, node.Attributes["imagename"].Value);
                Assert.Equal("flaps", node.Attributes["description"].Value);
            }
        }

        [Fact]
        public void SpriteEditorSavesEachSpriteWithItsOwnTexture()
        {
            using (MainWindow window = EditorTestProject.Open())
            using (SpriteEditor editor = new SpriteEditor(window))
            {
                // a sprite made in Game Properties has no image
                GameSprite ghost = new GameSprite("Ghost");
                window.Project.Sprites.Add(ghost);
                editor.updateAllViews();
                editor.Show();
                // Selecting the first sprite loads walker.png into the texture box, and switching
                // to the ghost must clear it. Otherwise saving would give walker.png to the ghost
                // as well.
                editor.SetSelectedSprite(window.Project.Sprites[0]);
                editor.SetSelectedSprite(ghost);
                Assert.Null(((ComboBox)editor.Controls.Find("spriteTextureComboBox", true)[0]).SelectedItem);
                UserInput.Press(editor, "saveButton");
                Assert.NotEqual("walker.png", ghost.ImageName);
                Assert.Equal("walker.png", window.Project.Sprites[0].ImageName);
            }
        }

        [Fact]
        public void PlacedSpritePropertyIsSetAndKeptByTheLevel()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                // Both properties are added to the preset before cloning, so the placed copy
                // carries them too.
                window.Project.Sprites[0].Properties.Add(new SpriteProperty("speed"));
                window.Project.Sprites[0].Properties.Add(new SpriteProperty("color"));
                window.OpenLevel("finish.lvl");
                Level level = window.level;
                GameSprite placed = window.Project.Sprites[0].Clone();
                placed.PositionX = 12;
                placed.PositionY = 8;
                level.addSprite(placed);

                SpritePropertiesDialog dialog = new SpritePropertiesDialog(window, placed);
                dialog.Show();
                ((DataGridView)dialog.Controls.Find("propertiesGridView", true)[0]).Rows[0].Cells[1].Value = "20";
                UserInput.Press(dialog, "okButton");
                Assert.Equal("20", placed.Properties[0].Value);
                // The preset's value stays null, so the clone's properties must be separate
                // objects from the preset's.
                Assert.Null(window.Project.Sprites[0].Properties[0].Value);

                string file = window.Project.PathRoot + window.Project.PathLevels + "finish.lvl";
                level.saveLevel(file);
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                Assert.Equal("20", doc.SelectSingleNode("level/sprite[@x='12']/speed").InnerText);
                // "color" has no value and must not appear as an element in the saved sprite.
                Assert.Null(doc.SelectSingleNode("level/sprite[@x='12']/color"));

                Level reopened = new Level();
                // A fresh level is initialised at 1 by 1 with the window before openLevel reads
                // the saved file into it.
                reopened.init(1, 1, window);
                reopened.openLevel(file);
                GameSprite loaded = reopened.sprites.Find(s => s.PositionX == 12);
                Assert.Equal("20", loaded.Properties[0].Value);
            }
        }
    }
}
