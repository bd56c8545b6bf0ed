/*
 * Runs one level of a game project. The constructor takes the project file path and the level
 * name, stores the project folder in the static GamePath and fixes the screen at 1920x1080.
 * LoadContent creates the player first. It then reads the XML project profile to fill Tilesize,
 * the path properties, the tileset list, the sprite preset table and any custom character graphics
 * and physics, and builds the level last. Project textures are read straight from image files
 * under GamePath's Textures folder; only the UI assets go through the content pipeline. MyLevel
 * reads GamePath and SpritePresets from here while it loads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using System.Xml;
using System.IO;
using PlatformerEngine;

namespace LevelFXEngine
{
    public class LevelFXGame : PlatformerGame
    {
        /// <summary>
        /// Level file name from the command line. It becomes part of the window title and is handed
        /// to MyLevel, which opens it from GamePath's Levels folder.
        /// </summary>
        String levelToPlay;
        /// <summary>
        /// Full path of the project profile that LoadGameProfile parses.
        /// </summary>
        String gameProjectPath;
        /// <summary>
        /// Static so that MyLevel can build file paths from it without holding a reference to this
        /// game.
        /// </summary>
        public static String GamePath;

        /// <summary>
        /// Filled from the game_properties section of the profile.
        /// </summary>
        public String PathTextures { get; set; }
        public String PathTilesetGFX { get; set; }
        public String PathSpriteGFX { get; set; }
        public String PathBackgroundGFX { get; set; }
        public String PathLevels { get; set; }
        public String PathBackgroundMusic { get; set; }
        public String PathSoundEffects { get; set; }

        /// <summary>
        /// Keyed by preset name; MyLevel.LoadSprite looks up each sprite type from the level file
        /// here.
        /// </summary>
        public Dictionary<String, SpritePreset> SpritePresets { get; set; }

        public LevelFXGame(String gameProjectPath, String levelToPlay)
        {
            this.gameProjectPath = gameProjectPath;
            this.levelToPlay = levelToPlay;
            // The folder holding the project file plus a trailing slash, so callers can append
            // relative paths such as "Textures/" or "Levels/" directly.
            GamePath = Path.GetDirectoryName(gameProjectPath)+"/";
            Width = 1920;
            Height = 1080;
        }

        protected override void Initialize()
        {
            base.Initialize();

            Window.Position = new Point(0, 0);
            Window.Title = "Level FX - " + levelToPlay;

            // Sound effects start switched off, and the game goes straight to the Ready state.
            PlaySFX = false;
            GameState = State.Ready;
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            // The blank texture is what MyLevel.DrawHUD stretches over the screen for the
            // level-completed overlay.
            blankTexture = Content.Load<Texture2D>("Textures/UI/blank");
            fontDialog = Content.Load<SpriteFont>("uiFont");
            SpritePresets = new Dictionary<string, SpritePreset>();
            // The player must exist before LoadGameProfile, because the character section of the
            // profile casts it to MyPlayer and changes its bounds, animations and physics fields.
            Player = new MyPlayer(Level, this);
            LoadGameProfile();
            // The level is created last, so the tilesets, sprite presets and Tilesize from the
            // profile are already in place when it needs them.
            Level = new MyLevel(levelToPlay, Player, this); 
        }

        /// <summary>
        /// Reads the XML profile. Expected children of the root are game_properties, tilesets,
        /// sprites and an optional character. A missing required node or attribute, or a value that
        /// int.Parse or bool.Parse rejects, throws out of LoadContent and stops loading.
        /// </summary>
        private void LoadGameProfile()
        {
            XmlDocument gameProfile = new XmlDocument();

            // FileShare.ReadWrite lets the profile be read even while another process keeps it
            // open for writing.
            using (FileStream stream = new FileStream(gameProjectPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                gameProfile.Load(stream);
            }

            XmlNode rootNode = gameProfile.DocumentElement;
            String name = rootNode.SelectSingleNode("game_properties/name").InnerText;
            // Tile size in pixels. MyLevel multiplies tile coordinates by it to get pixel
            // positions.
            Tilesize = int.Parse(rootNode.SelectSingleNode("game_properties/tilesize").InnerText);
            PathTextures = rootNode.SelectSingleNode("game_properties/path_textures").InnerText;
            PathTilesetGFX = rootNode.SelectSingleNode("game_properties/path_tileset").InnerText;
            PathSpriteGFX = rootNode.SelectSingleNode("game_properties/path_sprite").InnerText;
            PathBackgroundGFX = rootNode.SelectSingleNode("game_properties/path_background").InnerText;
            PathLevels = rootNode.SelectSingleNode("game_properties/path_levels").InnerText;
            PathBackgroundMusic = rootNode.SelectSingleNode("game_properties/path_bgm").InnerText;
            PathSoundEffects = rootNode.SelectSingleNode("game_properties/path_sfx").InnerText;


            // Loading tileset

            XmlNodeList nodes = rootNode.SelectSingleNode("tilesets").ChildNodes;

            // Each child of tilesets needs imagepath, tilesize and offset attributes. The image is
            // loaded from Textures/Tilesets, and tilesets are appended in document order.
            foreach(XmlNode node in nodes)
            {
                Tileset tileset = new Tileset(LoadTexture("Tilesets/" + node.Attributes["imagepath"].Value), int.Parse(node.Attributes["tilesize"].Value), int.Parse(node.Attributes["offset"].Value));
                Tilesets.Add(tileset);
            }


            // Loading sprites

            XmlNodeList spriteNodes = rootNode.SelectSingleNode("sprites").ChildNodes;

            // Each child of sprites becomes one preset. Because presets go into a dictionary keyed
            // by name, a second sprite with the same name throws an ArgumentException.
            foreach(XmlNode node in spriteNodes)
            {
                String spriteName = node.Attributes["name"].Value;
                String spriteDescription = node.Attributes["description"].Value;
                String imageName = node.Attributes["imagename"].Value;
                int width = int.Parse(node.Attributes["framewidth"].Value);
                int height = int.Parse(node.Attributes["frameheight"].Value);
                bool hasAnimation = bool.Parse(node.Attributes["hasanimation"].Value);
                
                Texture2D spriteTexture = LoadTexture("Sprites/"+imageName);
                Animation animation;
                if (hasAnimation)
                {
                    int frameCount = int.Parse(node.Attributes["framecount"].Value);
                    int startFrame = int.Parse(node.Attributes["startframe"].Value);
                    int rowCount = int.Parse(node.Attributes["rowcount"].Value);
                    // Any positive rowcount picks the multi-row constructor, starting at row 0.
                    // For example, framecount 8 with rowcount 2 takes this branch, while rowcount
                    // 0 takes the single-row constructor.
                    if (rowCount > 0)
                    {
                        animation = new Animation(spriteTexture, 0, frameCount, rowCount, startFrame, width, height, true);
                    }
                    else
                    {
                        animation = new Animation(spriteTexture, frameCount, startFrame, width, height);
                    }
                }
                else
                {
                    // Without animation, the sprite shows a single frame of the given size taken
                    // at Point(0, 0).
                    animation = new Animation(spriteTexture, new Point(0, 0), width, height);
                }
                
                // The behavior text is stored on the preset, where SpritePreset.CreateSprite
                // matches it against its known names.
                String behavior = node.SelectSingleNode("behavior").InnerText;
                Dictionary<String, Object> properties = new Dictionary<String, Object>();
                XmlNodeList propertyNodes = node.SelectSingleNode("properties").ChildNodes;
                foreach(XmlNode spriteProperty in propertyNodes)
                {
                }

                SpritePreset spritePreset = new SpritePreset(spriteName, width, height, animation, properties);
                spritePreset.Behavior = behavior;
                SpritePresets.Add(spritePreset.Name, spritePreset);
            }


            // Load Character

            XmlNode characterNode = rootNode.SelectSingleNode("character");
            // The character node is optional. Without it, or with usedefault set to true, the
            // player keeps the textures and animations set in the MyPlayer constructor.
            if (characterNode != null)
            {
                bool useDefault = bool.Parse(characterNode.Attributes["usedefault"].Value);
                if (!useDefault)
                {
                    // The frame size also becomes the player's collision width and height through
                    // SetBounds, replacing the default 40x128.
                    int width = int.Parse(characterNode.Attributes["framewidth"].Value);
                    int height = int.Parse(characterNode.Attributes["frameheight"].Value);
                    String imagePath = characterNode.Attributes["imagepath"].Value;
                    Texture2D texture = LoadTexture("Character/" + imagePath);
                    ((MyPlayer)player).SetBounds(width, height);

                    // LoadAnimations later indexes this dictionary by idle, run, jump, fall and
                    // duck, so a profile missing any of those names throws a KeyNotFoundException.
                    Dictionary<String, Animation> animations = new Dictionary<string, Animation>();
                    XmlNodeList animationNodes = characterNode.SelectSingleNode("animations").ChildNodes;

                    foreach (XmlNode animationNode in animationNodes)
                    {
                        int rowCount = int.Parse(animationNode.Attributes["rowcount"].Value);
                        // Here a rowcount of 1 uses the single-row constructor with the given
                        // rowindex. Values of 2 or more use the multi-row one.
                        if (rowCount > 1)
                        {
                            Animation animation = new Animation(texture, int.Parse(animationNode.Attributes["rowindex"].Value), int.Parse(animationNode.Attributes["framecount"].Value), rowCount, int.Parse(animationNode.Attributes["startframe"].Value), width, height, true);
                            animations.Add(animationNode.Attributes["name"].Value, animation);
                        }
                        else
                        {
                            Animation animation = new Animation(texture, int.Parse(animationNode.Attributes["rowindex"].Value), int.Parse(animationNode.Attributes["framecount"].Value), int.Parse(animationNode.Attributes["startframe"].Value), width, height);
                            animations.Add(animationNode.Attributes["name"].Value, animation);
                        }
                    }
                    ((MyPlayer)player).LoadAnimations(animations);


                    XmlNodeList physicsNodes = characterNode.SelectSingleNode("physics").ChildNodes;

                    // Each physics child names a non-public MyPlayer field and a value for it. Any
                    // parse or lookup failure is caught, and that entry is skipped silently.
                    foreach (XmlNode node in physicsNodes)
                    {
                        try
                        {
                            // German number format expects a decimal comma: "0,75" parses as 0.75.
                            // In this culture the point is a group separator, so "0.75" parses as
                            // 75.
                            float value = float.Parse(node.Attributes["value"].Value, new System.Globalization.CultureInfo("de-DE"));
                            ((MyPlayer)player).SetCustomPhysics(node.Attributes["name"].Value, value);
                        }catch(Exception){ }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a line-based profile instead of XML. It skips two header lines, then reads the
        /// game name, the tile size and seven paths in a fixed order. Next come a #TILESETS block
        /// of semicolon-separated entries and a #SPRITES block.
        /// </summary>
        private void LoadGameProfile2()
        {
            
            StreamReader reader = new StreamReader(new FileStream(gameProjectPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

            reader.ReadLine();
            reader.ReadLine();
            String gameName = reader.ReadLine();
            Tilesize = int.Parse(reader.ReadLine());
            PathTextures = reader.ReadLine();
            PathTilesetGFX = reader.ReadLine();
            PathSpriteGFX = reader.ReadLine();
            PathBackgroundGFX = reader.ReadLine();
            PathLevels = reader.ReadLine();
            PathBackgroundMusic = reader.ReadLine();
            PathSoundEffects = reader.ReadLine();
            String line;

            // Loading tileset
            
            // The end of the file also stops the search, and the section below then fails.
            while ((line = reader.ReadLine()) != null && line != "#TILESETS") ;
            // Tileset entries continue until a line starting with '#'. Fields 2, 3 and 4 are the
            // image name, the tile size and the offset.
            while ((line = reader.ReadLine())[0] != '#')
            {
                String[] parameters = line.Split(';');
                String tilesetImageName = parameters[2];
                Tileset tileset = new Tileset(LoadTexture("Tilesets/"+tilesetImageName), int.Parse(parameters[3]), int.Parse(parameters[4]));
                base.Tilesets.Add(tileset);
                // Each tileset entry is followed by one more line, which is read and discarded.
                reader.ReadLine();
            }


            // Loading Sprites
            while ((line = reader.ReadLine()) != null && line != "#SPRITES") ;
            // The line after #SPRITES is read and discarded before the entries begin.
            line = reader.ReadLine();
            while(line!=null)
            {
                line = reader.ReadLine();
                // Sprite fields by index: 0 name, 1 description, 2 image, 3 and 4 frame size, 5
                // hasAnimation, and 6 to 8 frame count, start frame and row count.
                String[] parameters = line.Split(';');
                String name = parameters[0];
                String description = parameters[1];
                String imageName = parameters[2];
                int width = int.Parse(parameters[3]);
                int height = int.Parse(parameters[4]);
                bool hasAnimation = bool.Parse(parameters[5]);
                
                Texture2D spriteTexture = LoadTexture("Sprites/"+imageName);
                Animation animation;
                if (hasAnimation)
                {
                    int frameCount = int.Parse(parameters[6]);
                    int startFrame = int.Parse(parameters[7]);
                    int rowCount = int.Parse(parameters[8]);
                    if (rowCount > 0)
                    {
                        animation = new Animation(spriteTexture, 0, frameCount, rowCount, startFrame, width, height, true);
                    }
                    else
                    {
                        animation = new Animation(spriteTexture, frameCount, startFrame, width, height);
                    }
                }
                else
                {
                    animation = new Animation(spriteTexture, new Point(0, 0), width, height);
                }
                
                // The line after a sprite entry holds its behavior name.
                String behavior = reader.ReadLine(); // Behavior
                Dictionary<String, Object> properties = new Dictionary<String, Object>();
                // Lines up to the next one starting with '#', or to the end of the file, are the
                // sprite's properties. They are read past without being stored.
                while ((line = reader.ReadLine())!=null && line[0] != '#')
                {
                }

                SpritePreset spritePreset = new SpritePreset(name, width, height, animation, properties);
                spritePreset.Behavior = behavior;
                SpritePresets.Add(spritePreset.Name, spritePreset);
            }
        }

        /// <summary>
        /// Builds a texture from an image file under GamePath's Textures folder. The file stream is
        /// closed as soon as the texture has been created.
        /// </summary>
        public Texture2D LoadTexture(String name)
        {
            using (FileStream stream = new FileStream(GamePath+"Textures/"+name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return Texture2D.FromStream(GraphicsDevice, stream);
            }
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)
        {
            

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            
            base.Draw(gameTime);
        }
    }
}
