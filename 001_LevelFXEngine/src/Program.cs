/*
 * Starts the level player from the command line and writes any exception that escapes to a log
 * file. It needs exactly two arguments: the project profile path and the level file name.
 */
using System;

namespace LevelFXEngine
{
    /// <summary>
    /// The main class.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // With any other number of arguments, the game never starts and only a console
                // message is printed.
                if (args.Length == 2)
                {
                    using (LevelFXGame game = new LevelFXGame(args[0], args[1]))
                    {
                        game.Run();
                    }
                }
                else
                {
                    Console.WriteLine("Wrong number of arguments!");
                }
            }
            catch (Exception e)
            {
                // The log goes to errorlog.log in the current working directory and replaces the
                // previous log each time. It holds the message and the stack trace.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter("errorlog.log"))
                {
                    file.WriteLine(e.Message);
                    file.WriteLine(e.StackTrace);
                }
            }
        }
    }
}
