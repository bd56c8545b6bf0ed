namespace GenericLevelEditor
{
	/// <summary>
	/// A named property of a sprite; placed sprites hold their own value.
	/// </summary>
	public class SpriteProperty
	{
		public string Name { get; set; }
		public string Value { get; set; }

		public SpriteProperty(string name)
		{
			Name = name;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
