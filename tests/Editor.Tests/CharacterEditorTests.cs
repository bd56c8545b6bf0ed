/*
 * Drives the character editor form through its named controls and raw mouse handlers, then checks
 * the project's character in memory and in the saved Demo.project XML. EditHeroRunAndJumpTime sets
 * up an 80 by 128 character on hero.png, drags over three run frames and moves the Max Jump Time
 * slider. It returns the editor still open, so each test presses OK or Cancel itself. Every window
 * test works on its own temporary copy of the test project.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using GenericLevelEditor;
using Xunit;

namespace Editor.Tests
{
    public class CharacterEditorTests
    {
        /// <summary>Gives the project a character with hero.png, then in the editor picks three run frames and sets Max Jump Time 13.</summary>
        private static CharacterEditor EditHeroRunAndJumpTime(MainWindow window)
        {
            Project project = window.Project;
            // The frame selector test expects frame rectangles 80 wide and 128 high, so the
            // arguments give one frame's width, then its height.
            project.Character = new Character(80, 128);
            project.Character.ImagePath = project.PathRoot + project.PathCharacterGFX + "hero.png";

            CharacterEditor editor = new CharacterEditor(window);
            editor.Show();
            ((ComboBox)editor.Controls.Find("animationComboBox", true)[0]).SelectedItem = "run";
            Control selector = editor.Controls.Find("frameSelector", true)[0];
            // With 80 by 128 frames, x 100 falls in column 1 and x 300 in column 3 (240 to 319),
            // while y 150 and 160 both lie in row 1 (128 to 255). The drag therefore covers three
            // frames from column 1 in one row.
            UserInput.Mouse(selector, "OnMouseDown", 100, 150);
            UserInput.Mouse(selector, "OnMouseMove", 300, 160);
            UserInput.Mouse(selector, "OnMouseUp", 300, 160);
            ((TrackBar)editor.Controls.Find("Max Jump Time", true)[0]).Value = 13;
            return editor;
        }

        [Fact]
        public void CharacterEditorWritesTheCharacterToTheProject()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                Project project = window.Project;
                Assert.Null(project.Character);
                UserInput.Press(EditHeroRunAndJumpTime(window), "okButton");

                XmlDocument doc = new XmlDocument();
                // Read back from disk, so the assertions show that OK saves the project file
                // rather than only changing memory.
                doc.Load(project.PathRoot + "Demo.project");
                XmlNode character = doc.SelectSingleNode("game/character");
                Assert.Equal("False", character.Attributes["usedefault"].Value);
                Assert.Equal("hero.png", character.Attributes["imagepath"].Value);
                XmlNode run = character.SelectSingleNode("animations/animation[@name='run']");
                Assert.Equal("3", run.Attributes["framecount"].Value);
                Assert.Equal("1", run.Attributes["startframe"].Value);
                Assert.Equal("1", run.Attributes["rowindex"].Value);
                Assert.Equal("1", run.Attributes["rowcount"].Value);
                // The slider position 13 is expected as the decimal text 0,65, with a comma, and
                // not as the raw position.
                Assert.Equal("0,65", character.SelectSingleNode("physics/property[@name='MAX_JUMP_TIME']/@value").Value);
                Assert.Equal(5, character.SelectNodes("animations/animation").Count);
            }
        }

        [Fact]
        public void FrameSelectorTakesTheClickedFrameAndIgnoresPressesPastTheSheet()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                CharacterEditor editor = EditHeroRunAndJumpTime(window);
                Control selector = editor.Controls.Find("frameSelector", true)[0];
                // the first pixel of the third frame in the third row
                UserInput.Mouse(selector, "OnMouseDown", 160, 256);
                UserInput.Mouse(selector, "OnMouseUp", 160, 256);
                // Column 2 times 80 and row 2 times 128 give the frame's corner (160, 256), and
                // its size is one frame.
                Rectangle frame = new Rectangle(160, 256, 80, 128);
                Assert.Equal(frame, ((CharacterFrameSelector)selector).SelectionRect);

                // the sheet is 320 wide: a press right of it, alone or dragged into the sheet
                UserInput.Mouse(selector, "OnMouseDown", 330, 10);
                UserInput.Mouse(selector, "OnMouseUp", 330, 10);
                UserInput.Mouse(selector, "OnMouseDown", 330, 10);
                UserInput.Mouse(selector, "OnMouseMove", 100, 150);
                UserInput.Mouse(selector, "OnMouseUp", 100, 150);
                // Unchanged after both presses: a press right of the sheet is ignored, whether it
                // is released in place or dragged into the sheet.
                Assert.Equal(frame, ((CharacterFrameSelector)selector).SelectionRect);

                UserInput.Press(editor, "okButton");
                Animation run = window.Project.Character.Animations["run"];
                // Start frame and row index 2 come from the column and row of (160, 256), with one
                // frame picked in one row.
                Assert.Equal(new[] { 2, 2, 1, 1 }, new[] { run.startFrame, run.rowIndex, run.frameCount, run.rowCount });
            }
        }

        [Fact]
        public void CancelLeavesTheProjectCharacterAsItWas()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                CharacterEditor editor = EditHeroRunAndJumpTime(window);
                Character character = window.Project.Character;
                UserInput.Press(editor, "cancelButton");

                Assert.Same(character, window.Project.Character);
                // One frame and a jump time of 11 are the values of the character as created, not
                // the three frames and 13 set in the editor.
                Assert.Equal(1, character.Animations["run"].frameCount);
                Assert.Equal(11, character.PhysicsProperties["MAX_JUMP_TIME"].Value);
            }
        }

        [Fact]
        public void DefaultCharacterWithoutImageSavesAndLoads()
        {
            using (MainWindow window = EditorTestProject.Open())
            {
                CharacterEditor editor = new CharacterEditor(window);
                editor.Show();
                Assert.True(((CheckBox)editor.Controls.Find("useDefaultCheckBox", true)[0]).Checked);
                UserInput.Press(editor, "okButton");

                // A separate Project reads the saved file, so the checks cover what was written
                // and not the window's state.
                Project loaded = new Project("", window.Project.PathRoot);
                loaded.Load("Demo.project");
                Assert.True(loaded.Character.UseDefaultCharacter);
                Assert.Null(loaded.Character.Image);
                Assert.Equal(11, loaded.Character.PhysicsProperties["MAX_JUMP_TIME"].Value);
            }
        }

        [Fact]
        public void EverySliderValueSurvivesSaveAndLoad()
        {
            string root = EditorTestProject.CopyProject();
            Project project = new Project("", root);
            project.Load("Demo.project");
            project.Character = new Character(80, 128);
            project.Character.ImagePath = root + project.PathCharacterGFX + "hero.png";
            for (int step = 0; step <= 550; step++)
            {
                foreach (PhysicsProperty property in project.Character.PhysicsProperties.Values)
                    property.Value = property.Min + step % (property.Max - property.Min + 1);
                project.Save();

                Project loaded = new Project("", root);
                loaded.Load("Demo.project");
                foreach (string name in project.Character.PhysicsProperties.Keys)
                    Assert.Equal(project.Character.PhysicsProperties[name].Value, loaded.Character.PhysicsProperties[name].Value);
            }
        }
    }
}
