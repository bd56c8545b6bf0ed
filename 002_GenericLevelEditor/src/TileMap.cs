using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GenericLevelEditor {
    /// <summary>
    /// A control that shows the tiles of a tileset and lets you select one or a block of them
    /// </summary>
    public class TileMap : Panel {
        private Point selectionStart; // Where does the user start selecting
        private Point selectionEnd; // Where does the user end selecting
        private bool mouseDown; // Is mouse pressed?

        private Brush selectionBrush; // Brush that highlights the selected area
        private Tileset tileset; // Tileset we are viewing

        protected MainWindow _parent; // Reference to our parent

        #region Properties
        /// <summary>
        /// If we have selected a single tile or multiple tiles
        /// </summary>
        public bool MultipleSelected { get; set; }

        /// <summary>
        /// The currently selected rectangle, in pixels of the zoomed grid
        /// </summary>
        public Rectangle SelectionRect { get; set; }

        public float Zoom { get; set; }

        public bool ShowGrid { get; set; }

        /// <summary>
        /// The objects of the tileset: the same array as Tileset.Objects
        /// </summary>
        public GameObject[,] Objects { get; set; }

        /// <summary>
        /// The size of a tile on screen
        /// </summary>
        public int Tilesize {
            get { return tileset == null ? 0 : (int)(tileset.Tilesize * Zoom); }
        }

        /// <summary>
        /// The current tileset; setting it reloads the view, and another tileset drops the selection
        /// </summary>
        public Tileset Tileset {
            get { return tileset; }
            set {
                if (value != tileset) ClearSelection();
                tileset = value;
                Objects = tileset == null ? null : tileset.Objects;
                Reload();
            }
        }

        /// <summary>
        /// The object in the top left cell of the selection, null when nothing is selected
        /// </summary>
        public GameObject SelectedObject {
            get {
                if (Objects == null || SelectionRect.Width <= 0 || SelectionRect.Height <= 0) return null;
                Point p = getSelectedObjectPosition();
                return Objects[p.X, p.Y];
            }
        }

        /// <summary>
        /// The selected block of objects
        /// </summary>
        public GameObject[,] SelectedObjects {
            get {
                if (SelectedObject == null) return null;
                Point p = getSelectedObjectPosition();
                int w = Math.Min(SelectionRect.Width / Tilesize, Objects.GetLength(0) - p.X);
                int h = Math.Min(SelectionRect.Height / Tilesize, Objects.GetLength(1) - p.Y);
                GameObject[,] objects = new GameObject[w, h];
                for (int x = 0; x < w; x++)
                    for (int y = 0; y < h; y++)
                        objects[x, y] = Objects[p.X + x, p.Y + y];
                return objects;
            }
        }
        #endregion

        public TileMap() {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Initializes the tile map
        /// </summary>
        public void init(MainWindow parent) {
            _parent = parent;
            Zoom = 1f;
            ShowGrid = true;
            selectionBrush = new SolidBrush(Color.FromArgb(120, Color.Blue));
        }

        /// <summary>
        /// Recomputes the scroll size from the grid
        /// </summary>
        public void Reload() {
            if (tileset != null && Objects != null) {
                AutoScrollMinSize = new Size(Objects.GetLength(0) * Tilesize, Objects.GetLength(1) * Tilesize);
                Invalidate();
            }
        }

        public void ClearSelection() {
            SelectionRect = new Rectangle();
            MultipleSelected = false;
        }

        public Point getSelectedObjectPosition() {
            return new Point(SelectionRect.X / Tilesize, SelectionRect.Y / Tilesize);
        }

        public Point getObjectPosition(GameObject obj) {
            for (int x = 0; x < Objects.GetLength(0); x++)
                for (int y = 0; y < Objects.GetLength(1); y++)
                    if (Objects[x, y] == obj) return new Point(x, y);
            return new Point(-1, -1);
        }

        /// <summary>
        /// Returns the flat index of the cell, the inverse of Tileset.getPointByIndex
        /// </summary>
        public int getIndexByPoint(Point p) {
            return (p.Y * Objects.GetLength(0)) + p.X;
        }

        #region Mouse Handler Methods
        protected override void OnMouseDown(MouseEventArgs e) {
            if (tileset != null && e.Button == MouseButtons.Left) {
                int mouseX = e.X + Math.Abs(AutoScrollPosition.X);
                int mouseY = e.Y + Math.Abs(AutoScrollPosition.Y);

                // Clicks past the last tile are ignored, so the selection keeps its previous value.
                if (mouseX / Tilesize < Objects.GetLength(0) && mouseY / Tilesize < Objects.GetLength(1)) {
                    mouseDown = true;
                    selectionStart = new Point(mouseX, mouseY);
                    selectionEnd = selectionStart;
                    updateSelection();
                    Invalidate();
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            mouseDown = false;
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (mouseDown) {
                int mouseX = e.X + Math.Abs(AutoScrollPosition.X);
                int mouseY = e.Y + Math.Abs(AutoScrollPosition.Y);

                // Moves outside the tileset keep the last valid end point.
                if (mouseX >= 0 && mouseX < Objects.GetLength(0) * Tilesize && mouseY >= 0 && mouseY < Objects.GetLength(1) * Tilesize) {
                    selectionEnd = new Point(mouseX, mouseY);
                    updateSelection();
                    Invalidate();
                }
            }
        }

        private void updateSelection() {
            int tX = Math.Min(selectionStart.X, selectionEnd.X);
            int tR = Math.Max(selectionStart.X, selectionEnd.X);
            int tY = Math.Min(selectionStart.Y, selectionEnd.Y);
            int tB = Math.Max(selectionStart.Y, selectionEnd.Y);

            // Each edge snaps outward to a tile boundary, as in CharacterFrameSelector.
            int grid = Tilesize;
            tX = tX / grid * grid;
            tY = tY / grid * grid;
            tR = (tR / grid + 1) * grid;
            tB = (tB / grid + 1) * grid;

            SelectionRect = new Rectangle(tX, tY, tR - tX, tB - tY);
            MultipleSelected = SelectionRect.Width / grid > 1 || SelectionRect.Height / grid > 1;
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            this.Focus();
        }

        protected override void OnScroll(ScrollEventArgs se) {
            base.OnScroll(se);
            Invalidate();
        }
        #endregion

        #region Paint
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            if (_parent == null || tileset == null || Objects == null) return;
            Graphics gfx = e.Graphics;

            gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
            gfx.PixelOffsetMode = PixelOffsetMode.None;
            gfx.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);

            Image image = tileset.Image;
            int size = tileset.Tilesize;
            int offset = tileset.Offset;
            int columns = image.Width / size;
            for (int x = 0; x < Objects.GetLength(0); x++) {
                for (int y = 0; y < Objects.GetLength(1); y++) {
                    GameObject obj = Objects[x, y];
                    if (obj == null) continue;
                    // The same source arithmetic as the level: tiles counted row by row, with the
                    // offset between them.
                    int xtile = obj.Tile % columns;
                    int ytile = obj.Tile / columns;
                    gfx.DrawImage(image,
                        new Rectangle(x * Tilesize, y * Tilesize, Tilesize, Tilesize),
                        new Rectangle((xtile * size) + (xtile * offset), (ytile * size) + (ytile * offset), size, size), GraphicsUnit.Pixel);
                }
            }

            if (ShowGrid) {
                Pen gridPen = new Pen(Color.Gray, 1f);
                gridPen.DashPattern = new float[] { 2, 2 };
                int width = Objects.GetLength(0) * Tilesize;
                int height = Objects.GetLength(1) * Tilesize;
                for (int x = 0; x <= Objects.GetLength(0); x++) {
                    gfx.DrawLine(gridPen, x * Tilesize, 0, x * Tilesize, height);
                }
                for (int y = 0; y <= Objects.GetLength(1); y++) {
                    gfx.DrawLine(gridPen, 0, y * Tilesize, width, y * Tilesize);
                }
                gridPen.Dispose();
            }

            gfx.FillRectangle(selectionBrush, SelectionRect);
            using (Pen pen = new Pen(Color.Blue))
                gfx.DrawRectangle(pen, SelectionRect);
        }
        #endregion
    }
}
