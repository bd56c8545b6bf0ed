/*
 * Loads a tile-based platformer level from an XML ".lvl" file and then runs its per-frame update
 * and draw. The constructor calls LoadLevel, which fills four background layers, four foreground
 * tile grids, NPCs and entry and goal points, and hands sprite elements to an overridable hook.
 * Update advances NPCs, camera, player, animated tiles, queued block removals, sprites, effects
 * and particles, and switches into an ending branch once Finish has been called. GetCollision
 * resolves a tile coordinate to a collision value by looking through the foreground layers in
 * order. Draw expects an open SpriteBatch from the caller and leaves its own camera-space batch
 * open when it returns.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using PlatformerEngine.ParticleEngine;
using System.IO;

namespace PlatformerEngine
{
    public class Level
    {
        /// <summary>
        /// Milliseconds between animation steps of the ActionObject tiles; Update advances them
        /// only once the accumulated frame time exceeds this value.
        /// </summary>
        private const float ACTION_INTERVAL = 100;

        // Kollisionen, die Spieler-Unterklassen in OnBlockCollision auswerten (Werte aus Blocks)
        public const int NORMAL_COLLISION = Blocks.Solid;
        /// <summary>
        /// These constants carry the Blocks values under Level names, so player subclasses can
        /// compare the value from GetCollision against them.
        /// </summary>
        public const int LAVA_COLLISION = Blocks.Death;
        public const int KILL_COLLISION = Blocks.Hurt;
        public const int BOUNCE_COLLISION = Blocks.Bounce;
        public const int BOOST_LEFT_COLLISION = Blocks.BoostLeft;
        public const int BOOST_RIGHT_COLLISION = Blocks.BoostRight;
        public const int ICE_COLLISION = Blocks.Sticky;
        // Seite, auf der von oben gelandet wurde
        public const int BOTTOM_COLLISION = Collision.BOTTOM;

        /// <summary>
        /// Used as the level file's base name: LoadLevel opens levelID + ".lvl".
        /// </summary>
        private string levelID;
        public string LevelID { get { return levelID; } }

        /// <summary>
        /// Level width and height in tiles, read from size_x and size_y; they size every foreground
        /// grid and bound GetCollision and the visible-tile loops.
        /// </summary>
        public int sizeX;
        public int sizeY;

        private Camera camera;
        public Camera Camera { get { return camera;} set { camera = value; }}

        private String shader;
        public string Shader { get { return shader; } set { shader = value; } }

        /// <summary>
        /// The constructor sets player.Level and calls Init before LoadLevel runs, so sprite and
        /// NPC loading can already reach the player.
        /// </summary>
        public Player player;

        protected Color backgroundColor;
        public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; } }

        protected Texture2D backgroundGradientTexture;
        /// <summary>
        /// LoadLevel always creates exactly four entries; a layer whose Texture stays null is
        /// skipped in Draw.
        /// </summary>
        protected BackgroundLayer[] backgroundLayers;

        public BackgroundLayer[] BackgroundLayers { get { return backgroundLayers; } set { backgroundLayers = value; } }

        protected ForegroundLayer[] foregroundLayers;
        public ForegroundLayer[] ForegroundLayers { get { return foregroundLayers; } set { foregroundLayers = value; } }

        protected List<Sprite> sprites;
        public List<Sprite> Sprites { get { return sprites; } set { sprites = value; } }

        /// <summary>
        /// NPCs are updated and drawn only while on screen, and they keep updating while an NPC
        /// dialog pauses the rest of Update.
        /// </summary>
        protected List<NPC> NPCs;

        //Audio
        protected AudioEngine audioEngine;
        protected WaveBank waveBank;

        //Effects
        protected List<GFXEffect> gfxEffects;
        public List<GFXEffect> GFXEffects { get { return gfxEffects; } set { gfxEffects = value; } }

        Random random;
        public Random Random { get { return random; } set { random=value; } }

        protected Dictionary<string, ParticleEngine.ParticleEngine> particleEngines;
        public Dictionary<string, ParticleEngine.ParticleEngine> ParticleEngines { get { return particleEngines; } set { particleEngines = value; } }

        /// <summary>
        /// One flag per collectible slot, five in total; nothing in this class sets or reads the
        /// entries.
        /// </summary>
        bool[] scantCoinsCollected = new Boolean[5];
        public bool[] ScantCoinsCollected { get { return scantCoinsCollected; } set { scantCoinsCollected = value; } }

        List<Sprite> collectedItems;
        public List<Sprite> CollectedItems { get { return collectedItems; } set { collectedItems = value; } }

        /// <summary>
        /// Set by Finish from levelTimer, so it holds the elapsed level time in milliseconds.
        /// </summary>
        public float EndTime { get; set; }
        public bool LevelEnding { get; set; }
        /// <summary>
        /// Blocks queued by DestroyBlock; Update removes them from the grid in one batch, so a
        /// removal never changes a grid in the middle of that frame's collision checks.
        /// </summary>
        private List<Block> blocksToDestroy {get; set;}

        //Paths and Goals
        protected Point startEntryPoint;
        /// <summary>
        /// Set only when the file has a second path element; otherwise it keeps its default value
        /// of Point.Zero.
        /// </summary>
        protected Point midEntryPoint;
        protected Point goalPoint;

        //Blocks
        private float blockDestroyTimer;

        //Action Blocks
        private float objectActionTimer;

        //Blending
        protected Texture2D blendingTexture;
        protected float alphaBlendingValue;

        //HUD
        public Texture2D messageBoxTexture;
        public SpriteFont hudFont;
        public SpriteFont dialogFont;

        public bool Paused { get; set; }

        /// <summary>
        /// Accumulates game time in milliseconds and only while no NPC dialog is open.
        /// </summary>
        protected float levelTimer;
        private float blendingSize;
        private bool levelEntering;
        protected float levelEnteringTimer;

        /// <summary>
        /// Set by Cancel; while true, Update adds frame milliseconds to levelCancelingTimer and
        /// calls DoLevelCancelling every frame.
        /// </summary>
        public bool levelCanceling;
        protected float levelCancelingTimer;

        /// <summary>
        /// Unlike the entering and canceling timers, this one is advanced in seconds.
        /// </summary>
        protected float levelEndingTimer;

        //Dialog
        public bool NPCDialog { get; set; }

        //Game
        public PlatformerGame game;

        public SoundBank SoundBank { get; protected set; }

        //Music
        protected Song music;
        protected bool playMusic;

        /// <summary>
        /// Order matters: the player is attached and initialised before LoadLevel, and the player
        /// is placed only after LoadLevel has read startEntryPoint. LoadLevel is virtual and runs
        /// from this constructor, so a subclass override runs before that subclass's own
        /// constructor body.
        /// </summary>
        public Level(String id, Player player, PlatformerGame game)
        {
            this.levelID = id;
            this.game = game;

            blendingTexture = game.blankTexture;
            hudFont = game.fontMain;
            dialogFont = game.fontDialog;

            this.Camera = new Camera(this);

            sprites = new List<Sprite>();
            NPCs = new List<NPC>();

            gfxEffects = new List<GFXEffect>();
            particleEngines = new Dictionary<string, PlatformerEngine.ParticleEngine.ParticleEngine>();

            random = new Random();
            blocksToDestroy = new List<Block>();
            collectedItems = new List<Sprite>();

            this.player = player;
            this.player.Level = this;
            this.player.Init();

            this.LoadLevel();
            // Entry points are in tiles; the player's height is subtracted so its feet rest on the
            // top edge of the entry tile. Example: start (3, 10), Tilesize 32 and a 64-pixel-tall
            // player give (96, 256).
            this.player.Position = new Vector2(startEntryPoint.X*PlatformerGame.Tilesize, startEntryPoint.Y*PlatformerGame.Tilesize - this.player.Rect.Height);

            // playMusic is true only when LoadLevel found a music element and LoadSong returned a
            // non-null Song; the track then loops.
            if (playMusic)
            {
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Play(music);
            }

            //Blending-Effekt initialisieren
            blendingSize = 200;
            alphaBlendingValue = 1.0f;
            levelEntering = true;
        }

        protected virtual void LoadLevel()
        {
            // Any missing required element or attribute, or any number that cannot be parsed,
            // throws here and the level does not load. XmlResolver is set to null so that loading
            // the document resolves no external resources.
            XmlDocument xmlFile = new XmlDocument();
            xmlFile.XmlResolver = null;
            using (Stream fileStream = LoadLevelStream(levelID + ".lvl"))
            {
                xmlFile.Load( fileStream);
            }

            //Load Level
            sizeX = int.Parse(xmlFile.GetElementsByTagName("size_x")[0].InnerText);
            sizeY = int.Parse(xmlFile.GetElementsByTagName("size_y")[0].InnerText);

            // Music is optional; if the element is absent, playMusic stays false and the
            // constructor starts no playback.
            XmlNodeList musicNode = xmlFile.GetElementsByTagName("music");
            if (musicNode.Count > 0)
            {
                String musicFile = musicNode[0].InnerText;
                music = LoadSong(musicFile);
                if (music != null)
                    playMusic = true;
                else
                    playMusic = false;
            }
            else
            {
                playMusic = false;
            }
            // Shader is set only when the element exists; otherwise it keeps its default null.
            XmlNodeList shaderNodes = xmlFile.GetElementsByTagName("shader");
            if (shaderNodes.Count > 0)
                Shader = shaderNodes[0].InnerText;

            //Hintergründe erzeugen
            backgroundLayers = new BackgroundLayer[4];
            // All four layers exist even when the file names fewer, so Draw can iterate them
            // without null checks on the array entries.
            backgroundLayers[0] = new BackgroundLayer();
            backgroundLayers[1] = new BackgroundLayer();
            backgroundLayers[2] = new BackgroundLayer();
            backgroundLayers[3] = new BackgroundLayer();

            //Vordergründe erzeugen
            foregroundLayers = new ForegroundLayer[4];
            // Each foreground layer gets its own grid of sizeX by sizeY cells, indexed as
            // objects[x, y].
            foregroundLayers[0] = new ForegroundLayer(sizeX, sizeY);
            foregroundLayers[1] = new ForegroundLayer(sizeX, sizeY);
            foregroundLayers[2] = new ForegroundLayer(sizeX, sizeY);
            foregroundLayers[3] = new ForegroundLayer(sizeX, sizeY);

            //Hintergrundfarbe
            XmlNodeList backgroundColorNode = xmlFile.GetElementsByTagName("bgcolor");
            // The r, g and b attributes are parsed as integers for the Color constructor; without
            // bgcolor the color stays at its default.
            if (backgroundColorNode.Count > 0)
            {
                XmlAttributeCollection attributes = backgroundColorNode[0].Attributes;
                backgroundColor = new Color(int.Parse(attributes["r"].InnerText), int.Parse(attributes["g"].InnerText), int.Parse(attributes["b"].InnerText));
            }

            //Hintergründe
            XmlNodeList backgroundNodeList = xmlFile.GetElementsByTagName("background");
            // The n-th background element fills background layer n, so at most four background
            // elements fit. Children are read by position: texture, offset X, offset Y, repeat X,
            // repeat Y, scrolling, auto-scroll and scrolling speed.
            for (int i = 0; i < backgroundNodeList.Count; i++)
            {
                if (backgroundNodeList[i].HasChildNodes)
                {
                    XmlNodeList valueList = backgroundNodeList[i].ChildNodes;
                    backgroundLayers[i].Texture = LoadTexture("Backgrounds/" + valueList[0].InnerText);
                    backgroundLayers[i].OffsetX = int.Parse(valueList[1].InnerText);
                    backgroundLayers[i].OffsetY = int.Parse(valueList[2].InnerText);
                    backgroundLayers[i].RepeatX = bool.Parse(valueList[3].InnerText);
                    backgroundLayers[i].RepeatY = bool.Parse(valueList[4].InnerText);
                    backgroundLayers[i].Scrolling = bool.Parse(valueList[5].InnerText);
                    backgroundLayers[i].AutoScroll = bool.Parse(valueList[6].InnerText);
                    // The speed is parsed with German number formatting, so "0,5" reads as 0.5. If
                    // the eighth child is missing or unparsable, the exception is swallowed and
                    // the layer keeps its default speed.
                    try
                    {
                        backgroundLayers[i].ScrollingSpeed = float.Parse(valueList[7].InnerText, new System.Globalization.CultureInfo("de-DE"));
                    }
                    catch (Exception) { }
                }
            }

            //Noch erlaubt: 4
            XmlNodeList objectLayers = xmlFile.GetElementsByTagName("layer");
            
            //Alle Layer durchlaufen
            for(int i=0; i<4; i++) {
                // The loop always reads four layer elements, so the file must contain at least
                // four; object coordinates must also lie inside the sizeX by sizeY grid.
                XmlNode layer = objectLayers[i];
                XmlNodeList objects = layer.ChildNodes;
            
				//Games Objekte durchlaufen
				foreach(XmlNode o in objects) {
					// "obj" is a static tile with type (t), options (o), tile position (x, y) and
					// an optional tileset index (ts) that defaults to 0.
					if(o.Name == "obj") {
						XmlAttributeCollection attributes = o.Attributes;
						int type = int.Parse(attributes["t"].Value);
						int options = int.Parse(attributes["o"].Value);
						int xPos = int.Parse(attributes["x"].Value);
						int yPos = int.Parse(attributes["y"].Value);
                        int tilesetIndex = 0;
                        if (attributes["ts"] != null)
                            tilesetIndex = int.Parse(attributes["ts"].Value);

						// A later object at the same x and y in the same layer replaces an earlier
						// one.
						foregroundLayers[i].objects[xPos,yPos] = new GameObject(type,options, tilesetIndex);
					}
					else if(o.Name == "aobj") {
						// "aobj" is an animated tile: its first child holds a tile list and its
						// second child holds an interval list, both semicolon-separated, for
						// example "3;4;5".
						XmlAttributeCollection attributes = o.Attributes;
						//Tiles aus String lesen
						XmlNode tileNodes = o.ChildNodes[0];
                        // Each entry goes through int.Parse, so a trailing semicolon creates an
                        // empty entry and loading fails.
                        string[] tileString = tileNodes.InnerText.Split(';');
						int[] tiles = new int[tileString.Length];
						for(int j=0; j<tileString.Length; j++) {
                            tiles[j] = int.Parse(tileString[j]);
						}
						//Intervalle aus String lesen
						XmlNode intervalNodes = o.ChildNodes[1];
                        string[] intervalString = intervalNodes.InnerText.Split(';');
                        int[] intervals = new int[intervalString.Length];
                        for(int j=0; j<intervalString.Length; j++) {
                            intervals[j] = int.Parse(intervalString[j]);
                        }
						//ActionObject
						int xPos = int.Parse(attributes["x"].Value);
						int yPos = int.Parse(attributes["y"].Value);
                        int tilesetIndex = 0;
                        if (attributes["ts"] != null)
                            tilesetIndex = int.Parse(attributes["ts"].Value);

                        // The tile and interval arrays are passed through as read; their lengths
                        // are not compared here.
                        foregroundLayers[i].objects[xPos, yPos] = new ActionObject(tiles, intervals, tilesetIndex);
					}
				}
            }
            //Sonstige Objekte (Sprites) auslesen
            XmlNodeList spriteList = xmlFile.GetElementsByTagName("sprite");
            // Sprite coordinates are tile positions and are converted to pixels before LoadSprite
            // receives them, together with the raw node for any extra attributes.
            foreach (XmlNode o in spriteList) {
				XmlAttributeCollection attributes = o.Attributes;
				
				int xPos = int.Parse(attributes["x"].Value) * PlatformerGame.Tilesize;
                int yPos = int.Parse(attributes["y"].Value) * PlatformerGame.Tilesize;
				string type = attributes["t"].Value;
				Vector2 position = new Vector2(xPos, yPos);
				
				// The base LoadSprite does nothing, so a plain Level ignores every sprite element.
				LoadSprite(type, position,o);
			}

            // Each NPC uses a fixed 64 by 128 frame. row selects the animation row of its sprite
            // sheet and col gives the number of frames in that row.
            XmlNodeList npcNodeList = xmlFile.GetElementsByTagName("npc");
            foreach (XmlNode o in npcNodeList)
            {
                XmlAttributeCollection attributes = o.Attributes;

                int xPos = int.Parse(attributes["x"].Value) * PlatformerGame.Tilesize;
                int yPos = int.Parse(attributes["y"].Value) * PlatformerGame.Tilesize;
                Vector2 position = new Vector2(xPos, yPos);

                string name = attributes["name"].Value;
                string textureName = attributes["file"].Value;

                int animRow = int.Parse(attributes["row"].Value);
                int animationCount = int.Parse(attributes["col"].Value);

                // Each child of the npc element becomes one dialog, and each child of that dialog
                // becomes one text line. An NPC with two dialog children of three lines each
                // yields a list of two lists with three strings each.
                XmlNodeList dialogNodeList = o.ChildNodes;
                List<List<String>> dialogs = new List<List<string>>();
                foreach (XmlNode dialogNode in dialogNodeList)
                {
                    List<String> dialog = new List<String>();
                    XmlNodeList dialogChildren = dialogNode.ChildNodes;
                    foreach (XmlNode dialogChild in dialogChildren)
                    {
                        dialog.Add(dialogChild.InnerText);
                    }
                    dialogs.Add(dialog);
                }

                NPCs.Add(new NPC(position, 64, 128, name, dialogs, new Animation(LoadTexture("Sprites/" + textureName), animRow, 1, animationCount, 64, 128), false, this));
            }

            //Pfade für Levelübergänge
            XmlNodeList path = xmlFile.GetElementsByTagName("path");
            // The first path element is the start and the second, if present, the mid entry point;
            // both are in tiles. With no path element the player starts at tile (0, 0).
            if(path.Count > 0) {
				startEntryPoint = new Point(int.Parse(path[0].Attributes["xpos"].Value), int.Parse(path[0].Attributes["ypos"].Value));
				if(path.Count > 1)
					midEntryPoint = new Point(int.Parse(path[1].Attributes["xpos"].Value), int.Parse(path[1].Attributes["ypos"].Value));
			}
            else
                startEntryPoint = Point.Zero;

            // The goal is read only when present and falls back to tile (0, 0); this class stores
            // it but never reads it.
            XmlNodeList goal = xmlFile.GetElementsByTagName("goal");
            if (goal.Count > 0)
            {
                goalPoint = new Point(int.Parse(goal[0].Attributes["xpos"].Value), int.Parse(goal[0].Attributes["ypos"].Value));
            }
            else
                goalPoint = Point.Zero;
        }

        /// <summary>
        /// Virtual, so a subclass can load level files from somewhere other than the title
        /// container's Content/Levels folder.
        /// </summary>
        protected virtual Stream LoadLevelStream(String fileName)
        {
            return TitleContainer.OpenStream("Content/Levels/" + fileName);
        }

        /// <summary>
        /// Loads from Audio/BGM through the game's ContentManager; an override that returns null
        /// turns music off for the level.
        /// </summary>
        public virtual Song LoadSong(String name)
        {
            return game.Content.Load<Song>("Audio/BGM/" + name);
        }

        /// <summary>
        /// Also used for NPC sheets (Sprites/...) and background images (Backgrounds/...), all
        /// relative to the Textures folder.
        /// </summary>
        public virtual Texture2D LoadTexture(String name)
        {
            return game.Content.Load<Texture2D>("Textures/" + name);
        }


        /// <summary>
        /// Extension point that turns a sprite element's type string into a Sprite; an override
        /// adds it to sprites to give it updates, collisions and drawing.
        /// </summary>
        protected virtual void LoadSprite(string type, Vector2 position, XmlNode node)
        {
        }

        /// <summary>
        /// Builds a vertical gradient texture row by row, with every pixel in a row sharing one
        /// color.
        /// </summary>
        private Texture2D CreateGradientBG(int width, int height, Color color1, Color color2)
        {
            Texture2D backgroundGradientTexture = new Texture2D(game.graphics.GraphicsDevice, width, height);
            Color[] colorArr = new Color[height*width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The step is y/height, so row 0 is exactly color1 and the last row stops one
                    // step short of color2. Example: for height 100, row 50 is the midpoint blend.
                    float colorStep = (float)y/(float)height;
                    colorArr[y*width+x] = Color.Lerp(color1, color2, colorStep);
                }
            }
            backgroundGradientTexture.SetData(colorArr);
            return backgroundGradientTexture;
        }

        /// <summary>
        /// Only raises the flag; Update drives the actual canceling through DoLevelCancelling on
        /// each later frame that is not ending.
        /// </summary>
        public void Cancel()
        {
            levelCanceling = true;
            blendingSize = 0.0f;
        }

        /// <summary>
        /// Clearing sprites first stops all sprite updates and collisions. From the next Update on,
        /// the ending branch runs in place of the normal sprite, effect and particle updates, and
        /// the player stops taking control input.
        /// </summary>
        public void Finish()
        {
            sprites.Clear();
            EndTime = levelTimer;
            LevelEnding = true;
            player.Controllable = false;
        }

        /// <summary>
        /// Items are laid out in a row 70 pixels apart, 120 pixels above the bottom edge. Example:
        /// with two items already collected, the third goes to x = 50 + 2 * 70 = 190.
        /// </summary>
        public void AddCollectedItem(Sprite item)
        {
            item.Position = new Vector2(50+CollectedItems.Count*70, PlatformerGame.Height-120);
            collectedItems.Add(item);
        }

        /// <summary>
        /// Convenience overload that drops the layer index.
        /// </summary>
        public int GetCollision(int xpos, int ypos)
        {
            int layer;
            return GetCollision(xpos, ypos, out layer);
        }

        /// <summary>
        /// Coordinates are tile indices. The layer output is the index of the layer whose object
        /// decided the result and stays 0 for the out-of-bounds cases.
        /// </summary>
        public int GetCollision(int xpos, int ypos, out int layer)
        {
            layer = 0;
            //Blick auf die Welt bestimmt die Kollision bei x < 0 oder x > sizeX
            if (xpos < 0 || xpos >= sizeX)
                return Blocks.Solid;

            // Above the top edge is open, so the player can jump past the top of the level.
            if (ypos < 0)
                return Blocks.Passable;

            //Fall in den Abgrund
            if (ypos >= sizeY)
            {
                // The first three rows below the level are still passable, and from the fourth
                // onward the result is death. With sizeY 20, ypos 20 to 22 return Passable and
                // ypos 23 marks the player as falling and returns Death.
                if (ypos - sizeY > 2)
                {
                    player.isFallingIntoDeath = true;
                    return Blocks.Death;
                }
                else
                    return Blocks.Passable;
            }

            GameObject go;
            // Layers are checked from 0 to 3. The first non-null object whose OnTouch is not
            // Passable decides the result, so a solid tile in a lower-index layer hides whatever
            // lies behind it.
            go = foregroundLayers[0].objects[xpos, ypos];
            if (go == null || go.OnTouch == Blocks.Passable)
            {
                //Test für Layer 2
                go = foregroundLayers[1].objects[xpos, ypos];
                layer = 1;
                if (go == null || go.OnTouch == Blocks.Passable)
                {
                    //Test für Layer 3
                    go = foregroundLayers[2].objects[xpos, ypos];
                    layer = 2;
                    if (go == null || go.OnTouch == Blocks.Passable)
                    {
                        //Test für Layer 4
                        go = foregroundLayers[3].objects[xpos, ypos];
                        layer = 3;
                        // Only layer 3 returns Passable for an empty cell; a non-null object there
                        // returns its own OnTouch, even if that is Passable.
                        if (go == null)
                            return Blocks.Passable;
                    }
                }
            }

            return go.OnTouch;

        }

        /// <summary>
        /// Removal is deferred: the block is only queued here, and Update clears it at least 50 ms
        /// later in a batch.
        /// </summary>
        public void DestroyBlock(int x, int y, int layer)
        {
            blocksToDestroy.Add(new Block(x, y, layer));
        }

        /// <summary>
        /// NPCs update and collide with the player first, even while a dialog is open. When
        /// NPCDialog is set, the method returns before time, camera, player and world advance,
        /// which freezes the rest of the level.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // The absolute camera offset, divided by the tile size, gives the top-left visible
            // tile. Both the NPC and sprite isOnScreen checks and the tile animation window start
            // from it.
            int xMin = (int)Math.Abs(Camera.Position.X);
            int yMin = (int)Math.Abs(Camera.Position.Y);
            int xTile = xMin / PlatformerGame.Tilesize;
            int yTile = yMin / PlatformerGame.Tilesize;

            //NPCs
            foreach (NPC npc in NPCs)
            {
                // NPCs that are off screen neither update nor receive player collisions.
                if (npc.isOnScreen(xTile, yTile))
                {
                    npc.Update(gameTime);
                    int collisionSide = npc.Collides(player.Rect);
                    if (collisionSide != Collision.NONE)
                    {
                        npc.OnPlayerCollision(collisionSide, player);
                    }
                }
            }

            if (NPCDialog)
                return;
            //Spielzeit erhöhen
            levelTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            //Kamera updaten
            Camera.Update(gameTime);

            //SpielerUpdate
            player.Update(gameTime);

            //Blöcke animieren
            objectActionTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            // The timer resets to 0 instead of subtracting the interval, so leftover time is
            // dropped and a step happens at most once per frame.
            if (objectActionTimer > ACTION_INTERVAL)
            {
                objectActionTimer = 0;
                for (int layer = 0; layer < 4; layer++)
                {
                    // Only visible tiles animate: the window spans a screen's worth of tiles plus
                    // one, clipped to the level. Example: a 1280-pixel-wide screen with 64-pixel
                    // tiles covers columns xTile to xTile + 20.
                    for (int i = xTile; i < sizeX && i < (xTile + PlatformerGame.Width / PlatformerGame.Tilesize) + 1; i++)
                    {
                        for (int j = yTile; j < sizeY && j < (yTile + PlatformerGame.Height / PlatformerGame.Tilesize) + 1; j++)
                        {
                            GameObject go = foregroundLayers[layer].objects[i, j];
                            if (go != null)
                            {
                                if (go is ActionObject)
                                    ((ActionObject)go).Update();
                            }
                        }
                    }
                }
            }

            //Blöcke zerstören
            if (blocksToDestroy.Count > 0)
            {
                // The delay timer runs only while blocks are queued and resets after each batch.
                blockDestroyTimer += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (blockDestroyTimer > 50)
                {
                    blockDestroyTimer = 0;
                    foreach (Block block in blocksToDestroy)
                    {
                        // The queued removals are applied only now, so they take effect after this
                        // frame's player update has already done its collision checks.
                        ForegroundLayers[block.Layer].objects[block.X, block.Y] = null;
                    }
                    blocksToDestroy.Clear();
                }
            }

            // While the level is ending, only DoLevelEnding runs in this branch; sprites, effects,
            // particles and the entering and canceling hooks are not updated.
            if (this.LevelEnding)
            {
                float timediff = (float)gameTime.ElapsedGameTime.TotalSeconds;
                levelEndingTimer += timediff;
                DoLevelEnding();
            }
            else
            {
                // Standing is cleared once per frame before sprites update, so it ends up true
                // only if some sprite update sets it again this frame.
                player.Standing = false;

                //Sprites updaten
                for (int i = 0; i < sprites.Count; i++)
                {
                    Sprite sprite = sprites[i];
                    if (sprite.isOnScreen(xTile, yTile))
                    {
                        sprite.Update(gameTime);
                        // Each pair is tested once, with j starting after i, and both sprites are
                        // notified with the same side value. Only sprite i has to be on screen;
                        // sprite2 is tested regardless.
                        for (int j = i + 1; j < sprites.Count; j++)
                        {
                            Sprite sprite2 = sprites[j];
                            int collisionSide = sprite.Collides(sprite2.Rect);
                            if (collisionSide != Collision.NONE)
                            {
                                // A callback can change the sprites list, and the loop re-reads
                                // Count on each pass instead of caching it.
                                sprite.OnSpriteCollision(collisionSide, sprite2);
                                sprite2.OnSpriteCollision(collisionSide, sprite);
                            }
                        }
                        if (sprite is ICollectable)
                        {
                            // RemoveAt(i--) keeps the loop on the sprite that moves into this slot.
                            if (((ICollectable)sprite).Collected)
                                sprites.RemoveAt(i--);
                        }

                        if (sprite is Bullet)
                        {
                            if (((Bullet)sprite).Dead)
                                sprites.RemoveAt(i--);
                        }
                    }
                    else
                    {
                        // Off-screen bullets are discarded at once; other off-screen sprites
                        // remain but are not updated.
                        if (sprite is Bullet)
                            sprites.RemoveAt(i--);
                    }
                }
                // Finished effects are removed in the same pass, and the index is decremented so
                // the next effect is not skipped.
                for(int i=0;i<gfxEffects.Count;i++)
                {
                    GFXEffect effect = gfxEffects[i];
                    effect.Update(gameTime);
                    if (effect.Done)
                        gfxEffects.RemoveAt(i--);
                }

                // All particle engines update every non-ending frame, whether or not they are on
                // screen.
                foreach (KeyValuePair<String, ParticleEngine.ParticleEngine> kvp in particleEngines)
                    kvp.Value.Update(gameTime);

                // levelEntering is set true in the constructor, so DoLevelEntering runs from the
                // first non-ending frame; nothing in this class clears the flag.
                if (levelEntering)
                {
                    float timediff = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    levelEnteringTimer += timediff;
                    DoLevelEntering();
                }

                if (levelCanceling)
                {
                    float timediff = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    levelCancelingTimer += timediff;
                    DoLevelCancelling();
                }

                
            }
        }

        /// <summary>
        /// Hooks for subclass transitions. Update calls each one every frame while its flag is set,
        /// after advancing the matching timer: milliseconds for entering and canceling, seconds for
        /// ending.
        /// </summary>
        protected virtual void DoLevelEntering()
        {
        }

        protected virtual void DoLevelCancelling()
        {
        }

        protected virtual void DoLevelEnding()
        {
        }

        /// <summary>
        /// The caller must have begun spriteBatch, because the first End here closes that batch.
        /// Each background layer then gets its own Begin and End, and the final camera-space batch
        /// is left open for the caller to end.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            int xMin = (int)Math.Abs(Camera.Position.X);
            int yMin = (int)Math.Abs(Camera.Position.Y);
            // A positive camera X would otherwise start the visible range at a nonzero column, so
            // drawing is pinned to the left edge of the level.
            if (Camera.Position.X > 0)
                xMin = 0;

            int xTile = xMin / PlatformerGame.Tilesize;
            int yTile = yMin / PlatformerGame.Tilesize;

            //Color Gradient im Hintergrund
            if (backgroundGradientTexture != null)
            {
                spriteBatch.Draw(backgroundGradientTexture, new Vector2(xMin, yMin), Color.White);
                spriteBatch.Draw(backgroundGradientTexture, new Vector2(xMin + PlatformerGame.Width, yMin), Color.White);
            }
            // The gradient is drawn in the caller's batch before it is closed; this class never
            // assigns backgroundGradientTexture, so that branch is skipped unless a subclass sets
            // it.
            spriteBatch.End();

            //Hintergründe zeichen
            foreach(BackgroundLayer bgLayer in backgroundLayers)
            {
                if (bgLayer.Texture != null)
                {
                    // LinearWrap lets a source rectangle that starts beyond the texture edge wrap
                    // around, which produces the scrolling repeat without extra geometry.
                    spriteBatch.Begin(SpriteSortMode.Deferred, null, SamplerState.LinearWrap, null, null, null, null);
                    // One copy more than fits on screen covers the gap left by the offset.
                    // Example: an 800-pixel screen and a 256-pixel texture give 800/256 + 1 = 4
                    // copies.
                    int copiesX = PlatformerGame.Width / bgLayer.Texture.Width + 1;
                    int copiesY = PlatformerGame.Height / bgLayer.Texture.Height + 1;
                    if (bgLayer.RepeatX)
                    {
                        for (int i = 0; i < copiesX; i++)
                        {
                            // The source X shifts by the camera offset times ScrollingSpeed for
                            // parallax. Example: speed 0.5 at xMin 400 samples from x = 200, so
                            // the layer moves at half the camera's speed.
                            spriteBatch.Draw(bgLayer.Texture, new Vector2(i * bgLayer.Texture.Width + bgLayer.OffsetX, bgLayer.OffsetY), new Rectangle((int)(xMin*bgLayer.ScrollingSpeed), 0, bgLayer.Texture.Width, bgLayer.Texture.Height), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1);
                        }
                    }
                    else
                    {
                        // A non-repeating layer is drawn once at its offset, with yMin added to
                        // its vertical position.
                        spriteBatch.Draw(bgLayer.Texture, new Vector2(bgLayer.OffsetX, yMin + bgLayer.OffsetY), Color.White);
                    }

                    // When both repeat flags are set, the first row is drawn again by the nested
                    // loop, so tiles in that row are drawn twice.
                    if (bgLayer.RepeatY)
                    {
                        for (int j = 0; j < copiesY; j++)
                        {
                            spriteBatch.Draw(bgLayer.Texture, new Vector2(bgLayer.OffsetX, j * bgLayer.Texture.Height + bgLayer.OffsetY), new Rectangle((int)(xMin * bgLayer.ScrollingSpeed), 0, bgLayer.Texture.Width, bgLayer.Texture.Height), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1);
                            if (bgLayer.RepeatX)
                            {
                                for (int i = 0; i < copiesX; i++)
                                {
                                    spriteBatch.Draw(bgLayer.Texture, new Vector2(i * bgLayer.Texture.Width + bgLayer.OffsetX, j * bgLayer.Texture.Height + bgLayer.OffsetY), new Rectangle((int)(xMin * bgLayer.ScrollingSpeed), 0, bgLayer.Texture.Width, bgLayer.Texture.Height), Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1);
                                }
                            }
                        }
                    }
                    spriteBatch.End();
                }
            }

            //Levelobjekte zeichnen
            spriteBatch.Begin(SpriteSortMode.Deferred, null, SamplerState.PointClamp, null, null, null, Camera.GetMatrix());
            // Layers are drawn in order from 0 to 3. Deferred sort mode ignores layer depth, so
            // layer 3 is drawn on top and sprites, NPCs, effects and the player come after all
            // tiles.
            for (int layer = 0; layer < 4; layer++)
            {
                // The drawn window extends two tiles past a screen's worth, one more than the
                // animation window, so tiles entering the view are already drawn.
                for(int i=xTile; i<sizeX && i<(xTile+PlatformerGame.Width / PlatformerGame.Tilesize)+2; i++) {
                    for(int j=yTile; j<sizeY && j<(yTile+PlatformerGame.Height / PlatformerGame.Tilesize)+2; j++) {
                        GameObject go = foregroundLayers[layer].objects[i,j];
                        if(go != null) {
                            // TilesetIndex must be a valid index into game.Tilesets, as given by
                            // the optional ts attribute in the level file.
                            Tileset ts = game.Tilesets[go.TilesetIndex];
                            Texture2D tex = ts.Texture;
                            int size = ts.Tilesize;
                            int offset = ts.Offset;
                            // Tile numbers count row by row across the tileset, and offset is the
                            // spacing between cells. Example: a 256-pixel-wide sheet with 32-pixel
                            // tiles has 8 columns; tile 10 is column 2, row 1, and with offset 1
                            // its source is (66, 33).
                            int columnCount = tex.Width / size;
                            int x = go.Tile % columnCount;
                            int y = go.Tile / columnCount;
                            // The destination cell is always PlatformerGame.Tilesize, so a tileset
                            // with a different cell size is scaled to fit.
                            spriteBatch.Draw(tex,
                                             new Rectangle(i * PlatformerGame.Tilesize, j * PlatformerGame.Tilesize, PlatformerGame.Tilesize, PlatformerGame.Tilesize),
                                             new Rectangle(x * size + x * offset,
                                                           y * size + y * offset,
                                                           size,
                                                           size),
                                                           Color.White,
                                                           0f,
                                                           Vector2.Zero,
                                                           SpriteEffects.None,0.6f - layer*0.1f);
                        }
                    }
                }
            }

            //Sprites zeichnen
            foreach (Sprite sprite in sprites)
            {
                // Off-screen sprites stay in the list and are only skipped when drawing.
                if(sprite.isOnScreen(xTile,yTile))
                    sprite.Draw(spriteBatch);
            }

            foreach (NPC npc in NPCs)
            {
                if (npc.isOnScreen(xTile, yTile))
                    npc.Draw(spriteBatch);
            }

            foreach (GFXEffect effect in gfxEffects)
            {
                effect.Draw(spriteBatch);
            }

            // Particle engines draw after effects and before the player, so the player always
            // appears on top of them.
            foreach (KeyValuePair<String, ParticleEngine.ParticleEngine> kvp in particleEngines)
                kvp.Value.Draw(spriteBatch);

            //Spieler zeichnen
            player.Draw(spriteBatch);
        }

        /// <summary>
        /// Empty hook for subclass HUD drawing; the game calls it separately from Draw.
        /// </summary>
        public virtual void DrawHUD(SpriteBatch spriteBatch)
        {
        }
    }
}
