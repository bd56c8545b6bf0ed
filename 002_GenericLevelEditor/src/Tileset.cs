using System.Drawing;

namespace GenericLevelEditor
{
	/// <summary>
	/// A tileset image cut into square tiles; Objects holds one GameObject per cell, row by row
	/// numbered as Project.Load and Save expect.
	/// </summary>
	public class Tileset
	{
		public int Index { get; set; }
		public string ImagePath { get; private set; }
		public string Name { get; set; }
		public int Tilesize { get; private set; }
		public int Offset { get; set; }
		public Image Image { get; private set; }
		public GameObject[,] Objects { get; private set; }

		public Tileset(int index, string imagePath, string name, int tilesize)
		{
			Index = index;
			ImagePath = imagePath;
			Name = name;
			Tilesize = tilesize;
			Image = ImageUtils.LoadImage(imagePath);

			int columns = Image.Width / tilesize;
			int rows = Image.Height / tilesize;
			Objects = new GameObject[columns, rows];
			for (int y = 0; y < rows; y++)
				for (int x = 0; x < columns; x++)
					Objects[x, y] = new GameObject(y * columns + x, 0, index);
		}

		public Point getPointByIndex(int i)
		{
			int columns = Objects.GetLength(0);
			return new Point(i % columns, i / columns);
		}

		public GameObject getObjectByIndex(int i)
		{
			Point p = getPointByIndex(i);
			return Objects[p.X, p.Y];
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
