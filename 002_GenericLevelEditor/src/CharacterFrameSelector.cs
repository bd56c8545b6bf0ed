using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace GenericLevelEditor {
    /// <summary>
    /// A control that let's you select a frame of a character
    /// </summary>
	public class CharacterFrameSelector : Panel {
        private Point selectionStart; // Where does the user start selecting
        private Point selectionEnd; // Where does the user end selecting
        private bool mouseDown; // Is mouse pressed?

        protected int framesX; // How many frames does the image have
        protected int framesY;

        private Brush selectionBrush; // Brush that highlights the selected area
        private Character character; // Character we are viewing
        private Image characterTexture; // The actual texture

        protected MainWindow _parent; // Reference to our parent

        #region Properties
        /// <summary>
        /// If we have selected a single tile or multiple tiles
        /// </summary>
        public bool MultipleSelected {
            get { return _multipleSelected; }
            set { _multipleSelected = value; }
        }
        private bool _multipleSelected;

        /// <summary>
        /// The currently selected rectangle
        /// </summary>
        public Rectangle SelectionRect {
            get { return _selectionRect; }
            set { _selectionRect = value; }
        }
        private Rectangle _selectionRect;

        public int FrameWidth {
            get { return _frameWidth; }
            set { _frameWidth = value; }
        }
        private int _frameWidth;

        public int FrameHeight {
            get { return _frameHeight; }
            set { _frameHeight = value; }
        }
        private int _frameHeight;

        public float Zoom {
            get { return _zoom; }
            set { _zoom = value; }
        }
        private float _zoom;

        public bool ShowGrid {
            get { return _showGrid; }
            set { _showGrid = value; }
        }
        private bool _showGrid;

        /// <summary>
        /// The current active character
        /// </summary>
        public Character Character {
            get { return character; }
            set { 
                character = value;
                // Setting a character recomputes the frame counts and scroll size right away.
                Reload();
            }
        }
        #endregion

        public CharacterFrameSelector() {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Initializes the Selector
        /// </summary>
        public void init(MainWindow parent) {
            _parent = parent;
            Zoom = 1f;
            ShowGrid = true;
            selectionBrush = new SolidBrush(Color.FromArgb(120, Color.Blue));

            // Frame size starts at 1 so the divisions in the mouse handlers have a nonzero divisor
            // before a character is set.
            FrameWidth = 1;
            FrameHeight = 1;
        }

        /// <summary>
        /// Reloads the image
        /// </summary>
        public void Reload() {
            if (character != null) {
                FrameWidth = character.FrameWidth;
                FrameHeight = character.FrameHeight;

                characterTexture = character.Image;
                // Integer division drops any partial frame at the right or bottom of the image. A
                // zero frame size throws here.
                framesX = characterTexture.Width / FrameWidth;
                framesY = characterTexture.Height / FrameHeight;

                // Scroll size covers only whole frames, matching the area the mouse handlers
                // accept.
                AutoScrollMinSize = new Size(framesX * FrameWidth, framesY * FrameHeight);

                Invalidate();
            }
        }

        /// <summary>
        /// Returns the frame at the specified index
        /// </summary>
        public Point getPointByIndex(int i) {
            // Row-major order. With framesX 4, index 5 is column 1, row 1. framesX must be
            // nonzero, so Reload must run first.
            int x = i % framesX;
            int y = i / framesX;

            return new Point(x, y);
        }

        /// <summary>
        /// Returns the index of the frame at the specified position
        /// </summary>
        public int getIndexByPoint(Point p) {
            // Inverse of getPointByIndex. Point (1,1) with framesX 4 gives 5.
            return (p.Y * framesX) + (p.X);
        }

        #region Mouse Handler Methods
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (character != null) {
                // AutoScrollPosition is zero or negative once scrolled, so adding its magnitude
                // turns the click into sheet content coordinates.
                int mouseX = e.X + Math.Abs(AutoScrollPosition.X);
                int mouseY = e.Y + Math.Abs(AutoScrollPosition.Y);

                int mouseTileX = mouseX / FrameWidth;
                int mouseTileY = mouseY / FrameHeight;
                // Clicks past the last whole frame are ignored, so the selection keeps its
                // previous value and a drag from there selects nothing.
                if (mouseTileX < framesX && mouseTileY < framesY) {
                    mouseDown = true;
                    selectionStart = new Point(mouseX, mouseY);
                    // With start equal to end, the snapping still spans one frame. A click at 40
                    // gives 32 to 64.
                    selectionEnd = selectionStart;
                    SelectionRect = new Rectangle();

                    updateSelection();
                    Invalidate();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (character != null && mouseDown) {
                updateSelection();

                mouseDown = false;
                // Start and end are cleared after the release. SelectionRect keeps the snapped
                // result.
                selectionStart = new Point(0, 0);
                selectionEnd = new Point(0, 0);

                Invalidate();

                int selX = SelectionRect.X / FrameWidth;
                int selY = SelectionRect.Y / FrameHeight;
                // A one-frame selection divides to exactly 1, so anything up to 1 in both
                // directions counts as a single frame.
                int selW = SelectionRect.Width / FrameWidth;
                int selH = SelectionRect.Height / FrameHeight;
                if (selW <= 1 && selH <= 1)
                    MultipleSelected = false;
                else
                    MultipleSelected = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (mouseDown) {
                int mouseX = e.X + Math.Abs(AutoScrollPosition.X);
                int mouseY = e.Y + Math.Abs(AutoScrollPosition.Y);

                // Moves outside the sheet keep the last valid end point, so the selection stops
                // growing at the sheet edge.
                if (mouseX >= 0 && mouseX < framesX * FrameWidth && mouseY >= 0 && mouseY < framesY * FrameHeight) {
                    selectionEnd = new Point(mouseX, mouseY);
                    updateSelection();
                    Invalidate();
                }
            }
        }

        private void updateSelection() {
            int tX, tR;
            if (selectionStart.X < selectionEnd.X) {
                tX = selectionStart.X;
                tR = selectionEnd.X;
            }
            else {
                tX = selectionEnd.X;
                tR = selectionStart.X;
            }

            int tY, tB;
            if (selectionStart.Y < selectionEnd.Y) {
                tY = selectionStart.Y;
                tB = selectionEnd.Y;
            }
            else {
                tY = selectionEnd.Y;
                tB = selectionStart.Y;
            }

            int gridX = FrameWidth;
            int gridY = FrameHeight;
            // Each edge snaps outward to a frame boundary. Left and top go back to the start of
            // their frame, right and bottom on to the end of theirs. With FrameWidth 32 and a drag
            // from 40 to 70: 40/32 = 1 gives 32, and 70/32 + 1 = 3 gives 96. That makes a 64 pixel,
            // two frame selection; a click on 64, a frame's first pixel, takes that frame alone.
            tX = tX / gridX * gridX;
            tY = tY / gridY * gridY;
            tR = (tR / gridX + 1) * gridX;
            tB = (tB / gridY + 1) * gridY;

            SelectionRect = new Rectangle(tX, tY, tR - tX, tB - tY);
        }

        /// <summary>
        /// Method executed while mouse is over this panel
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            // Takes focus as soon as the pointer enters.
            this.Focus();
        }
        #endregion

        #region Paint
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics gfx = e.Graphics;

            gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
            gfx.PixelOffsetMode = PixelOffsetMode.None;
            // Drawing happens in content coordinates from here on, the same space as
            // SelectionRect.
            gfx.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);

            if (_parent != null && character != null) {
                gfx.DrawImage(characterTexture, 0, 0, characterTexture.Width * Zoom, characterTexture.Height * Zoom);
                gfx.FillRectangle(selectionBrush, SelectionRect);
                using (Pen pen = new Pen(Color.Blue))
                    gfx.DrawRectangle(pen, SelectionRect);

                if (ShowGrid) {
                    Pen gridPen = new Pen(Color.Gray, 1f);
                    gridPen.DashPattern = new float[] { 2, 2 };
                    // Lines are drawn only at the left and top edge of each frame.
                    for (int x = 0; x < framesX; x++) {
                        gfx.DrawLine(gridPen, x * FrameWidth, 0, x * FrameWidth, framesY*FrameHeight);
                    }
                    for (int y = 0; y < framesY; y++) {
                        gfx.DrawLine(gridPen, 0, y * FrameHeight, framesX*FrameWidth, y*FrameHeight);
                    }
                    gridPen.Dispose();
                }
            }
        }
        #endregion
    }
}
