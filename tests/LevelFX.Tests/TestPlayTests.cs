/*
 * Runs whole games to their end. On the finish level, reaching the goal must end the level and
 * make the game exit. On level1, lava under the start must kill the character and lead to an exit.
 * The last test launches the engine as a separate process to check its argument error and its
 * missing-level log.
 */
using System;
using System.Diagnostics;
using System.IO;
using LevelFXEngine;
using Xunit;

namespace LevelFX.Tests
{
    public class TestPlayTests
    {
        [Fact]
        public void LevelEndsAtTheGoalAndTheGameExits()
        {
            using (LevelFXGame game = new LevelFXGame(TestProject.Copy(), "finish"))
            {
                bool exited = false;
                game.Exiting += (s, e) => exited = true;
                // Runs at most 600 frames and stops as soon as Exiting has fired.
                for (int frame = 0; frame < 600 && !exited; frame++)
                    game.RunOneFrame();

                Assert.Equal(2, game.Tilesets.Count);
                Assert.Equal(2, game.SpritePresets.Count);
                Assert.True(game.Level.LevelEnding);
                Assert.True(exited);
            }
        }

        [Fact]
        public void GameExitsAfterTheCharacterDies()
        {
            using (LevelFXGame game = new LevelFXGame(TestProject.Copy(), "level1"))
            {
                bool exited = false;
                game.Exiting += (s, e) => exited = true;
                // One frame runs before game.Level is edited.
                game.RunOneFrame();
                // lava under the start at (3, 10)
                for (int x = 2; x < 6; x++)
                    game.Level.ForegroundLayers[0].objects[x, 10] = new PlatformerEngine.GameObject(0, PlatformerEngine.Blocks.Death, 0);
                for (int frame = 0; frame < 600 && !exited; frame++)
                    game.RunOneFrame();

                Assert.True(game.Level.levelCanceling);
                Assert.True(exited);
            }
        }

        private static string RunLevelFX(string workingDirectory, params string[] args)
        {
            // Runs LevelFXEngine.dll through dotnet in the given working directory. Standard
            // output is read to the end before waiting, so a full output pipe cannot block the
            // child process.
            ProcessStartInfo info = new ProcessStartInfo("dotnet") { WorkingDirectory = workingDirectory, RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "LevelFXEngine.dll"));
            foreach (string arg in args)
                info.ArgumentList.Add(arg);
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        [Fact]
        public void WrongArgumentsAndMissingLevel()
        {
            string project = TestProject.Copy();
            string folder = Path.GetDirectoryName(project);

            // A project path alone is reported on standard output as the wrong number of
            // arguments, and no error log is written.
            Assert.Contains("Wrong number of arguments!", RunLevelFX(folder, project));
            Assert.False(File.Exists(Path.Combine(folder, "errorlog.log")));

            // A level name with no matching file is written to errorlog.log in the project folder,
            // with its .lvl name.
            RunLevelFX(folder, project, "nolevel");
            Assert.Contains("nolevel.lvl", File.ReadAllText(Path.Combine(folder, "errorlog.log")));
        }
    }
}
