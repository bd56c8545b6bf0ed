namespace GenericLevelEditor
{
	/// <summary>
	/// A named custom property of the project's levels, with its value.
	/// </summary>
	public class LevelProperty
	{
		public string Name { get; set; }
		public string Value { get; set; }

		public LevelProperty(string name)
		{
			Name = name;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
