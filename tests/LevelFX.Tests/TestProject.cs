/*
 * Gives each caller a private copy of the test project in a new temporary folder, keeping its
 * subfolders, and returns the path to its Demo.project. The assembly attribute turns off parallel
 * test runs for the whole assembly.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LevelFX.Tests
{
    /// <summary>A fresh copy of the hand-made test project in a temporary folder.</summary>
    public static class TestProject
    {
        public static string Copy()
        {
            string source = Path.Combine(AppContext.BaseDirectory, "Project");
            string target = Path.Combine(Path.GetTempPath(), "levelfx-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Each file keeps its path relative to the source folder, and its directory is
                // created before the copy.
                string copy = Path.Combine(target, Path.GetRelativePath(source, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // Callers get the project file's path and use its directory as the project folder.
            return Path.Combine(target, "Demo.project");
        }
    }
}
