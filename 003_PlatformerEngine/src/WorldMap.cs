/*
 * Loads a world map from an XML .lvl file into four tile layers, a terrain grid and a set of level
 * objects keyed by id, then updates and draws them every frame. MapPlayer moves under arrow-key
 * input and is pushed out of terrain cells whose value is 1. After moving, it asks the map for the
 * unlocked level object it overlaps. Pressing S there starts a timed entry that ends by creating a
 * Level and switching the game to the level state. FinishLevel later uses that same current level
 * object to mark it finished, apply its unblock actions to terrain and layer 0, and unlock the
 * levels it names.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PlatformerEngine
{
    public class WorldMap
    {
        public const int Width = 1600;
        public const int Height = 900;

        public const int Tilesize = 32; // Height and width of 1 tile

        private string worldId;

        /// <summary>
        /// Map size in tiles, read from size_x and size_y. Every layer array and terrainValues are
        /// allocated with these sizes, and GetCollision treats any cell outside them as solid.
        /// </summary>
        public int sizeX;
        public int sizeY;

        /// <summary>
        /// Load always creates exactly four layers. Draw paints them in list order, so later layers
        /// cover earlier ones, while FinishLevel only replaces cells in layer 0.
        /// </summary>
        private List<WorldMapLayer> layers;
        protected class WorldMapLayer
        {
            /// <summary>
            /// Indexed [x, y] in tile coordinates; a null cell is empty and is skipped by both
            /// Update and Draw.
            /// </summary>
            public WorldMapObject[,] objects;

            public WorldMapLayer(int sizeX, int sizeY)
            {
                objects = new WorldMapObject[sizeX, sizeY];
            }

        }

        /// <summary>
        /// Terrain code per cell, indexed [x, y]. HandleCollisions builds a wall only for 1, so
        /// every other value is walkable.
        /// </summary>
        public int[,] terrainValues;

        private Dictionary<String, LevelObject> levelObjects;

        private List<GFXEffect> gfxEffects;

        /// <summary>
        /// Grows by 0.8 per elapsed millisecond while EnteringLevel is true, so over the roughly
        /// 1000 ms entry it reaches about 800. It is set back to 0 when the level starts.
        /// </summary>
        private float blendingSize;

        /// <summary>
        /// Taken from game.Player in the constructor and handed to each Level created when the
        /// player enters a level.
        /// </summary>
        protected Player player;

        public MapPlayer mapPlayer;

        private Texture2D objectsTexture;
        private Texture2D effectsTexture;

        protected SpriteFont mapFont;

        protected PlatformerGame game;

        private WorldMapCamera _camera;
        /// <summary>
        /// Constructed with this map and updated first in Update, before any tile or sprite moves.
        /// </summary>
        public WorldMapCamera Camera
        {
            get { return _camera; }
            private set { _camera = value; }
        }

        /// <summary>
        /// Keyed by the id attribute of each level element. Unlock lists and setLevelInfo look
        /// entries up by that same key, so an unknown id throws.
        /// </summary>
        public Dictionary<string, LevelObject> LevelObjects
        {
            get { return levelObjects; }
            set { levelObjects = value; }
        }

        private bool enteringLevel;
        /// <summary>
        /// Set by MapPlayer while the entry delay runs and cleared when the level is created;
        /// Update uses it to grow blendingSize.
        /// </summary>
        public bool EnteringLevel
        {
            get { return enteringLevel; }
            set { enteringLevel = value; }
        }

        private Dictionary<string, Texture2D> _spriteTextures;
        /// <summary>
        /// Must hold the level_object, level_flag and level_flag_finished textures before Load
        /// runs, because each LevelObject constructor reads them.
        /// </summary>
        protected Dictionary<string, Texture2D> SpriteTextures
        {
            get { return _spriteTextures; }
            set { _spriteTextures = value; }
        }

        /// <summary>
        /// A map tile, possibly animated: Update steps one frame per call, so the animation speed
        /// follows the update rate, not elapsed time. For frames {5, 6, 7}, Tile starts at 5 and
        /// then reads 6, 7, 5, 6 on successive updates. A single-tile object keeps its tile, and an
        /// empty frame array fails at tiles[0].
        /// </summary>
        public class WorldMapObject
        {
            private int tile;
            public int Tile
            { get { return tile; } }

            private int[] tiles;
            private int currentTileIndex;

            public WorldMapObject(int tile)
            {
                this.tiles = new int[1];
                this.tiles[0] = tile;
                this.tile = tile;
            }

            public WorldMapObject(int[] tiles)
            {
                this.tiles = tiles;
                this.tile = tiles[0];
            }

            public void Update(GameTime gameTime)
            {
                if (++currentTileIndex >= tiles.Length)
                    currentTileIndex = 0;

                this.tile = tiles[currentTileIndex];
            }
        }

        /// <summary>
        /// A 64×64 marker for a level at a pixel position. It shows a base sprite plus a flag,
        /// draws nothing while locked, and carries the unblock actions and unlock names that
        /// FinishLevel applies.
        /// </summary>
        public class LevelObject : Sprite
        {
            private string levelId;
            public string LevelID { get { return levelId; } }

            private LevelInfo levelInfo;
            public LevelInfo LevelInfo { get { return levelInfo; } }

            private Animation levelObjectAnimation;
            private Animation flagAnimation;
            private Animation flagFinishedAnimation;

            private List<UnblockAction> _unblockActions;
            public List<UnblockAction> UnblockActions
            {
                get { return _unblockActions; }
                private set { _unblockActions = value; }
            }

            private List<String> _unlockedLevels;
            public List<String> UnlockedLevels
            {
                get { return _unlockedLevels; }
                private set { _unlockedLevels = value; }
            }

            private bool _unlocked;
            public bool Unlocked
            {
                get { return _unlocked; }
                set { _unlocked = value; }
            }

            public LevelObject(string levelId, int xpos, int ypos, LevelInfo levelInfo, List<UnblockAction> unblocksActions, List<string> unlockedLevels, WorldMap map)
                : base(new Vector2(xpos, ypos), 64, 64, null)
            {
                this.levelId = levelId;
                this.levelInfo = levelInfo;
                this.UnblockActions = unblocksActions;
                this.UnlockedLevels = unlockedLevels;
                // Levels start locked; finishing a level unlocks the ones it names.
                this.Unlocked = false;

                this.levelObjectAnimation = new Animation(map.SpriteTextures["level_object"], 1, 0, 64, 64);
                this.flagAnimation = new Animation(map.SpriteTextures["level_flag"], 4, 0, 128, 128);
                this.flagFinishedAnimation = new Animation(map.SpriteTextures["level_flag_finished"], 4, 0, 128, 128);

                // The plain flag is shown until Finish switches to the finished flag.
                this.animation = flagAnimation;
            }

            /// <summary>
            /// Only marks the LevelInfo and swaps the flag; terrain changes and unlocking happen in
            /// WorldMap.FinishLevel.
            /// </summary>
            public void Finish()
            {
                this.levelInfo.Finished = true;
                this.animation = flagFinishedAnimation;
            }

            public override void Update(GameTime gameTime)
            {
                // The animation advances even while the level is locked; only drawing is
                // suppressed.
                UpdateAnimation(gameTime);
            }

            public override void Draw(SpriteBatch spriteBatch)
            {
                if (Unlocked)
                {
                    this.levelObjectAnimation.Draw(spriteBatch, this.position);
                    // The flag is drawn 64 pixels above the base sprite's position.
                    this.animation.Draw(spriteBatch, new Vector2(this.position.X, this.position.Y - 64f));
                }
            }

        }

        /// <summary>
        /// One cell change applied when a level is finished. Position is in tile coordinates. A
        /// null NewTile clears that cell in layer 0, and Animation requests a GFXEffect at the
        /// cell.
        /// </summary>
        public class UnblockAction
        {
            private Point position;
            public Point Position
            {
                get { return position; }
                set { position = value; }
            }

            private WorldMapObject newTile;
            public WorldMapObject NewTile
            {
                get { return newTile; }
                set { newTile = value; }
            }

            private int newTerrain;
            public int NewTerrain
            {
                get { return newTerrain; }
                set { newTerrain = value; }
            }

            private bool animation;
            public bool Animation
            {
                get { return animation; }
                set { animation = value; }
            }

            public UnblockAction(Point pos, WorldMapObject newTile, int newTerrain, bool animation)
            {
                this.Position = pos;
                this.NewTile = newTile;
                this.NewTerrain = newTerrain;
                this.Animation = animation;
            }
        }

        /// <summary>
        /// The player's marker on the world map, moved at 250 pixels per second by the arrow keys.
        /// Each frame it resolves collisions against terrain, tracks which level it stands on, and
        /// runs the delayed switch into that level.
        /// </summary>
        public class MapPlayer : Sprite
        {
            /// <summary>
            /// Milliseconds the entry must accumulate before the level is created.
            /// </summary>
            private const float LEVEL_ENTERING_DURATION = 1000;
            private bool _controllable = false;
            public bool Controllable
            {
                get { return _controllable; }
                set { _controllable = value; }
            }

            private float speed;

            private Vector2 previousPosition;

            private LevelObject currentLevelObject;
            public LevelObject CurrentLevelObject
            {
                get { return currentLevelObject; }
            }

            private Animation walkUpAnimation;
            private Animation walkDownAnimation;
            private Animation walkLeftAnimation;
            private Animation walkRightAnimation;

            private Vector2 direction;

            private bool enterLevel;
            private float levelEnteringTimer = 0;

            private WorldMap map;

            public MapPlayer(Vector2 position, WorldMap map): base(position, 32, 32, 16, 16, null)
            {
                this.map = map;
                this.speed = 250f;

                this.texture = map.game.Content.Load<Texture2D>("Textures/WorldMap/conqueror_map");

                this.walkDownAnimation = new Animation(texture, 0, 2, 0, 64, 64);
                this.walkUpAnimation = new Animation(texture, 1, 2, 0, 64, 64);
                this.walkRightAnimation = new Animation(texture, 2, 2, 0, 64, 64);
                this.walkLeftAnimation = new Animation(texture, 3, 2, 0, 64, 64);

                this.animation = walkDownAnimation;

                this.Controllable = true;
            }

            /// <summary>
            /// The order matters: input, move, collide, then snap to whole pixels. Only then is the
            /// current level object looked up, so both it and EnterLevel see the final position for
            /// this frame. The walk animation only advances while moving, so a standing player
            /// keeps its last frame.
            /// </summary>
            public override void Update(GameTime gameTime)
            {
                if(Controllable) GetInput(Keyboard.GetState());
                previousPosition = position;

                Move(gameTime);
                HandleCollisions();

                // Snapping keeps position in step with the integer Rectangle used for collisions;
                // for example, 140.4 becomes 140.
                position = new Vector2((float)Math.Round(position.X), (float)Math.Round(position.Y));

                currentLevelObject = map.getCurrentLevelObject();

                EnterLevel(gameTime);

                //Update the sprite texture animation
                if (direction != Vector2.Zero)
                    UpdateAnimation(gameTime);
            }

            /// <summary>
            /// Runs before currentLevelObject is refreshed, so the S check uses the level found in
            /// the previous frame.
            /// </summary>
            private void GetInput(KeyboardState kbState)
            {
                //enter level if curLevelObj isnt null
                if (kbState.IsKeyDown(Keys.S) && currentLevelObject != null)
                    enterLevel = true;

                // Reset on every call, so releasing all keys stops the player.
                direction = Vector2.Zero;

                // Up Arrow Keys
                if (kbState.IsKeyDown(Keys.Up))
                {
                    // Keys are checked in a fixed order, and later ones win. Holding Up and Down
                    // gives Y = 1, holding Right and Left gives X = -1, and the last pressed
                    // direction in that order picks the animation. Diagonals are not normalised:
                    // (1, -1) moves about 354 px/s instead of 250.
                    direction.Y = -1;
                    animation = walkUpAnimation;
                }
                // Right Arrow Keys
                if (kbState.IsKeyDown(Keys.Right))
                {
                    direction.X = 1;
                    animation = walkRightAnimation;
                }
                // Down Arrow Keys
                if (kbState.IsKeyDown(Keys.Down))
                {
                    direction.Y = 1;
                    animation = walkDownAnimation;
                }
                // Left Arrow Keys
                if (kbState.IsKeyDown(Keys.Left))
                {
                    direction.X = -1;
                    animation = walkLeftAnimation;
                }
            }

            /// <summary>
            /// Checks every tile the player's bounds touch and pushes the player out of each wall
            /// tile in turn. Right and Bottom are exclusive, so with Left 40 and Right 72 the loop
            /// covers tiles 1 to 2, and with Right exactly 64 it stops at tile 1 instead of
            /// reaching into tile 2.
            /// </summary>
            private void HandleCollisions()
            {
                Rectangle bounds = Rect;

                int leftTile = (int)Math.Floor((float)bounds.Left / WorldMap.Tilesize);
                int rightTile = (int)Math.Ceiling(((float)bounds.Right / WorldMap.Tilesize)) - 1;
                int topTile = (int)Math.Floor((float)bounds.Top / WorldMap.Tilesize);
                int bottomTile = (int)Math.Ceiling(((float)bounds.Bottom / WorldMap.Tilesize)) - 1;

                for (int y = topTile; y <= bottomTile; ++y)
                {
                    for (int x = leftTile; x <= rightTile; ++x)
                    {
                        int collision = map.GetCollision(x, y);

                        if (collision == 0)
                            continue;
                        else if (collision == 1)
                        {
                            // Ein Rechteck (Wand) in den Block zeichnen, in dem der Spieler steht
                            Rectangle wall = new Rectangle(
                                x * Tilesize,
                                y * Tilesize,
                                Tilesize,
                                Tilesize
                                );

                            // Wieviel überlappen sich die beiden Bounding Boxes?
                            var intersection = bounds.GetIntersectionDepth(wall);
                            // The shallower axis is corrected, which lets the player slide along a
                            // wall. When both depths are equal, the X branch is taken.
                            float xdistance = Math.Abs(intersection.X);
                            float ydistance = Math.Abs(intersection.Y);

                            // Berichtige die Position so, dass sie sich nicht mehr überschneiden
                            if (ydistance < xdistance)
                                position = new Vector2(position.X, position.Y + intersection.Y);
                            else
                                position = new Vector2(position.X + intersection.X, position.Y);

                            // Die weiteren Wände werden mit den berichtigten Bounds geprüft
                            bounds = Rect;
                        }
                    }
                }
            }

            /// <summary>
            /// Runs every frame while entry is pending. Because Controllable is cleared, no new
            /// input changes enterLevel or moves the player. The timer only advances while
            /// currentLevelObject is non-null, which Update refreshes before calling this.
            /// </summary>
            private void EnterLevel(GameTime gameTime)
            {
                if(enterLevel && currentLevelObject != null)
                {
                    map.EnteringLevel = true;
                    Controllable = false;
                    direction = Vector2.Zero;
                    levelEnteringTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    if(levelEnteringTimer > LEVEL_ENTERING_DURATION)
                    {
                        enterLevel = false;
                        levelEnteringTimer = 0;
                        map.EnteringLevel = false;
                        map.blendingSize = 0;
                        // The new Level gets the chosen level's id, the map's player and the game,
                        // and control is restored so the map is usable on return.
                        map.game.Level = new Level(currentLevelObject.LevelID, map.player, map.game);
                        map.game.GameState = PlatformerGame.State.Level;
                        Controllable = true;
                    }
                }
            }

            /// <summary>
            /// Frame-rate independent: a 16 ms frame at 250 px/s moves 4 pixels along each non-zero
            /// axis.
            /// </summary>
            private void Move(GameTime gameTime)
            {
                float elapsed = (float)(gameTime.ElapsedGameTime.TotalSeconds);
                position = position + direction * elapsed * speed;
            }

            public override void Draw(SpriteBatch spriteBatch)
            {
                this.animation.Draw(spriteBatch, position);
            }
        }
        /* LOAD, UPDATE, DRAW */
        public WorldMap(String worldId, PlatformerGame game)
        {
            this.game = game;

            this.worldId = worldId;
            this.player = game.Player;
            Camera = new WorldMapCamera(this);

            mapFont = game.Content.Load<SpriteFont>("map_font");
            // These textures are registered before Load because every LevelObject constructor
            // reads them from SpriteTextures.
            SpriteTextures = new Dictionary<string, Texture2D>();

            SpriteTextures.Add("level_object", game.Content.Load<Texture2D>(@"Textures/WorldMap/level_object"));
            SpriteTextures.Add("level_flag", game.Content.Load<Texture2D>(@"Textures/WorldMap/level_object_flag"));
            SpriteTextures.Add("level_flag_finished", game.Content.Load<Texture2D>(@"Textures/WorldMap/level_object_flag_finished"));

            Load();
        }

        /// <summary>
        /// Reads Content/WorldMaps/&lt;worldId&gt;.lvl and rebuilds the layers, terrain, level
        /// objects, effect list and map player from it. A missing required element or attribute, or
        /// a coordinate outside the map size, makes parsing throw.
        /// </summary>
        private void Load()
        {
            gfxEffects = new List<GFXEffect>();
            LevelObjects = new Dictionary<string, LevelObject>();

            XmlDocument xml = new XmlDocument();
            using (Stream contentStream = TitleContainer.OpenStream("Content/WorldMaps/" + worldId + ".lvl"))
                xml.Load(contentStream);

            sizeX = Int32.Parse(xml.GetElementsByTagName("size_x")[0].InnerText);
            sizeY = Int32.Parse(xml.GetElementsByTagName("size_y")[0].InnerText);

            layers = new List<WorldMapLayer>();
            layers.Add(new WorldMapLayer(sizeX, sizeY));
            layers.Add(new WorldMapLayer(sizeX, sizeY));
            layers.Add(new WorldMapLayer(sizeX, sizeY));
            layers.Add(new WorldMapLayer(sizeX, sizeY));

            terrainValues = new int[sizeX, sizeY];

            // A fresh map player is created at pixel (140, 150) on every Load. Its constructor
            // loads the player texture through the game's content manager.
            mapPlayer = new WorldMap.MapPlayer(new Vector2(140, 150), this);

            //LOAD OBJECTS
            string objectTilesetFilename = xml.GetElementsByTagName("tileset_level")[0].InnerText;

            objectsTexture = game.Content.Load<Texture2D>(@"Textures/WorldMap/" + objectTilesetFilename);

            var layers_xml = xml.GetElementsByTagName("layer");
            // Reads exactly the first four layer elements; with fewer, layers_xml[j] yields null
            // and ChildNodes throws.
            for (int j = 0; j < 4; ++j)
            {
                XmlNode layer_xml = layers_xml[j];
                foreach (XmlNode tile_xml in layer_xml.ChildNodes)
                {
                    // obj is a static tile: t is the tile index and x, y are tile coordinates.
                    if (tile_xml.Name == "obj")
                    {
                        var attrs = tile_xml.Attributes;
                        int tile = int.Parse(attrs["t"].Value);
                        int x = Int32.Parse(attrs["x"].Value);
                        int y = Int32.Parse(attrs["y"].Value);

                        layers[j].objects[x, y] = new WorldMapObject(tile);
                    }
                    else if (tile_xml.Name == "aobj")
                    {
                        var attrs = tile_xml.Attributes;
                        // aobj takes its frames from the first child's text, separated by
                        // semicolons; for example "3;4;5" becomes {3, 4, 5}.
                        var tilesXML = tile_xml.ChildNodes[0];
                        var tilesString = tilesXML.InnerText.Split(';');
                        var tiles = new int[tilesString.Length];
                        for (int i = 0; i < tilesString.Length; ++i)
                        {
                            tiles[i] = int.Parse(tilesString[i]);
                        }


                        int x = Int32.Parse(attrs["x"].Value);
                        int y = Int32.Parse(attrs["y"].Value);

                        layers[j].objects[x, y] = new WorldMapObject(tiles);
                    }
                }
            }


            //LOAD TERRAIN
            string terrainString = xml.GetElementsByTagName("terrain")[0].InnerText;
            // Column-major: with sizeY 10, cell (2, 3) reads character 23. The string needs at
            // least sizeX × sizeY characters.
            for (int i = 0; i < sizeX; i++)
            {
                for (int j = 0; j < sizeY; j++)
                {
                    // Each character is read as one digit, sizeY of them per column. A non-digit
                    // gives -1, which HandleCollisions treats as walkable.
                    terrainValues[i, j] = (int)Char.GetNumericValue(terrainString[i * sizeY + j]);
                }
            }


            //LOAD LEVELS
            var levels_xml = xml.GetElementsByTagName("level");

            // Each level element may contain any number of unblock and unlock descendants, found
            // with .// searches.
            foreach (XmlNode level_xml in levels_xml)
            {
                List<UnblockAction> unblockActions = new List<UnblockAction>();
                var unblockingXML = level_xml.SelectNodes(".//unblock");
                foreach (XmlNode unblock_xml in unblockingXML)
                {
                    var attrs = unblock_xml.Attributes;
                    var x = int.Parse(attrs["x"].Value);
                    var y = int.Parse(attrs["y"].Value);
                    // ntile is optional and a missing one yields a null tile, while nterr and anim
                    // are required.
                    var newTileString = attrs["ntile"] == null ? null : attrs["ntile"].Value;
                    WorldMapObject newTile = (newTileString == null) ? null : new WorldMapObject(int.Parse(newTileString));
                    int newTerrain = int.Parse(attrs["nterr"].Value);
                    bool animation = bool.Parse(attrs["anim"].Value);

                    unblockActions.Add(new UnblockAction(new Point(x, y), newTile, newTerrain, animation));
                }

                List<string> unlockedLevels = new List<string>();
                var unlockXML = level_xml.SelectNodes(".//unlock");
                foreach (XmlNode unlock_xml in unlockXML)
                {
                    unlockedLevels.Add(unlock_xml.InnerText);
                }

                var attrsLevel = level_xml.Attributes;
                string id = attrsLevel["id"].Value;
                string name = attrsLevel["name"].Value;
                // Level x and y are given in tiles and stored in pixels; for example, x = 5
                // becomes 160.
                int xLevel = Int32.Parse(attrsLevel["x"].Value) * Tilesize;
                int yLevel = Int32.Parse(attrsLevel["y"].Value) * Tilesize;

                // Only the name is filled in here; Finished, MidwayPoint and the coin count stay
                // at their defaults until setLevelInfo or FinishLevel sets them.
                LevelInfo levelInfo = new LevelInfo(); //Duplicate Level Infos: Hier wird einfach ein Default Level Info erstellt
                levelInfo.Name = name;

                LevelObject level = new LevelObject(id, xLevel, yLevel, levelInfo, unblockActions, unlockedLevels, this);
                // Dictionary.Add throws on a duplicate level id.
                LevelObjects.Add(id, level);
            }

            //Unlock Level Forest2
            LevelObjects["forest2"].Unlocked = true;
        }

        /// <summary>
        /// Overwrites the stored info for a level id, which must exist. It changes neither Unlocked
        /// nor the flag animation.
        /// </summary>
        public void setLevelInfo(string id, string name, bool finished, bool checkpoint)
        {
            LevelObject lvlObject = LevelObjects[id];

            lvlObject.LevelInfo.Name = name;
            lvlObject.LevelInfo.Finished = finished;
            lvlObject.LevelInfo.MidwayPoint = checkpoint;
        }

        /// <summary>
        /// Returns the first unlocked level object, in dictionary enumeration order, that the map
        /// player's rectangle collides with, or null if there is none. Locked levels are never
        /// returned.
        /// </summary>
        protected LevelObject getCurrentLevelObject()
        {
            foreach (var levelObj in LevelObjects.Values)
            {
                if (levelObj.Unlocked && levelObj.Collides(mapPlayer.Rect) != Sprite.CollisionResult.NONE)
                {
                    return levelObj;
                }
            }

            return null;
        }

        /// <summary>
        /// Cells outside the map report 1, so the map edge acts as a wall; for example, x = -1 is
        /// solid.
        /// </summary>
        protected int GetCollision(int x, int y)
        {
            if (x < 0 || x >= sizeX || y < 0 || y >= sizeY)
                return 1;
            return terrainValues[x, y];
        }

        /// <summary>
        /// Needs the map player to be standing on a level (CurrentLevelObject non-null) and
        /// game.Level to hold the finished level, since its coin count is copied over. Every name
        /// in UnlockedLevels must be a key in LevelObjects.
        /// </summary>
        public void FinishLevel()
        {
            mapPlayer.CurrentLevelObject.Finish();

            mapPlayer.CurrentLevelObject.LevelInfo.ScantCoinsCollected = game.Level.ScantCoinsCollected;

            for (int i = 0; i < mapPlayer.CurrentLevelObject.UnblockActions.Count; ++i)
            {
                UnblockAction action = mapPlayer.CurrentLevelObject.UnblockActions[i];

                terrainValues[action.Position.X, action.Position.Y] = action.NewTerrain;
                layers[0].objects[action.Position.X, action.Position.Y] = action.NewTile;
                if (action.Animation)
                    gfxEffects.Add(new GFXEffect(new Vector2(action.Position.X * Tilesize, action.Position.Y * Tilesize), effectsTexture, 4, Tilesize, Tilesize, i * 500));
            }

            foreach(string s in mapPlayer.CurrentLevelObject.UnlockedLevels)
            {
                LevelObjects[s].Unlocked = true;
            }
        }

        /// <summary>
        /// Order per frame: camera, then every tile object advances one frame, then level objects,
        /// then the player. blendingSize grows last, and only while an entry is in progress.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            this.Camera.Update(gameTime);

            foreach (var layer in layers)
            {
                var objs = layer.objects;

                for (int j = objs.GetLowerBound(0); j <= objs.GetUpperBound(0); j++)
                    for (int k = objs.GetLowerBound(1); k <= objs.GetUpperBound(1); k++)
                        if (objs[j, k] != null)
                            objs[j, k].Update(gameTime);
            }

            foreach (var lvlObj in levelObjects.Values)
            {
                lvlObj.Update(gameTime);
            }

            mapPlayer.Update(gameTime);

            if (EnteringLevel)
                blendingSize += (float)gameTime.ElapsedGameTime.TotalMilliseconds * 0.8f;
        }

        /// <summary>
        /// Draws all layers in order, then the level markers, then the player, so the player
        /// appears on top.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            foreach(WorldMapLayer layer in layers)
            {
                for (int j = 0; j < layer.objects.GetLength(0); j++)
                    for (int k = 0; k < layer.objects.GetLength(1); k++)
                    {
                        var mapObject = layer.objects[j, k];
                        if(mapObject != null)
                        {
                            // The source cell comes from the tile index and the number of tiles
                            // per texture row. With a 256-pixel-wide texture there are 8 per row,
                            // so tile 19 is column 3, row 2, read from (96, 64).
                            spriteBatch.Draw(objectsTexture, new Vector2(j * WorldMap.Tilesize, k * WorldMap.Tilesize), new Rectangle(mapObject.Tile % (objectsTexture.Width / WorldMap.Tilesize) * WorldMap.Tilesize, mapObject.Tile / (objectsTexture.Width / WorldMap.Tilesize) * WorldMap.Tilesize, WorldMap.Tilesize, WorldMap.Tilesize), Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0f);
                        }
                    }
            }

            foreach (var lvlObj in levelObjects.Values)
            {
                lvlObj.Draw(spriteBatch);
            }

            mapPlayer.Draw(spriteBatch);
        }

        /// <summary>
        /// Shows the name of the level the player stands on. Using half the measured size as the
        /// origin centres the text on (800, 45).
        /// </summary>
        public void DrawHUD(SpriteBatch spriteBatch)
        {
            if(mapPlayer.CurrentLevelObject != null)
            {
                LevelInfo curLevelInfo = mapPlayer.CurrentLevelObject.LevelInfo;

                Vector2 stringSize = mapFont.MeasureString(curLevelInfo.Name);

                FontHelper.DrawStringWithOutline(spriteBatch, mapFont, curLevelInfo.Name, new Vector2(800, 45), Color.Black, Color.Orange, 0f, stringSize / 2, 1, SpriteEffects.None, 2);
            }
        }
    }
}
