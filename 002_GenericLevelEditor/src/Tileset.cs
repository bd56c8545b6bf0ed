using System.Drawing;

namespace GenericLevelEditor
{
	/// <summary>
	/// A tileset image cut into square tiles; Objects holds one GameObject per cell, row by row
	/// numbered as Project.Load and Save expect.
	/// </summary>
	public class Tileset
	{
		private string imagePath;
		private int tilesize;

		public int Index { get; set; }
		public string Name { get; set; }
		public int Offset { get; set; }
		public Image Image { get; private set; }
		public GameObject[,] Objects { get; private set; }

		/// <summary>
		/// Setting it loads the image; the grid is rebuilt when its size changes.
		/// </summary>
		public string ImagePath
		{
			get { return imagePath; }
			set { imagePath = value; Load(); }
		}

		/// <summary>
		/// Setting it rebuilds the grid when its size changes.
		/// </summary>
		public int Tilesize
		{
			get { return tilesize; }
			set { tilesize = value; Load(); }
		}

		public Tileset(int index, string imagePath, string name, int tilesize)
		{
			Index = index;
			Name = name;
			this.tilesize = tilesize;
			ImagePath = imagePath;
		}

		private void Load()
		{
			if (imagePath == null) return;
			Image = ImageUtils.LoadImage(imagePath);

			int columns = Image.Width / tilesize;
			int rows = Image.Height / tilesize;
			if (Objects != null && Objects.GetLength(0) == columns && Objects.GetLength(1) == rows) return;
			Objects = new GameObject[columns, rows];
			for (int y = 0; y < rows; y++)
				for (int x = 0; x < columns; x++)
					Objects[x, y] = new GameObject(y * columns + x, 0, Index);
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
