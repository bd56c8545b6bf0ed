using System.Collections.Generic;

namespace GenericLevelEditor
{
	/// <summary>
	/// A non-player character placed in a level, with its dialogs (each a list of messages).
	/// </summary>
	public class NPC
	{
		public string Name { get; set; }
		public List<List<string>> Dialogs { get; set; }
		public string File { get; set; }
		public int Col { get; set; }
		public int Row { get; set; }
		public int Behavior { get; set; }
		public int PositionX { get; set; }
		public int PositionY { get; set; }

		public NPC(string name, List<List<string>> dialogs, string file, int col, int row, int behavior)
		{
			Name = name;
			Dialogs = dialogs;
			File = file;
			Col = col;
			Row = row;
			Behavior = behavior;
		}
	}
}
