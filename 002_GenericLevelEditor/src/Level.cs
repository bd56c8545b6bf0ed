/*
 * Edits and renders one tile-based level inside a scrollable WinForms panel: four tile layers of
 * object grids, four background image layers, sprites, NPCs, a start point, a goal point and path
 * corners. The hosting window holds the shared editing state that this code reads on every event,
 * such as the selected layer, tool, zoom, mode flags and the tile or sprite chosen for the brush.
 * Mouse handlers turn pixel positions into cells and then paint, select a rectangle, drag or flood
 * fill, each ending in Invalidate so that OnPaint redraws from the lists. openLevel and saveLevel
 * read and write an XML form, or a smaller CSV form for CSV projects. init must run first, because
 * it creates the lists and sets the parent and project that most other methods use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;

namespace GenericLevelEditor
{
    /// <summary>
    /// The panel is both the level canvas and its data model: tile grids, sprites and NPCs live in
    /// its public lists, and its mouse and key handlers edit them directly. Construction alone only
    /// turns on double buffering, so init has to be called before the panel is painted or handles
    /// input. OnPaint returns early while _parent is still null, but the other handlers do not
    /// check for it.
    /// </summary>
    public class Level : Panel
    {
        /// <summary>
        /// Set only through reinit, and the tile-layer arrays are created with the same sizes, so
        /// bounds checks throughout the class compare cell indexes against these two values.
        /// </summary>
        public int sizeX;                               //The number of tiles along the x-Axis
        public int sizeY;                               //The number of tiles along the y-Axis

        /// <summary>
        /// These are scratch fields. OnPaint overwrites them for every tile it draws, so they only
        /// hold the tileset of the last drawn object and carry nothing from one paint to the next.
        /// </summary>
        private Image tilesetImage;                     //The current tileset image
        private int tilesetTilesize;                    //The current tileset tilesize

        /// <summary>
        /// These are tile coordinates, not pixels. OnMouseMove stores the cell under the pointer,
        /// and OnPaint draws the brush preview at mouseX times Tilesize.
        /// </summary>
        public int mouseX;                              //The x-position of the mouse for the brush-cursor
        public int mouseY;                              //The y-position of the mouse for the brush-cursor

        /// <summary>
        /// Rebuilt in init with one entry per project level property. Each entry starts with only a
        /// name, and openLevel then fills its Value from an XML element that has the same name.
        /// </summary>
        private List<LevelProperty> properties;		    //The custom properties of this level defined in the project settings

        /// <summary>
        /// After init the list holds eight entries. Indexes 0 to 3 are tile grids of sizeX by sizeY
        /// and indexes 4 to 7 are background layers; the code reads their image, offset and
        /// scrolling settings and never their object grids.
        /// </summary>
        public List<Layer> layers;		                //The tile layers of this level
        public List<GameSprite> sprites;                //List of all sprites that belong to this level
        public List<NPC> NPCs;                          //List of all NPCs that belong to this level

        /// <summary>
        /// Set in OnMouseDown and cleared in OnMouseUp. OnMouseMove drags, selects or paints only
        /// while it is true, and the error paths in mouseAction clear it early so that a failed
        /// placement is not retried on every following cell.
        /// </summary>
        private bool mouseDown = false;                 //Is the left mousebutton pressed?
        /// <summary>
        /// Stored in tile coordinates. reinit resets it to Point.Empty, which is cell (0,0), so a
        /// level without a path element still saves a start at the top-left cell.
        /// </summary>
        private Point startEntryPoint;                  //The start entry point of the player
        private Point goalPoint;                        //The end point of the level (used for minigame puzzle progress)
        
        /// <summary>
        /// Each entry is a cell on the currently selected layer whose object normally has Selected
        /// set. clearSelection, moveObjects and the Delete key all walk this list.
        /// </summary>
        public List<Point> selectedObjectsCoords;       //The list of x/y-coordinates of the currently selected tiles
        public List<GameSprite> selectedSprites;        //The list of currently selected sprites

        /// <summary>
        /// Both points are in level pixels with the scroll offset already added. updateSelection
        /// snaps them to whole cells.
        /// </summary>
        public Point selectionStart;                    //The point of the mouse pointer with which the rectangular selection was started
        public Point selectionEnd;                      //The point of the mouse pointer where the rectangular selection was finished

        /// <summary>
        /// Holds the cell that the current drag last moved the selection to. OnMouseMove advances
        /// it by each applied delta, so the next step is measured from there.
        /// </summary>
        private Point dragStart;                        //The drag start X/Y coordinates of the selected object
        private bool objectDragging;                    //Is the selected object currently dragged?

        /// <summary>
        /// Remembered from OnMouseDown so that a stroke continued through OnMouseMove keeps adding
        /// with the left button and removing with the right, as the press started it.
        /// </summary>
        private MouseButtons mouseButton;               //Which mousebutton was pressed currently?
        private Pen gridPen;                            //The pen that is used for the tile-grid
        private Brush selectionBrush;                   //The brush that is used to draw the drag-selection rectangle
        private ImageAttributes selectionImageAttributes;//The attributes that specify the color matrix to darken the images
        /// <summary>
        /// Taken from parent.Project in reinit. The tilesets, sprite templates, level property
        /// names and background path roots all come from it.
        /// </summary>
        private Project project;                        //The current project pointer
        private MainWindow _parent;                     //The parent form reference
        /// <summary>
        /// Tile cells appended in click order while the parent is in path-corner mode; OnPaint
        /// labels each with its index. Neither openLevel nor saveLevel reads or writes this list.
        /// </summary>
        public List<Point> pathCorners;                 //The list of NPC path corners

        /// <summary>
        /// Indexed by tile layer number in OnPaint. The alpha of 150 lets the tile show through the
        /// tint.
        /// </summary>
        public Color[] layerColors = new Color[] { //The colors of the four tilelayers
            Color.FromArgb(150, 255, 50, 50),   //Red Background Layer
            Color.FromArgb(150, 50, 255, 50),   //Green Obstacles Layer
            Color.FromArgb(150, 50, 50, 255),   //Blue Destroyable/Passthru Layer
            Color.FromArgb(150, 255, 255, 50)   //Yellow Action Layer
        };

        /// <summary>
        /// Set by the caller. openLevelCSV picks a tileset from the prefix of this property, not
        /// from its argument, so it must hold a name before a CSV level is opened.
        /// </summary>
        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        private Image firstTileBackgroundImage;
        /// <summary>
        /// The on-screen tile size in pixels: the project tile size scaled by the parent's zoom and
        /// truncated. With a tile size of 32, zoom 1.5 gives 48 and zoom 0.3 gives 9 (9.6
        /// truncated). Every pixel-to-cell conversion divides by this value, so it has to stay
        /// above zero.
        /// </summary>
        private int Tilesize
        {
            get
            {
                return (int)((project.Tilesize) * _parent.Zoom);
            }
        }

        public List<LevelProperty> Properties
        {
            get { return properties; }
        }

        private string backgroundMusic;
        public string BackgroundMusic
        {
            get { return backgroundMusic; }
            set { backgroundMusic = value; }
        }

        private Rectangle selectionRect;
        public Rectangle SelectionRect
        {
            get { return selectionRect; }
            set { selectionRect = value; }
        }

        private bool showLayerColor;
        public bool ShowLayerColor
        {
            get { return showLayerColor; }
            set { showLayerColor = value; }
        }

        /// <summary>
        /// Double buffering keeps the full repaint, which runs on every cell change of the mouse
        /// and on every scroll, from flickering.
        /// </summary>
        public Level()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Builds a fresh empty level: eight layers, empty sprite and NPC lists and the drawing
        /// tools, then reinit for size and selection state, and finally one property slot per
        /// project level property. openLevel and openLevelCSV call it again, so loading replaces
        /// every layer, sprite and NPC instead of merging with them.
        /// </summary>
        public void init(int sizeX, int sizeY, MainWindow parent)
        {        
            layers = new List<Layer>();
            //init 4 tile layers as default
            layers.Add(new Layer(sizeX, sizeY));
            layers.Add(new Layer(sizeX, sizeY));
            layers.Add(new Layer(sizeX, sizeY));
            layers.Add(new Layer(sizeX, sizeY));
            // The four background layers are created with the parameterless constructor. Only
            // their background settings are used, never a tile grid.
            layers.Add(new Layer());
            layers.Add(new Layer());
            layers.Add(new Layer());
            layers.Add(new Layer());

            sprites = new List<GameSprite>();
            NPCs = new List<NPC>();
            gridPen = new Pen(Color.Gray, 1);
            // The dash pattern 2,2 draws the grid as alternating two-pixel dashes and gaps.
            gridPen.DashPattern = new float[] { 2, 2 };
            selectionBrush = new SolidBrush(Color.FromArgb(120, Color.Blue));
            //The color matrix iscused to draw a selection or brush tile image semi-transparent
            System.Drawing.Imaging.ColorMatrix colMatrix = new System.Drawing.Imaging.ColorMatrix();
            // Matrix33 scales the alpha channel of each pixel, so 0.5 draws a fully opaque tile
            // preview at half opacity. The other diagonal entries keep their identity value of 1,
            // so colours stay unchanged.
            colMatrix.Matrix33 = 0.5f;
            selectionImageAttributes = new System.Drawing.Imaging.ImageAttributes();
            selectionImageAttributes.SetColorMatrix(colMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
            //reinit all values, for an already existing level
            reinit(sizeX, sizeY, parent);
            //the level keeps its own value of each level property of the project
            properties = new List<LevelProperty>();
            foreach (LevelProperty prop in project.LevelProperties)
                properties.Add(new LevelProperty(prop.Name));
        }

        /// <summary>
        /// Resets size, parent references and per-level state. It replaces layers 0 to 3 with empty
        /// grids but leaves the background layers 4 to 7, the sprites and the NPCs as they are,
        /// which lets resize change the grid while keeping them. The selection lists, start point,
        /// goal point and path corners all start over.
        /// </summary>
        private void reinit(int sizeX, int sizeY, MainWindow parent)
        {
            this.sizeX = sizeX;
            this.sizeY = sizeY;
            this._parent = parent;
            this.project = parent.Project;
            layers[0] = new Layer(sizeX, sizeY);
            layers[1] = new Layer(sizeX, sizeY);
            layers[2] = new Layer(sizeX, sizeY);
            layers[3] = new Layer(sizeX, sizeY);
            selectedObjectsCoords = new List<Point>();
            selectedSprites = new List<GameSprite>();
            // The scroll area covers the whole level in zoomed pixels. For example, 20 by 15 tiles
            // at a Tilesize of 32 give 640 by 480.
            this.AutoScrollMinSize = new Size(sizeX * Tilesize, sizeY * Tilesize);
            startEntryPoint = Point.Empty;
            goalPoint = Point.Empty;
            pathCorners = new List<Point>();
        }

        /// <summary>
        /// Stores obj itself, not a copy, in the selected layer. A caller that passes a shared
        /// template clones it first, as mouseAction does, so that cells never share one object.
        /// </summary>
        public void addObject(GameObject obj, int xpos, int ypos)
        {
            layers[(_parent.selectedLayer)].objects[xpos, ypos] = obj;
        }
        
        /// <summary>
        /// Stamps a rectangular block with its top-left corner at (xpos, ypos), cloning each source
        /// cell. For example, a 2 by 3 block placed at (5,4) fills cells x 5 to 6 and y 4 to 6 on
        /// the selected layer.
        /// </summary>
        public void addObjects(GameObject[,] objects, int xpos, int ypos) {
            for (int x = 0; x < objects.GetLength(0); x++) {
                for (int y = 0; y < objects.GetLength(1); y++) {
                    layers[(_parent.selectedLayer)].objects[xpos + x, ypos + y] = objects[x, y].Clone();
                }
            }
        }

        /// <summary>
        /// Clears one cell on the selected layer only; other layers at the same position keep their
        /// objects.
        /// </summary>
        public void removeObject(int xpos, int ypos)
        {
            layers[_parent.selectedLayer].objects[xpos, ypos] = null;
        }

        public void addSprite(GameSprite sprite)
        {
            sprites.Add(sprite);
        }

        /// <summary>
        /// Removes only the first sprite whose stored tile position matches. The break leaves the
        /// loop right after Remove, so the enumeration never continues over the changed list.
        /// </summary>
        public void removeSprite(int xpos, int ypos)
        {
            foreach (GameSprite spr in sprites)
            {
                if (spr.PositionX == xpos && spr.PositionY == ypos)
                {
                    sprites.Remove(spr);
                    break;
                }
            }
        }

        /// <summary>
        /// Moves one cell's object to (dx, dy) as a selected clone and empties the source cell.
        /// Only the destination is checked against the level bounds, the source has to hold an
        /// object, and anything at the destination is overwritten.
        /// </summary>
        public void moveObject(int sx, int sy, int dx, int dy)
        {
            if (dx < 0 || dx >= sizeX || dy < 0 || dy >= sizeY) return; //out of bounds
            GameObject selObj = layers[_parent.selectedLayer].objects[sx, sy].Clone();
            selObj.Selected = true;
            layers[_parent.selectedLayer].objects[dx, dy] = selObj;
            layers[_parent.selectedLayer].objects[sx, sy] = null;
        }

        /// <summary>
        /// Drags a selection by (deltaX, deltaY) cells in two passes. The first pass lifts every
        /// selected object out as a selected clone, and the second writes them all back at either
        /// the shifted cells or the original ones. Lifting first lets objects in the selection move
        /// onto each other's old cells without being erased. For example, cells (2,3) and (3,3)
        /// moved by (1,0) end at (3,3) and (4,3). objectsCoords is updated in place, so the
        /// caller's selection list follows the move.
        /// </summary>
        public void moveObjects(List<Point> objectsCoords, int deltaX, int deltaY) {
            List<GameObject> selObjs = new List<GameObject>();
            //Step 1: Identify all objects in the original positions and reset them to null afterwards
            foreach(Point p in objectsCoords) {                
                GameObject selObj = layers[_parent.selectedLayer].objects[p.X, p.Y];
                if(selObj != null) {
                    GameObject clone = selObj.Clone();
                    clone.Selected = true;
                    selObjs.Add(clone);
                    layers[_parent.selectedLayer].objects[p.X, p.Y] = null;
                }
            }
            //Step 2: Put all identified objects in their new position 
            //and update the selected coordinates accordingly
            // The selection moves as one: if any object would leave the level, all stay.
            bool inside = objectsCoords.TrueForAll(p => p.X + deltaX >= 0 && p.X + deltaX < sizeX && p.Y + deltaY >= 0 && p.Y + deltaY < sizeY);
            for (int i = 0; i < objectsCoords.Count; i++) {
                Point p = objectsCoords[i];
                if (i < selObjs.Count) {
                    GameObject selObj = selObjs[i];
                    int nx = p.X + deltaX;
                    int ny = p.Y + deltaY;
                    //only move the objects when they all stay within the level boundaries
                    if (inside) {
                        layers[_parent.selectedLayer].objects[nx, ny] = selObj;
                        objectsCoords[i] = new Point(nx, ny);
                    } else {
                        // A move that would leave the level puts every object back in its old
                        // cell, so none lands on another. A move onto an unselected tile
                        // overwrites that tile.
                        layers[_parent.selectedLayer].objects[p.X, p.Y] = selObj;
                        objectsCoords[i] = new Point(p.X, p.Y);
                    }
                }
            }
            
        }

        /// <summary>
        /// Returns true when the cell on the selected layer already holds the same tile number from
        /// the same tileset. An empty cell never matches. mouseAction uses a match to skip placing
        /// the same tile again while the brush passes over it.
        /// </summary>
        public bool isSelectedObject(GameObject obj, int xpos, int ypos)
        {
            GameObject selObj = layers[_parent.selectedLayer].objects[xpos, ypos];
            if (selObj != null) return selObj.Tile == obj.Tile && selObj.TilesetIndex == obj.TilesetIndex;
            return false;
        }

        /// <summary>
        /// Moves one cell's object, as a clone, to the same position on targetLayer and leaves the
        /// cell on the current layer empty.
        /// </summary>
        public void remapObject(int x, int y, int targetLayer)
        {
            // An empty cell on the current layer is skipped. Any object already in the target
            // layer at the same position is replaced.
            if (layers[_parent.selectedLayer].objects[x, y] == null) return;
            GameObject selObj = layers[_parent.selectedLayer].objects[x, y].Clone();
            layers[_parent.selectedLayer].objects[x, y] = null;
            layers[targetLayer].objects[x, y] = selObj;
        }

        /// <summary>
        /// Looks up a project sprite template by exact name and returns a clone, so a placed sprite
        /// gets its own position and properties. The first match wins, and an unknown name returns
        /// null.
        /// </summary>
        public GameSprite getSpriteFromName(String name)
        {
            foreach (GameSprite sprite in project.Sprites)
            {
                if (sprite.Name == name) return sprite.Clone();
            }
            return null;
        }

        /// <summary>
        /// Loads an XML level in a fixed order. Sizes and music are read before init, because init
        /// discards the old level, and everything after that fills the fresh layers and lists.
        /// Sections are found with GetElementsByTagName across the whole document, wherever they
        /// sit. A parse or lookup failure inside the try shows a message box, and whatever was
        /// loaded before it stays in place. Loading the file itself happens outside the try, so
        /// malformed XML throws to the caller. CSV projects go to openLevelCSV instead.
        /// </summary>
        public void openLevel(String fileName)
        {
            if (project.IsCSVProject) {
                openLevelCSV(fileName);
            } else {
                XmlDocument doc = new XmlDocument();
                // With no resolver, the load does not fetch external entities or DTDs that the
                // file refers to.
                doc.XmlResolver = null;
                // FileShare.ReadWrite lets the read succeed even when another process has the file
                // open for writing.
                using (FileStream fs = new
                   FileStream(fileName, FileMode.Open,
                      FileAccess.Read, FileShare.ReadWrite)) {
                    doc.Load(fs);
                }

                try
                {
                    int levelSizeX = Int32.Parse(doc.GetElementsByTagName("size_x")[0].InnerText);
                    int levelSizeY = Int32.Parse(doc.GetElementsByTagName("size_y")[0].InnerText);
                    if (doc.GetElementsByTagName("music").Count > 0)
                    {
                        // BackgroundMusic is set before init, and init does not touch it, so the
                        // value survives the reset.
                        this.BackgroundMusic = doc.GetElementsByTagName("music")[0].InnerText;
                    }
                    // init is passed the current _parent, so the Level must already have been
                    // initialised once; project was already read above to choose between XML and
                    // CSV. This call clears all layers, sprites, NPCs, the selection and the
                    // points.
                    init(levelSizeX, levelSizeY, _parent);

                    //LEVEL PROPERTIES
                    foreach (LevelProperty prop in properties)
                    {                    
                        // Each property is looked up with its own name as the tag. The first
                        // element found anywhere in the document wins, and a missing element
                        // leaves Value as the constructor set it.
                        XmlNodeList propertyNodeList = doc.GetElementsByTagName(prop.Name);
                        if(propertyNodeList.Count > 0) prop.Value = propertyNodeList[0].InnerText;
                    }

                    //BACKGROUND COLOR
                    XmlNodeList colorNodeList = doc.GetElementsByTagName("bgcolor");
                    if (colorNodeList.Count > 0)
                    {
                        XmlAttributeCollection attr = colorNodeList[0].Attributes;
                        // Only r, g and b are read, so the loaded back colour is always fully
                        // opaque. A missing attribute throws into the catch below.
                        this.BackColor = Color.FromArgb(Int32.Parse(attr["r"].InnerText), Int32.Parse(attr["g"].InnerText), Int32.Parse(attr["b"].InnerText));
                    }

                    //BACKGROUND SCROLLING
                    XmlNodeList backgroundNodeList = doc.GetElementsByTagName("background");
                    // The i-th background element fills layer i + 4, so document order decides
                    // which background layer it sets. saveLevel writes four of these elements, one
                    // for each of layers 4 to 7, including empty ones. An element with no children
                    // is skipped and leaves that layer without an image.
                    for (int i = 0; i < backgroundNodeList.Count; i++)
                    {
                        if (!backgroundNodeList[i].HasChildNodes) continue;
                        // Children are read by position, not by tag name: image, offset x, offset
                        // y, repeat x, repeat y, scrolling, auto scroll and then speed, which is
                        // the order saveLevel writes them in.
                        XmlNodeList nodeList = backgroundNodeList[i].ChildNodes;
                        // The full path joins project root, background folder and stored name by
                        // plain string concatenation. BackgroundName keeps only the bare name,
                        // which is what saveLevel writes back.
                        layers[i + 4].BackgroundImagePath = project.PathRoot + project.PathBackgroundGFX + nodeList[0].InnerText;
                        layers[i + 4].BackgroundName = nodeList[0].InnerText;
                        layers[i + 4].OffsetX = Int32.Parse(nodeList[1].InnerText);
                        layers[i + 4].OffsetY = Int32.Parse(nodeList[2].InnerText);
                        layers[i + 4].RepeatX = Boolean.Parse(nodeList[3].InnerText);
                        layers[i + 4].RepeatY = Boolean.Parse(nodeList[4].InnerText);
                        layers[i + 4].Scrolling = Boolean.Parse(nodeList[5].InnerText);
                        layers[i + 4].AutoScroll = Boolean.Parse(nodeList[6].InnerText);
                        // The speed is parsed with the de-DE culture, whose decimal separator is a
                        // comma, matching how saveLevel writes it. A missing or unparsable speed
                        // is ignored, and the layer keeps the value it already had.
                        try {
                            layers[i + 4].ScrollingSpeed = float.Parse(nodeList[7].InnerText, new System.Globalization.CultureInfo("de-DE"));
                        } catch(Exception) { }
                    }

                    //TILE LAYERS
                    XmlNodeList layerNodeList = doc.GetElementsByTagName("layer");
                    // Four layer elements are read and mapped in document order to tile layers 0
                    // to 3.
                    for (int i = 0; i < 4; i++)
                    {
                        XmlNode node = layerNodeList[i];
                        XmlNodeList childNodes = node.ChildNodes;
                        foreach (XmlNode child in childNodes)
                        {
                            // An obj element is a plain tile: t is the tile number, o is the value
                            // saveLevel writes from OnTouch, x and y give the cell, and the
                            // optional ts is the tileset index, which defaults to 0 when absent.
                            // updateObjectProperties later replaces OnTouch with the tileset's
                            // default.
                            if (child.Name == "obj")
                            {
                                XmlAttributeCollection attr = child.Attributes;
                                int type = Int32.Parse(attr["t"].Value);
                                int olayer = Int32.Parse(attr["o"].Value);
                                int xpos = Int32.Parse(attr["x"].Value);
                                int ypos = Int32.Parse(attr["y"].Value);
                                int tilesetIdx = 0;
                                if (attr["ts"] != null) tilesetIdx = Int32.Parse(attr["ts"].Value);
                                layers[i].objects[xpos, ypos] = new GameObject(type, olayer, tilesetIdx);
                            } else if (child.Name == "aobj")
                            {
                                XmlAttributeCollection attr = child.Attributes;
                                XmlNode tilesNode = child.ChildNodes[0];
                                String[] tilesString = tilesNode.InnerText.Split(';');
                                int[] tilesInt = new int[tilesString.Length];
                                for (int j = 0; j < tilesString.Length; j++) tilesInt[j] = Int32.Parse(tilesString[j]);
                                XmlNode touchNode = child.ChildNodes[1];
                                String[] touchString = touchNode.InnerText.Split(';');
                                int[] touchInt = new int[touchString.Length];
                                for (int j = 0; j < touchString.Length; j++) touchInt[j] = Int32.Parse(touchString[j]);
                                int xpos = Int32.Parse(attr["x"].Value);
                                int ypos = Int32.Parse(attr["y"].Value);
                                int index = Int32.Parse(attr["t"].Value);
                                int tilesetIdx = 0;
                                if (attr["ts"] != null) tilesetIdx = Int32.Parse(attr["ts"].Value);
                                // These values hold only until updateObjectProperties runs. It
                                // replaces every action object with a clone of the tileset
                                // definition that has the same index, so only the cell, index and
                                // tileset survive from the file.
                                layers[i].objects[xpos, ypos] = new ActionObject(tilesInt, touchInt, tilesetIdx) { Index = index };
                            }
                        }
                    }

                    //SPRITES
                    XmlNodeList spriteNodeList = doc.GetElementsByTagName("sprite");
                    // Each sprite is rebuilt from the project template named in t, placed at its x
                    // and y cell, and given one property for each child element, named by that
                    // child's tag.
                    foreach(XmlNode child in spriteNodeList)
                    {
                        XmlAttributeCollection attr = child.Attributes;
                        int xpos = Int32.Parse(attr["x"].Value);
                        int ypos = Int32.Parse(attr["y"].Value);
                        String sName = attr["t"].Value;
                        // An unknown sprite name gives null here, and the next line then throws
                        // into the catch below, which ends the load at this point.
                        GameSprite sprite = getSpriteFromName(sName);
                        sprite.PositionX = xpos;
                        sprite.PositionY = ypos;
                        XmlNodeList properties = child.ChildNodes;
                        foreach(XmlNode propNode in properties)
                        {
                            sprite.SetProperty(propNode.Name, propNode.InnerText);                        
                        }
                        sprites.Add(sprite);
                    }
                    //NPCS
                    XmlNodeList npcsNodeList = doc.GetElementsByTagName("npc");
                    // Each npc element holds dialog children, and each dialog holds message
                    // children. Only the message texts are kept, in document order, which gives
                    // one list of messages per dialog.
                    foreach (XmlNode child in npcsNodeList) {
                        XmlAttributeCollection attr = child.Attributes;
                        int xpos = Int32.Parse(attr["x"].Value);
                        int ypos = Int32.Parse(attr["y"].Value);
                        int behavior = Int32.Parse(attr["behavior"].Value);
                        int row = Int32.Parse(attr["row"].Value);
                        int col = Int32.Parse(attr["col"].Value);
                        String name = attr["name"].Value;
                        String file = attr["file"].Value;
                        XmlNodeList dialogs = child.ChildNodes;
                        List<List<String>> dialogsList = new List<List<String>>();
                        foreach (XmlNode dialog in dialogs) {
                            List<String> dialogMessages = new List<String>();
                            XmlNodeList messagesList = dialog.ChildNodes;
                            foreach(XmlNode message in messagesList) {
                                dialogMessages.Add(message.InnerText);
                            }
                            dialogsList.Add(dialogMessages);
                        }
                        // The constructor takes col before row, the reverse of the order in which
                        // the attributes are read above.
                        NPC npc = new NPC(name, dialogsList, file, col, row, behavior);
                        npc.PositionX = xpos;
                        npc.PositionY = ypos;
                        NPCs.Add(npc);
                    }

                    //PATH LIST                
                    XmlNodeList pathList = doc.GetElementsByTagName("path");
                    // Only the first path element is used, and only its position, which becomes
                    // the start entry point. pathCorners is not filled from the file.
                    if(pathList.Count > 0)
                    {
                        XmlAttributeCollection attr = pathList[0].Attributes;
                        int xpos = Int32.Parse(attr["xpos"].Value);
                        int ypos = Int32.Parse(attr["ypos"].Value);
                        startEntryPoint = new Point(xpos, ypos);
                    }

                    //GOAL POINT
                    XmlNodeList goalNodeList = doc.GetElementsByTagName("goal");
                    // As with the start point, only the first goal element is read, and a level
                    // without one keeps the (0,0) goal that reinit set.
                    if (goalNodeList.Count > 0) {
                        XmlAttributeCollection attr = goalNodeList[0].Attributes;
                        int xpos = Int32.Parse(attr["xpos"].Value);
                        int ypos = Int32.Parse(attr["ypos"].Value);
                        goalPoint = new Point(xpos, ypos);
                    }

                    // This call has to come after all four tile layers are filled, because it
                    // overwrites OnTouch on plain tiles and swaps each action object for its
                    // tileset definition.
                    updateObjectProperties();
                    Invalidate();
                }
                catch (Exception e)
                {
                    // The message includes the stack trace. Fields set before the failure keep
                    // their values, so a partly loaded level remains.
                    MessageBox.Show("Error loading level file: \n" + e.Message + "\n" + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Writes the XML form in an order that openLevel accepts: properties (music, sizes and
        /// level properties), bgcolor, four background elements for layers 4 to 7, four layer
        /// elements for tile layers 0 to 3, then sprites, NPCs, path and goal. The document is
        /// built fully in memory, and the file is opened only for the final Save. CSV projects go
        /// to saveLevelCSV instead.
        /// </summary>
        public void saveLevel(String fileName)
        {
            if (project.IsCSVProject) {
                saveLevelCSV(fileName);
            } else {
                XmlDocument doc = new XmlDocument();
                XmlElement levelNode = doc.CreateElement("level");
                doc.AppendChild(levelNode);

                XmlElement propNode = doc.CreateElement("properties");
                XmlElement sizeXProp = doc.CreateElement("size_x");
                XmlElement sizeYProp = doc.CreateElement("size_y");
                sizeXProp.InnerText = sizeX.ToString();
                sizeYProp.InnerText = sizeY.ToString();
                // Music is written only when it is non-empty. openLevel sets it only when the
                // element exists, so a level saved without music leaves BackgroundMusic unchanged
                // when it is opened.
                if (BackgroundMusic != null && BackgroundMusic.Length > 0)
                {
                    XmlElement music = doc.CreateElement("music");
                    music.InnerText = BackgroundMusic;
                    propNode.AppendChild(music);
                }
                propNode.AppendChild(sizeXProp);
                propNode.AppendChild(sizeYProp);

                //LEVEL PROPERTIES 
                foreach (LevelProperty prop in properties)
                {
                    // Each level property becomes an element named after it, so a property name
                    // must be a valid XML element name or CreateElement throws. openLevel finds
                    // the value again through the same tag.
                    XmlElement property = doc.CreateElement(prop.Name);
                    property.InnerText = prop.Value;
                    propNode.AppendChild(property);
                }

                doc.DocumentElement.AppendChild(propNode);

                //BACKGROUND COLOR
                XmlElement color = doc.CreateElement("bgcolor");
                // Alpha is not written, which matches openLevel rebuilding the colour as opaque.
                color.SetAttribute("r", this.BackColor.R.ToString());
                color.SetAttribute("g", this.BackColor.G.ToString());
                color.SetAttribute("b", this.BackColor.B.ToString());
                doc.DocumentElement.AppendChild(color);

                //BACKGROUND SCROLLING
                for (int i = 4; i < 8; i++)
                {
                    Layer layer = layers[i];
                    XmlElement background = doc.CreateElement("background");
                    // A layer without an image is still written as an empty background element, so
                    // the i-th element read by openLevel still maps to layer i + 4. openLevel
                    // skips such empty elements.
                    if (layer.BackgroundImagePath != null)
                    {
                        XmlElement backgroundImage = doc.CreateElement("image");
                        backgroundImage.InnerText = layer.BackgroundName;
                        XmlElement offsetX = doc.CreateElement("offset_x");
                        XmlElement offsetY = doc.CreateElement("offset_y");
                        XmlElement repeatX = doc.CreateElement("repeat_x");
                        XmlElement repeatY = doc.CreateElement("repeat_y");
                        XmlElement scrolling = doc.CreateElement("scrolling");
                        XmlElement autoScroll = doc.CreateElement("autoscroll");
                        XmlElement scrollingSpeed = doc.CreateElement("scrolling_speed");
                        offsetX.InnerText = layer.OffsetX.ToString();
                        offsetY.InnerText = layer.OffsetY.ToString();
                        // bool.ToString gives True or False, which Boolean.Parse in openLevel
                        // accepts.
                        repeatX.InnerText = layer.RepeatX.ToString();
                        repeatY.InnerText = layer.RepeatY.ToString();
                        scrolling.InnerText = layer.Scrolling.ToString();
                        autoScroll.InnerText = layer.AutoScroll.ToString();
                        try {
                            // The de-DE culture writes the decimal separator as a comma, so 0.5
                            // becomes 0,5, matching the culture openLevel parses with. If
                            // formatting fails, the element is still appended with no text, and
                            // openLevel then ignores it.
                            scrollingSpeed.InnerText = layer.ScrollingSpeed.ToString(new System.Globalization.CultureInfo("de-DE"));
                        } catch (Exception) { }

                        background.AppendChild(backgroundImage);
                        background.AppendChild(offsetX);
                        background.AppendChild(offsetY);
                        background.AppendChild(repeatX);
                        background.AppendChild(repeatY);
                        background.AppendChild(scrolling);
                        background.AppendChild(autoScroll);
                        background.AppendChild(scrollingSpeed);
                    }

                    doc.DocumentElement.AppendChild(background);
                }

                // Cells are written column by column, with x outer and y inner, and only non-empty
                // cells appear. openLevel places each cell by its x and y attributes, so the order
                // does not matter on load.
                for (int i = 0; i < 4; i++)
                {
                    Layer layer = layers[i];
                    XmlElement layerNode = doc.CreateElement("layer");
                    for (int x = 0; x < layer.objects.GetLength(0); x++)
                    {
                        for (int y = 0; y < layer.objects.GetLength(1); y++)
                        {
                            GameObject obj = layer.objects[x, y];
                            if (obj != null)
                            {
                                // ActionObject is tested first because it is also a GameObject; it
                                // stores its index in the tileset in t instead of a tile number.
                                if (obj is ActionObject)
                                {
                                    XmlElement objNode = doc.CreateElement("aobj");
                                    objNode.SetAttribute("x", x.ToString());
                                    objNode.SetAttribute("y", y.ToString());
                                    objNode.SetAttribute("t", ((ActionObject)obj).Index.ToString());
                                    objNode.SetAttribute("ts", obj.TilesetIndex.ToString());												
                                    XmlNode tilesNode = doc.CreateElement("tiles");
                                    XmlNode touchNode = doc.CreateElement("ontouch");
                                    tilesNode.InnerText = ((ActionObject)obj).GetTilesString();
                                    touchNode.InnerText = ((ActionObject)obj).GetTouchEventsString();
                                    objNode.AppendChild(tilesNode);
                                    objNode.AppendChild(touchNode);
                                    layerNode.AppendChild(objNode);
                                }
                                else
                                {
                                    XmlElement objNode = doc.CreateElement("obj");
                                    objNode.SetAttribute("x", x.ToString());
                                    objNode.SetAttribute("y", y.ToString());
                                    objNode.SetAttribute("t", obj.Tile.ToString());
                                    objNode.SetAttribute("o", obj.OnTouch.ToString());
                                    objNode.SetAttribute("ts", obj.TilesetIndex.ToString());
                                    layerNode.AppendChild(objNode);
                                }
                            }
                        }
                    }
                    doc.DocumentElement.AppendChild(layerNode);
                }

                //SPRITES
                int coinCount = 0;
                foreach (GameSprite sprite in sprites)
                {
                    XmlElement spriteNode = doc.CreateElement("sprite");
                    spriteNode.SetAttribute("t", sprite.Name);
                    spriteNode.SetAttribute("x", sprite.PositionX.ToString());
                    spriteNode.SetAttribute("y", sprite.PositionY.ToString());
                    if (sprite.Name == "ScantCoin") spriteNode.SetAttribute("idx", (coinCount++) + "");
                    foreach (SpriteProperty prop in sprite.Properties)
                    {
                        XmlElement propertyNode = doc.CreateElement(prop.Name);
                        // Null or empty property values are left out entirely, so openLevel makes
                        // no SetProperty call for them and the template's value stays.
                        if (prop.Value != null && prop.Value != "")
                        {
                            propertyNode.InnerText = prop.Value;
                            spriteNode.AppendChild(propertyNode);
                        }
                    }
                    doc.DocumentElement.AppendChild(spriteNode);
                }
                //NPCS            
                foreach (NPC npc in NPCs) {
                    // The attribute names written here match the ones openLevel reads for NPCs.
                    // Each dialog becomes a dialog element holding one message element per line.
                    XmlElement npcNode = doc.CreateElement("npc");
                    npcNode.SetAttribute("name", npc.Name);
                    npcNode.SetAttribute("x", npc.PositionX.ToString());
                    npcNode.SetAttribute("y", npc.PositionY.ToString());
                    npcNode.SetAttribute("behavior", npc.Behavior.ToString());
                    npcNode.SetAttribute("col", npc.Col.ToString());
                    npcNode.SetAttribute("row", npc.Row.ToString());
                    npcNode.SetAttribute("file", npc.File);
                    foreach (List<String> dialog in npc.Dialogs) {
                        XmlElement dialogNode = doc.CreateElement("dialog");
                        foreach(String message in dialog) {
                            XmlElement messageNode = doc.CreateElement("message");
                            messageNode.InnerText = message;
                            dialogNode.AppendChild(messageNode);
                        }
                        npcNode.AppendChild(dialogNode);
                    }
                    doc.DocumentElement.AppendChild(npcNode);
                }

                //START POINT                
                XmlElement pathNode = doc.CreateElement("path");
                pathNode.SetAttribute("xpos", "" + startEntryPoint.X);
                pathNode.SetAttribute("ypos", "" + startEntryPoint.Y);
                doc.DocumentElement.AppendChild(pathNode);

                //GOAL POINT
                XmlElement goalNode = doc.CreateElement("goal");
                goalNode.SetAttribute("xpos", "" + goalPoint.X);
                goalNode.SetAttribute("ypos", "" + goalPoint.Y);
                doc.DocumentElement.AppendChild(goalNode);

                //Save Document
                using (FileStream fs = new
                    FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                {
                    doc.Save(fs);
                }
            }
        }

        /// <summary>
        /// Reads a fixed 17 by 10 CSV layout into tile layer 0: a first line that is read but not
        /// parsed, a line of the form key=x,y for the start point, and then ten rows of
        /// comma-separated tile values. The tileset for special ground comes from the FileName
        /// prefix, not from the file. Parse errors are not caught here and reach the caller.
        /// </summary>
        public void openLevelCSV(String fileName)
        {
            using (StreamReader sr = new StreamReader(fileName))
            {
                //Line 1: tileset
                String line = sr.ReadLine();
                // A FileName starting with cave1 selects tileset 2, one starting with snow1
                // selects tileset 3, and any other name selects tileset 1.
                int idx = 1;
                if (FileName.StartsWith("cave1")) {
                    idx = 2;
                } else if (FileName.StartsWith("snow1")) {
                    idx = 3;
                }

                // The size is fixed at 17 by 10 whatever the file holds. init also clears sprites,
                // NPCs, backgrounds and the goal point.
                init(17, 10, _parent);

                //Line 2: startentry
                line = sr.ReadLine();
                // For example, startpos=3,7 splits on = to give 3,7, and then on the comma to give
                // 3 and 7, so the start cell is (3,7). Only the text after the first = is used,
                // and the key before it is not checked.
                startEntryPoint = new Point(Int32.Parse(line.Split('=')[1].Split(',')[0]), Int32.Parse(line.Split('=')[1].Split(',')[1]));
                //Line 3-12: level data
                Layer layer = layers[0];
                for (int y = 0; y < 10; y++)
                {
                    line = sr.ReadLine();
                    String[] tilesString = line.Split(',');
                    int[] tilesInt = new int[tilesString.Length];
                    for (int j = 0; j < tilesString.Length; j++) tilesInt[j] = Int32.Parse(tilesString[j]);
                    for (int x = 0; x < tilesInt.Length; x++)
                    {
                        // -2 marks an empty cell, -1 is tile 1 from the tileset chosen above, and any
                        // other value is a tile from tileset 0.
                        if(tilesInt[x] == -2) layer.objects[x, y] = null; //nothing
                        else if (tilesInt[x] == -1) layer.objects[x, y] = new GameObject(1, 0, idx); //special ground
                        else layer.objects[x, y] = new GameObject(tilesInt[x], 0, 0);
                    }
                }
            }

            Invalidate();
        }

        /// <summary>
        /// Writes only tile layer 0, in the CSV layout that openLevelCSV reads. Sprites, NPCs,
        /// backgrounds, level properties and the goal point are not written, and the first line is
        /// always tileset= with nothing after it.
        /// </summary>
        public void saveLevelCSV(String fileName)
        {
            StreamWriter sw = new StreamWriter(fileName);
            //Line 1: tileset
            sw.WriteLine("tileset=");
            //Line 2: startentry
            sw.WriteLine("startpos="+startEntryPoint.X+","+startEntryPoint.Y);
            Layer layer = layers[0];
            for (int y = 0; y < sizeY; y++)
            {
                for(int x = 0; x < sizeX; x++)
                {
                    GameObject obj = layer.objects[x, y];
                    // Each cell is written as -2 when empty, -1 for any tile from a tileset above
                    // 0, and otherwise as its tile number. Tile 5 from tileset 0 writes 5, but
                    // tile 5 from tileset 2 writes -1, which openLevelCSV reads back as tile 1 of
                    // the tileset chosen by the file name.
                    int val = -2;
                    if (obj != null)
                    {
                        if (obj.TilesetIndex > 0) val = -1; else val = obj.Tile;
                    }
                    // The comma goes before every value except the first, so a row of three empty
                    // cells reads -2,-2,-2 with no trailing comma.
                    if (x > 0) sw.Write(",");
                    sw.Write(val);
                }
                sw.WriteLine();
            }

            // Close flushes the writer's buffer, so the last rows reach the file only through this
            // call.
            sw.Close();
        }

        /// <summary>
        /// Derives tile behaviour from the project's tilesets again. Every plain tile on layers 0
        /// to 3 takes OnTouch from the tileset's definition of the same tile number, and every
        /// action object is replaced outright by a clone of the tileset object with the same index.
        /// Each cell's tileset index and tile or index must exist in the project. openLevel calls
        /// this after all tile layers are read.
        /// </summary>
        public void updateObjectProperties()
        {
            //Initialize the OnTouch properties of all GameObjects
            for (int i = 0; i < 4; i++)
            {
                Layer layer = layers[i];
                for (int x = 0; x < layer.objects.GetLength(0); x++)
                {
                    for (int y = 0; y < layer.objects.GetLength(1); y++)
                    {
                        if (layer.objects[x, y] != null)
                        {
                            GameObject obj = layer.objects[x, y];
                            //if object is an ActionObject (action objects have some individual framenumber bundles for each of their actions)
                            //The OnTouch property is initialized with the loading order of the tile objects from the XML
                            if (obj is ActionObject)
                            {
                                // Only the index and tileset index from the file survive this
                                // step; the tile and touch lists read in openLevel are replaced by
                                // those of the definition.
                                ActionObject actionObj = (ActionObject)project.Tilesets[obj.TilesetIndex].getObjectByIndex(((ActionObject)obj).Index);
                                layer.objects[x, y] = actionObj.Clone();
                            }
                            else
                            {
                                GameObject defObj = project.Tilesets[obj.TilesetIndex].getObjectByIndex(obj.Tile);
                                layer.objects[x, y].OnTouch = defObj.OnTouch;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the scroll area from the current Tilesize. Because Tilesize depends on zoom,
        /// the scroll area has to be recomputed after a zoom change as well as after a size change.
        /// </summary>
        public void ResizeWindow()
        {
            AutoScrollMinSize = new Size((sizeX) * Tilesize, (sizeY) * Tilesize);
        }

        /// <summary>
        /// Changes the grid to newX by newY and keeps the overlapping top-left part of every tile
        /// layer. For example, resizing 20 by 15 to 10 by 20 keeps columns 0 to 9 and rows 0 to 14,
        /// and the new rows 15 to 19 start empty. The list is copied first because reinit replaces
        /// layers 0 to 3 in place. Selection, start point, goal point and path corners are reset by
        /// reinit.
        /// </summary>
        public void resize(int newX, int newY)
        {
            List<Layer> newLayers = new List<Layer>(layers);
            reinit(newX, newY, _parent);
            for (int i = 0; i < 4; i++)
            {
                Layer layer = layers[i];
                Layer oldLayer = newLayers[i];
                for(int x = 0; x < layer.objects.GetLength(0) && x < oldLayer.objects.GetLength(0); x++)
                {
                    for(int y = 0; y < layer.objects.GetLength(1) && y < oldLayer.objects.GetLength(1); y++)
                    {
                        // Objects are moved across by reference, not cloned, and the old layers
                        // are dropped afterwards.
                        layer.objects[x, y] = oldLayer.objects[x, y];
                    }
                }
            }
            // Every sprite and NPC outside the new size is removed; one at newX or newY lies
            // just outside, as the last tile is newX - 1.
            sprites.RemoveAll(spr => spr.PositionX >= newX || spr.PositionY >= newY);
            NPCs.RemoveAll(npc => npc.PositionX >= newX || npc.PositionY >= newY);
            ResizeWindow();
        }

        //Single mouse events

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The pointer becomes a level cell by subtracting AutoScrollPosition, which is zero or
            // negative when scrolled. For example, e.X of 10 with a scroll of -64 and a Tilesize
            // of 32 gives pixel 74, which is cell 2.
            base.OnMouseMove(e);
            int emx = e.X - AutoScrollPosition.X;
            int emy = e.Y - AutoScrollPosition.Y;
            int xpos = emx / Tilesize;
            int ypos = emy / Tilesize;
            // Over a selected object the cursor becomes SizeAll. OnMouseDown reads this cursor to
            // choose between starting a drag and starting a new selection, so the two handlers
            // depend on each other through it.
            if (xpos >= 0 && ypos >= 0 && xpos < sizeX && ypos < sizeY
                && layers[_parent.selectedLayer].objects[xpos, ypos] != null && layers[_parent.selectedLayer].objects[xpos, ypos].Selected)
                this.Cursor = Cursors.SizeAll;
            else this.Cursor = Cursors.Default;

            // Work happens only when the pointer enters a new cell, so dragging, rectangle updates
            // and brush painting run once per cell and not once per pixel.
            if (xpos != mouseX || ypos != mouseY)                
            {
                mouseX = xpos;
                mouseY = ypos;
                if (mouseDown)
                {
                    if (_parent.selectedTool == Tool.SELECTOR)
                    {
                        if (objectDragging)
                        {
                            // The delta is taken from the last applied position. Moving from cell
                            // 4 to cell 6 with dragStart at 4 moves the selection by 2 and then
                            // sets dragStart to 6.
                            int deltaX = xpos - dragStart.X;
                            int deltaY = ypos - dragStart.Y;
                            moveObjects(selectedObjectsCoords, deltaX, deltaY);
                            dragStart.X += deltaX;
                            dragStart.Y += deltaY;                                                       
                        }
                        else
                        {
                            // Math.Abs turns the negative scroll position into a positive offset,
                            // which gives the rectangle end in level pixels.
                            selectionEnd = new Point(e.X + Math.Abs(AutoScrollPosition.X), e.Y + Math.Abs(AutoScrollPosition.Y));
                            updateSelection();
                        }
                    }
                    else if (_parent.selectedTool == Tool.BRUSH)
                    {
                        // The brush paints on move only in object editing mode, so sprites are
                        // placed once per click.
                        if(_parent.objectEditingMode) mouseAction(e);
                    }
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Ends any drag or paint stroke. With the selector the drag rectangle is cleared, but the
        /// selected objects and their Selected flags stay, so they can be dragged or deleted next.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            objectDragging = false;
            mouseDown = false;
            if (_parent.selectedTool == Tool.SELECTOR)
            {
                selectionStart = new Point(0, 0);
                selectionEnd = new Point(0, 0);
                this.SelectionRect = new Rectangle(0, 0, 0, 0);
                Invalidate();
            }
        }

        /// <summary>
        /// A press anywhere that does not show the SizeAll cursor clears the previous selection
        /// before the new click or rectangle starts. Over a selected object the press starts a drag
        /// from that cell instead.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            mouseDown = true;
            mouseButton = e.Button;
            if (this.Cursor != Cursors.SizeAll)
            {
                clearSelection();
            }
            else
            {
                objectDragging = true;
            }

            //Logical x,y coordinates of the mouse point in the level
            int emx = e.X + Math.Abs(AutoScrollPosition.X);
            int emy = e.Y + Math.Abs(AutoScrollPosition.Y);

            // Start and end begin as the same point, which updateSelection turns into a one-tile
            // rectangle.
            selectionStart = new Point(emx, emy);
            selectionEnd = selectionStart;

            if (_parent.selectedTool == Tool.SELECTOR)
            {
                //Tile coordinates of the mouse point in the level
                int xpos = emx / Tilesize;
                int ypos = emy / Tilesize;
                if (!objectDragging)
                {
                    if (xpos < sizeX && ypos < sizeY)
                    {
                        if (_parent.objectEditingMode)
                        {
                            GameObject obj = layers[_parent.selectedLayer].objects[xpos, ypos];
                            if (obj != null)
                            {
                                obj.Selected = true;
                                // The cell is added here, and updateSelection then clears the list
                                // and rebuilds it from the rectangle, which contains this cell
                                // again.
                                selectedObjectsCoords.Add(new Point(emx / Tilesize, emy / Tilesize));
                            }
                        }
                        updateSelection();
                        Invalidate();
                    }
                } else
                {
                    // dragStart records the cell under the press, and OnMouseMove measures every
                    // later step from it.
                    dragStart = new Point(xpos, ypos);
                }
            }
            else if (_parent.selectedTool == Tool.BRUSH)
            {
                mouseAction(e);
            } else if(_parent.selectedTool == Tool.FILL_BUCKET)
            {
                // With no tile chosen the fill bucket answers as the brush does.
                if (_parent.tileMap.SelectedObject == null)
                {
                    MessageBox.Show("No Objects selected!");
                    mouseDown = false;
                    return;
                }
                // The fill starts at the clicked cell on the selected layer. Clicking a filled
                // cell changes nothing, because only empty cells are filled.
                fillLayer(emx / Tilesize, emy / Tilesize, layers[_parent.selectedLayer].objects);
                Invalidate();
            }
        }

        /// <summary>
        /// This is a 4-way flood fill of the empty region around the start cell. The cells still
        /// to visit wait on a stack of their own, so a very large empty area needs no deep calls.
        /// </summary>
        private void fillLayer(int x, int y, GameObject[,] objects)
        {
            Stack<Point> cells = new Stack<Point>();
            cells.Push(new Point(x, y));
            while (cells.Count > 0)
            {
                Point p = cells.Pop();
                x = p.X;
                y = p.Y;
                // Each cell is checked when popped, not when pushed, so neighbours outside the
                // level or already filled are dropped here. A filled cell is never filled twice,
                // because it is no longer null.
                if (x >= 0 && x < sizeX && y >= 0 && y < sizeY && objects[x, y] == null)
                {
                    // Every filled cell gets its own clone, so a later change to one cell's object
                    // does not reach the others.
                    objects[x, y] = _parent.tileMap.SelectedObject.Clone();
                    // Pushed in reverse, so the cell below is visited first, then left, up, right.
                    cells.Push(new Point(x + 1, y));
                    cells.Push(new Point(x, y - 1));
                    cells.Push(new Point(x - 1, y));
                    cells.Push(new Point(x, y + 1));
                }
            }
        }

        /// <summary>
        /// Turns selectionStart and selectionEnd, given in level pixels, into a tile-aligned
        /// selectionRect and then rebuilds the selection from it. In object editing mode it selects
        /// objects on the selected layer, and otherwise it selects sprites whose box overlaps the
        /// rectangle. The two corners may come in any order, because the comparisons below sort
        /// them into minimum and maximum.
        /// </summary>
        private void updateSelection()
        {
            //Find smaller parameters for X-Axis
            int startX, endX;
            if (selectionStart.X < selectionEnd.X)
            {
                startX = selectionStart.X;
                endX = selectionEnd.X;
            } else
            {
                startX = selectionEnd.X;
                endX = selectionStart.X;
            }
            //Find smaller parameters for Y-Axis
            int startY, endY;
            if(selectionStart.Y < selectionEnd.Y)
            {
                startY = selectionStart.Y;
                endY = selectionEnd.Y;
            } else
            {
                startY = selectionEnd.Y;
                endY = selectionStart.Y;
            }

            // Snapping pushes the start down and the end up to tile edges. With a tile size of 32,
            // start 40 gives (40/32)·32 = 32 and end 40 gives (40/32 + 1)·32 = 64, so a single
            // click covers exactly one tile, also on a tile's first pixel.
            startX = startX / Tilesize * Tilesize;
            startY = startY / Tilesize * Tilesize;
            endX = (endX / Tilesize + 1) * Tilesize;
            endY = (endY / Tilesize + 1) * Tilesize;

            selectionRect = new Rectangle(startX, startY, (endX - startX), (endY - startY));

            // The old selection is cleared only after the new rectangle is known, so when a drag
            // rectangle shrinks, cells that fell out of it are unselected.
            clearSelection();

            if (_parent.objectEditingMode)
            {
                // The loops run over whole cells. With start 32 and end 96 at a Tilesize of 32, x
                // covers cells 1 and 2.
                for (int x = startX / Tilesize; x < endX / Tilesize; x++)
                {
                    for (int y = startY / Tilesize; y < endY / Tilesize; y++)
                    {
                        //Find Objects within the selection rectangle and add them to the selected objects list
                        if (x >= 0 && x < sizeX && y >= 0 && y < sizeY)
                        {
                            GameObject obj = layers[_parent.selectedLayer].objects[x, y];
                            if (obj != null)
                            {
                                // The Selected check keeps a cell from being listed twice.
                                if (!obj.Selected)
                                {
                                    obj.Selected = true;
                                    selectedObjectsCoords.Add(new Point(x, y));
                                }
                            }
                        }
                    }
                }
            } else
            {
                foreach(GameSprite s in sprites)
                {
                    // Each sprite is tested with a box at its cell, sized by the width and height
                    // of its full image, and it counts as soon as that box overlaps the rectangle.
                    if (selectionRect.IntersectsWith(new Rectangle(s.PositionX * Tilesize, s.PositionY * Tilesize, s.Image.Width, s.Image.Height)))
                    {
                        s.Selected = true;
                        selectedSprites.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the list for the current mode, so switching mode between selecting and
        /// clearing leaves the other list and its flags as they were. A listed cell that has since
        /// become empty is skipped.
        /// </summary>
        private void clearSelection()
        {
            if (_parent.objectEditingMode)
            {
                foreach (Point p in selectedObjectsCoords)
                {
                    GameObject obj = layers[_parent.selectedLayer].objects[p.X, p.Y];
                    if (obj != null) obj.Selected = false;
                }
                selectedObjectsCoords.Clear();
            } else
            {
                foreach(GameSprite s in selectedSprites)
                {
                    s.Selected = false;
                }
                selectedSprites.Clear();
            }
        }

        /// <summary>
        /// Applies one brush action at the pointer's cell. The parent's mode flags are checked in
        /// order: start point, goal point, path corner, and only then placing or removing tiles or
        /// sprites with the left or right button. It runs once on each press and again for each new
        /// cell during a drag with the brush in object mode.
        /// </summary>
        private void mouseAction(MouseEventArgs e)
        {
            //Logical x,y coordinates of the mouse point in the level
            int emx = e.X + Math.Abs(AutoScrollPosition.X);
            int emy = e.Y + Math.Abs(AutoScrollPosition.Y);
            //Tile coordinates of the mouse point in the level
            int xpos = emx / Tilesize;
            int ypos = emy / Tilesize;

            //don't do anything if mouse is out of bounds
            if (xpos < 0 || xpos >= sizeX || ypos < 0 || ypos >= sizeY) return;

            if (_parent.startPointEditing) //Set Start Entry Point mode
            {
                startEntryPoint = new Point(xpos, ypos);
                Invalidate();
            } else if (_parent.goalPointEditing) //set level goal point mode (where the tiles disappear in the brain training minigame)
            {
                goalPoint = new Point(xpos, ypos);
                Invalidate();
            } else if (_parent.setPathCorners)
            {
                // A corner is added on every call, including repeats of the same cell. No repaint
                // is requested in this branch, so the corner appears with the next paint.
                pathCorners.Add(new Point(xpos, ypos));
            } else
            { 
                if (mouseButton == MouseButtons.Left)
                {
                    if (xpos < sizeX && ypos < sizeY)                    
                        if (_parent.objectEditingMode)
                        {
                            // Skipping a cell that already holds the brush tile avoids replacing
                            // it with a fresh clone on every pass.
                            if (_parent.tileMap.SelectedObject != null && isSelectedObject(_parent.tileMap.SelectedObject, xpos, ypos)) return;
                            try
                            {
                                if(_parent.tileMap.MultipleSelected) addObjects(_parent.tileMap.SelectedObjects, xpos, ypos);
                                else addObject(_parent.tileMap.SelectedObject.Clone(), xpos, ypos);
                            }
                            catch (Exception)
                            {
                                // Any failure, including having no tile chosen, shows this message
                                // and clears mouseDown, so the rest of the drag stops painting.
                                MessageBox.Show("No Objects selected!");
                                mouseDown = false;
                            }
                    } else
                    {
                        try
                            {
                                // The sprite is a clone of the first item selected in the parent's
                                // sprite list. With nothing selected, the index lookup throws and
                                // the catch reports it.
                                GameSprite sprite = project.Sprites[_parent.spriteListView.SelectedIndices[0]].Clone();
                                sprite.PositionX = xpos;
                                sprite.PositionY = ypos;
                                addSprite(sprite);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("No Sprite selected!");
                            mouseDown = false;
                        }
                    }
                }
                else if (mouseButton == MouseButtons.Right)
                {
                    // The right button erases: in object mode it clears the cell on the selected
                    // layer, and otherwise it removes the first sprite placed on this cell.
                    // Failures are ignored.
                    try {
                        if (_parent.objectEditingMode)
                        {
                            removeObject(xpos, ypos);
                        } else
                        {
                            removeSprite(xpos, ypos);
                        }
                    } catch (Exception) { }
                }
                Invalidate();
            }
        }

        //pre key down event 
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // With the selector, Delete removes what both lists hold: each listed cell on the
            // selected layer is emptied, and each listed sprite is taken out of the level. The
            // panel repaints after every key, including keys that change nothing.
            base.OnPreviewKeyDown(e);
            if(_parent.selectedTool == Tool.SELECTOR)
            {
                if(e.KeyCode == Keys.Delete)
                {
                    foreach(Point p in selectedObjectsCoords)
                    {
                        layers[_parent.selectedLayer].objects[p.X, p.Y] = null;
                    }
                    selectedObjectsCoords.Clear();
                    foreach(GameSprite spr in selectedSprites)
                    {
                        sprites.Remove(spr);
                    }
                    selectedSprites.Clear();
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Opens the properties dialog for the first selected sprite whose box, sized by the full
        /// image, contains the pointer in level pixels. Only sprites that are already selected are
        /// checked.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            MouseEventArgs me = (MouseEventArgs)e;
            //Logical x,y coordinates of the mouse point in the level
            int emx = me.X + Math.Abs(AutoScrollPosition.X);
            int emy = me.Y + Math.Abs(AutoScrollPosition.Y);
            foreach(GameSprite sprite in selectedSprites)
            {
                if(new Rectangle(sprite.PositionX * Tilesize, sprite.PositionY * Tilesize, sprite.Image.Width, sprite.Image.Height).Contains(emx, emy))
                {
                    SpritePropertiesDialog dialog = new SpritePropertiesDialog(_parent, sprite);
                    dialog.ShowDialog();
                    break;
                }
            }
        }

        /// <summary>
        /// Taking focus on enter lets key presses such as Delete reach OnPreviewKeyDown without a
        /// click first.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus();
        }

        //Scoll-event
        protected override void OnScroll(ScrollEventArgs se)
        {
            // Only the cells in view are drawn, so every scroll needs a full repaint.
            base.OnScroll(se);
            Invalidate();
        }

        //Paint-event
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints back to front: background layers 4 to 7, then tile layers 0 to 3 for each
            // cell, the brush preview, sprites, NPCs, grid and drag rectangle, and finally the
            // start or goal marker and the path corner numbers. The translate shifts all drawing
            // by the scroll offset, so the later calls use level pixel coordinates.
            // Nearest-neighbour interpolation keeps zoomed tiles blocky instead of blurred.
            base.OnPaint(e);
            // Nothing is drawn before init has set the parent, because every later step reads it.
            if (_parent == null) return;
            Graphics gr = e.Graphics;
            gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            // These are the first visible tile column and row; together with visibleTilesX and
            // visibleTilesY they limit drawing to the viewport plus one extra tile.
            int tileStartX = Math.Abs(AutoScrollPosition.X) / Tilesize;
            int tileStartY = Math.Abs(AutoScrollPosition.Y) / Tilesize;
            // For example, a width of 500 with a Tilesize of 32 gives 15 + 1 = 16 columns, so a
            // partly visible column at the right edge is still drawn.
            int visibleTilesX = (this.Width / Tilesize) + 1;
            int visibleTilesY = (this.Height / Tilesize) + 1;

            for(int i = 4; i < 8; i++)
            {
                Layer layer = layers[i];
                if(layer.BackgroundImagePath != null)
                {
                    // Backgrounds are scaled by zoom from their own image size, independent of the
                    // tile size, while their offsets are used unscaled.
                    int bgTileWidth = (int)(layer.BackgroundImage.Width * _parent.Zoom);
                    int bgTileHeight = (int)(layer.BackgroundImage.Height * _parent.Zoom);

                    // This gives enough copies to span the level plus one. A level 640 pixels wide
                    // with a 256-pixel image needs 640/256 + 1 = 3 copies.
                    int xtiles = (sizeX * Tilesize) / bgTileWidth + 1;
                    int ytiles = (sizeY * Tilesize) / bgTileHeight + 1;                    
                    if(layer.RepeatX)
                    {
                        for (int x = 0; x < xtiles; x++) gr.DrawImage(layer.BackgroundImage, layer.OffsetX + (x * bgTileWidth), layer.OffsetY, bgTileWidth, bgTileHeight);
                    }
                    else gr.DrawImage(layer.BackgroundImage, layer.OffsetX, layer.OffsetY, bgTileWidth, bgTileHeight);                    
                    // Without RepeatX only a single column is repeated downwards. With both flags
                    // set, the nested loop fills every row below the first one drawn above.
                    if(layer.RepeatY)
                    {
                        if (layer.RepeatX)
                        {
                            //Loop with offset 1 to draw entire background
                            for (int x = 0; x < xtiles; x++) for (int y = 1; y < ytiles; y++) gr.DrawImage(layer.BackgroundImage, layer.OffsetX + (x * bgTileWidth), layer.OffsetY + (y * bgTileHeight), bgTileWidth, bgTileHeight);
                        } else
                        {
                            //Loop with offset 1 to draw entire background
                            for (int y = 1; y < ytiles; y++) gr.DrawImage(layer.BackgroundImage, layer.OffsetX, layer.OffsetY + (y * bgTileHeight), bgTileWidth, bgTileHeight);
                        }
                    }
                }
            }
            
            for (int x = tileStartX; x < tileStartX + visibleTilesX && x < sizeX; x++) // only the visible tiles are drawn
            {
                for (int y = tileStartY; y < tileStartY + visibleTilesY && y < sizeY; y++) // only the visible tiles are drawn
                {
                    // Layers are drawn from 0 to 3 at each cell, so a higher layer covers a lower
                    // one at the same position.
                    for(int l = 0; l < 4; l++)
                    {
                        Layer layer = layers[l];
                        GameObject obj = layer.objects[x, y];
                        if (obj != null)
                        {
                            tilesetImage = project.Tilesets[obj.TilesetIndex].Image;
                            tilesetTilesize = project.Tilesets[obj.TilesetIndex].Tilesize;
                            int offset = project.Tilesets[obj.TilesetIndex].Offset;
                            // This turns a tile number into a source cell. A tileset 256 pixels
                            // wide with 32-pixel tiles has 8 tiles per row, so tile 19 is column
                            // 3, row 2.
                            int xtile = obj.Tile % (tilesetImage.Width / tilesetTilesize);
                            int ytile = obj.Tile / (tilesetImage.Width / tilesetTilesize);
                            // The offset is a gap between tiles in the tileset image. With an
                            // offset of 1, column 3 starts at 3 times 32 plus 3, which is pixel
                            // 99.
                            gr.DrawImage(tilesetImage,
                                new Rectangle(x * Tilesize, y * Tilesize, Tilesize, Tilesize),
                                new Rectangle((xtile * tilesetTilesize) + (xtile * offset), (ytile * tilesetTilesize) + (ytile * offset), tilesetTilesize, tilesetTilesize), GraphicsUnit.Pixel);
                            //Draw Selection over objects
                            if (obj.Selected)
                            {
                                gr.FillRectangle(selectionBrush, new Rectangle(x * Tilesize, y * Tilesize, Tilesize, Tilesize));
                                using (Pen pen = new Pen(Color.Blue, 2))
                                    gr.DrawRectangle(pen, new Rectangle(x * Tilesize, y * Tilesize, Tilesize, Tilesize));
                            }
                            // The tint is drawn after the selection overlay, so a selected tile
                            // shows both.
                            if(ShowLayerColor)
                            {
                                using (SolidBrush tint = new SolidBrush(layerColors[l]))
                                    gr.FillRectangle(tint, new Rectangle(x * Tilesize, y * Tilesize, Tilesize, Tilesize));
                            }
                        }
                    }
                }
            }

            //Draw Brush-Tile Selection
            if (_parent.selectedTool == Tool.BRUSH)
            {
                if(_parent.objectEditingMode)
                {
                    if (_parent.tileMap.MultipleSelected)
                    {
                        //Draw selected Objects
                        GameObject[,] objects = _parent.tileMap.SelectedObjects;
                        // The first cell of the block sets the tileset image, tile size and gap
                        // for the whole preview, so every cell is drawn from that tileset.
                        GameObject firstObj = objects[0, 0];
                        tilesetImage = project.Tilesets[firstObj.TilesetIndex].Image;
                        tilesetTilesize = project.Tilesets[firstObj.TilesetIndex].Tilesize;
                        int offset = project.Tilesets[firstObj.TilesetIndex].Offset;
                        for(int x = 0; x < objects.GetLength(0); x++)
                        {
                            for(int y = 0; y < objects.GetLength(1); y++)
                            {
                                GameObject obj = objects[x, y];
                                int xtile = obj.Tile % (tilesetImage.Width / tilesetTilesize);
                                int ytile = obj.Tile / (tilesetImage.Width / tilesetTilesize);
                                // Each block cell is drawn at half opacity, offset from the cell
                                // under the pointer by its own position in the block.
                                gr.DrawImage(tilesetImage,
                                    new Rectangle((mouseX + x) * Tilesize, (mouseY + y) * Tilesize, Tilesize, Tilesize),
                                    (xtile * tilesetTilesize) + (xtile * offset), (ytile * tilesetTilesize) + (ytile * offset), tilesetTilesize, tilesetTilesize, GraphicsUnit.Pixel, selectionImageAttributes);
                            }
                        }
                    } else
                    {
                        //Draw selected Object
                        GameObject obj = _parent.tileMap.SelectedObject;
                        if (obj != null)
                        {
                            tilesetImage = project.Tilesets[obj.TilesetIndex].Image;
                            tilesetTilesize = project.Tilesets[obj.TilesetIndex].Tilesize;
                            int offset = project.Tilesets[obj.TilesetIndex].Offset;
                            int xtile = obj.Tile % (tilesetImage.Width / tilesetTilesize);
                            int ytile = obj.Tile / (tilesetImage.Width / tilesetTilesize);
                            gr.DrawImage(tilesetImage,
                                new Rectangle(mouseX * Tilesize, mouseY * Tilesize, Tilesize, Tilesize),
                                (xtile * tilesetTilesize) + (xtile * offset), (ytile * tilesetTilesize) + (ytile * offset), tilesetTilesize, tilesetTilesize, GraphicsUnit.Pixel, selectionImageAttributes);
                        }
                    }
                } else //draw selected Sprite
                {                
                // The preview comes from the sprite template itself, drawn from its top-left frame
                // area and scaled by zoom at the pointer's cell.
                if (_parent.spriteListView.SelectedIndices.Count > 0)
                {
                        //we draw only the first frame of the individual sprite here
                        GameSprite sprite = project.Sprites[_parent.spriteListView.SelectedIndices[0]];
                        int xtile = (int)(sprite.FrameWidth * _parent.Zoom);
                        int ytile = (int)(sprite.FrameHeight * _parent.Zoom);
                        gr.DrawImage(sprite.Image,
                        new Rectangle(mouseX * Tilesize, mouseY * Tilesize, xtile, ytile),
                        0, 0, sprite.FrameWidth, sprite.FrameHeight, GraphicsUnit.Pixel, selectionImageAttributes);
                    }
                }
            }

            //Draw sprites over the tiles
            foreach (GameSprite sprite in sprites)
            {
                //we draw only the first frame of the individual sprite here
                int xtile = (int)(sprite.FrameWidth * _parent.Zoom);
                int ytile = (int)(sprite.FrameHeight * _parent.Zoom);
                // Each placed sprite is drawn at its cell's pixel position with its frame size
                // scaled by zoom as the destination size. The selection overlay covers the same
                // box.
                gr.DrawImage(sprite.Image,
                    sprite.PositionX * Tilesize, sprite.PositionY * Tilesize,
                    xtile, ytile);
                if (sprite.Selected)
                {
                    gr.FillRectangle(selectionBrush, new Rectangle(sprite.PositionX * Tilesize, sprite.PositionY * Tilesize, xtile, ytile));
                    using (Pen pen = new Pen(Color.Blue, 2))
                        gr.DrawRectangle(pen, new Rectangle(sprite.PositionX * Tilesize, sprite.PositionY * Tilesize, xtile, ytile));
                }
            }

            //Draw NPCs over the tiles
            foreach (NPC npc in NPCs) {
                // All NPCs share one placeholder image, drawn at their cell at the image's own
                // size without zoom scaling.
                gr.DrawImage(GenericLevelEditor.Properties.Resources.unknown_sprite, npc.PositionX * Tilesize, npc.PositionY * Tilesize);
            }

            //Draw vertical grid lines
            if (_parent.TileGrid)
            {
                // Lines are drawn at the left and top edge of each cell. The loops stop before
                // sizeX and sizeY, so the right and bottom edges of the level get no line.
                for (int x = 0; x < sizeX; x++)
                {
                    gr.DrawLine(gridPen, x * Tilesize, 0, x * Tilesize, sizeY * Tilesize);
                }

                //Draw horizontal grid lines
                for (int y = 0; y < sizeY; y++)
                {
                    gr.DrawLine(gridPen, 0, y * Tilesize, sizeX * Tilesize, y * Tilesize);
                }
            }

            //Draw drag-select rectangle
            gr.FillRectangle(selectionBrush, selectionRect);
            using (Pen pen = new Pen(Color.Blue))
                gr.DrawRectangle(pen, selectionRect);

            //Draw Start Entry Point
            if(_parent.startPointEditing)
                gr.DrawImage(GenericLevelEditor.Properties.Resources.start_point_icon, startEntryPoint.X * Tilesize, startEntryPoint.Y * Tilesize, Tilesize, Tilesize);
            else if (_parent.goalPointEditing)
                gr.DrawImage(GenericLevelEditor.Properties.Resources.goal_icon, goalPoint.X * Tilesize, goalPoint.Y * Tilesize, Tilesize, Tilesize);

            // Each corner is labelled with its index in click order at the top-left of its cell.
            if(_parent.setPathCorners)
                using (Font font = new Font("Arial", 30))
                    for (int i = 0; i < pathCorners.Count; i++) gr.DrawString("" + i, font, Brushes.Red, new Point(pathCorners[i].X * Tilesize, pathCorners[i].Y * Tilesize));
        }
    }
}
