namespace GenericLevelEditor
{
	/// <summary>
	/// Frame data of one character animation, in frames of the character's image.
	/// </summary>
	public class Animation
	{
		public int frameCount = 1;
		public int startFrame;
		public int rowCount = 1;
		public int rowIndex;
		public int frameWidth;
		public int frameHeight;

		public Animation Clone()
		{
			return (Animation)MemberwiseClone();
		}
	}
}
