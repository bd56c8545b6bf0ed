/*
 * Holds the settings of one level-editor game project and reads and writes them as a .project file
 * in two layouts. Save and Load use an XML layout, and Save2 and Load2 use a line-based text
 * layout with '#' section markers. Asset folders are paths relative to PathRoot, joined to it by
 * plain string concatenation. Image paths of tilesets, sprites and the character are absolute in
 * memory but stored as bare file names, then rebuilt on load from the matching folder. Each load
 * clears the four lists and refills them in file order; a read failure ends in a message box with
 * whatever was read kept.
 */
namespace GenericLevelEditor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// The getters hand out the list objects themselves, so editor code that adds to them changes
    /// what the next save writes; a setter replaces a list outright, and a null list makes the load
    /// and save methods throw.
    /// </summary>
    public class Project
    {
        /// <summary>
        /// The name is also the base of the saved file name, so renaming the project makes the next
        /// save write a new file instead of overwriting the old one.
        /// </summary>
        private string name;
        private int tilesize;

        /// <summary>
        /// Every other path is appended to this one by plain concatenation, so it needs a trailing
        /// separator: 'proj' + 'Levels/' gives 'projLevels/'.
        /// </summary>
        private string pathRoot;
        /// <summary>
        /// Asset folders are relative to pathRoot and end in '/', so a file name can be appended
        /// directly.
        /// </summary>
        private string pathTextures;
        private string pathTilesetGFX;
        private string pathSpriteGFX;
        private string pathBackgroundGFX;
        private string pathLevels;
        private string pathBackgroundMusic;
        private string pathSoundEffects;
        /// <summary>
        /// Neither save method writes this folder and neither load reads it, so it keeps its
        /// constructor value unless code sets it.
        /// </summary>
        private string pathCharacterGFX;

        /// <summary>
        /// The load methods fill these lists in file order, and the save methods write them in list
        /// order.
        /// </summary>
        private List<Tileset> tilesets;
        private List<TouchEvent> touchEvents;
        private List<LevelProperty> levelProperties;
        private List<GameSprite> sprites;
        /// <summary>
        /// Null until a loaded XML file has a character element or code assigns one; only Save and
        /// Load handle it, and the text layout ignores it.
        /// </summary>
        private Character character;

        /// <summary>
        /// The load methods only ever set this flag to true; nothing in them sets it back to false.
        /// </summary>
        private bool isCSVProject;

        public string Name { get => name; set => name = value; }
        public int Tilesize { get => tilesize; set => tilesize = value; }
        public string PathRoot { get => pathRoot; set => pathRoot = value; }
        public string PathTextures { get => pathTextures; set => pathTextures = value; }
        public string PathTilesetGFX { get => pathTilesetGFX; set => pathTilesetGFX = value; }
        public string PathSpriteGFX { get => pathSpriteGFX; set => pathSpriteGFX = value; }
        public string PathBackgroundGFX { get => pathBackgroundGFX; set => pathBackgroundGFX = value; }
        public string PathLevels { get => pathLevels; set => pathLevels = value; }
        public string PathBackgroundMusic { get => pathBackgroundMusic; set => pathBackgroundMusic = value; }
        public string PathSoundEffects { get => pathSoundEffects; set => pathSoundEffects = value; }
        public string PathCharacterGFX { get => pathCharacterGFX; set => pathCharacterGFX = value; }

        public List<Tileset> Tilesets { get => tilesets; set => tilesets = value; }
        public List<TouchEvent> TouchEvents { get => touchEvents; set => touchEvents = value; }
        public List<LevelProperty> LevelProperties { get => levelProperties; set => levelProperties = value; }
        public List<GameSprite> Sprites { get => sprites; set => sprites = value; }
        public Character Character { get => character; set => character = value; }
        public bool IsCSVProject { get => isCSVProject; set => isCSVProject = value; }

        /// <summary>
        /// Sets the default folder layout and the built-in touch events; a later Load or Load2
        /// clears these events and keeps only the file's.
        /// </summary>
        public Project(string name, string pathRoot)
        {
            this.Name = name;
            this.PathRoot = pathRoot;

            this.Tilesize = 64;
            this.PathTextures = @"Textures/";
            this.PathTilesetGFX = @"Textures/Tilesets/";
            this.PathSpriteGFX = @"Textures/Sprites/";
            this.PathBackgroundGFX = @"Textures/Backgrounds/";
            this.PathLevels = @"Levels/";
            this.PathBackgroundMusic = @"Audio/BGM/";
            this.PathSoundEffects = @"Audio/SFX/";
            this.PathCharacterGFX = @"Textures/Character/";

            Tilesets = new List<Tileset>();
            TouchEvents = new List<TouchEvent>();
            LevelProperties = new List<LevelProperty>();
            Sprites = new List<GameSprite>();

            // Indices here are ids, not list positions: the 11 default entries skip ids 5, 6, 9
            // and 10.
            TouchEvents.Add(new TouchEvent(0, "Solid"));
            TouchEvents.Add(new TouchEvent(1, "Passable"));
            TouchEvents.Add(new TouchEvent(2, "Ledge"));
            TouchEvents.Add(new TouchEvent(3, "Death"));
            TouchEvents.Add(new TouchEvent(4, "Hurt"));
            TouchEvents.Add(new TouchEvent(7, "SlopeLeft"));
            TouchEvents.Add(new TouchEvent(8, "SlopeRight"));
            TouchEvents.Add(new TouchEvent(11, "Bounce"));
            TouchEvents.Add(new TouchEvent(12, "BoostLeft"));
            TouchEvents.Add(new TouchEvent(13, "BoostRight"));
            TouchEvents.Add(new TouchEvent(14, "Sticky"));
        }

        /// <summary>
        /// Copies a file picked elsewhere into an asset folder of the project (PathTilesetGFX,
        /// PathSpriteGFX, ...), where the project finds it by its file name, and returns its new
        /// path. A file that is already there stays as it is.
        /// </summary>
        public string ImportFile(string file, string assetFolder)
        {
            // CreateDirectory does nothing when the folder already exists, so repeated imports
            // into the same folder do not fail.
            Directory.CreateDirectory(PathRoot + assetFolder);
            // Only the file name is kept, so two picked files with the same name from different
            // places map to one target, and the later import overwrites the earlier. For example,
            // 'art/a.png' into 'Textures/Tilesets/' becomes PathRoot + 'Textures/Tilesets/a.png'.
            string target = PathRoot + assetFolder + Path.GetFileName(file);
            // Comparing full paths catches a file that already sits in the asset folder, which
            // would otherwise be copied onto itself; the comparison is plain string equality.
            if (Path.GetFullPath(file) != Path.GetFullPath(target))
                File.Copy(file, target, true);
            return target;
        }

        /// <summary>
        /// Reads the XML layout that Save writes, taking the file name relative to PathRoot.
        /// </summary>
        public void Load(string fileName)
        {
            // Clearing first means a failed read leaves only the entries read before the error,
            // not the previous project's; Character and IsCSVProject are not reset here.
            LevelProperties.Clear();
            Tilesets.Clear();
            TouchEvents.Clear();
            Sprites.Clear();

            XmlDocument doc = new XmlDocument();
            // FileShare.ReadWrite lets the file be read while another handle has it open for
            // writing, and the stream closes once parsing ends. A missing file or malformed XML
            // throws here, outside the try, and reaches the caller.
            using (FileStream fs = new FileStream(PathRoot + fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                doc.Load(fs);

            // A missing element makes SelectSingleNode return null so the next member access
            // throws, as does a missing attribute or an unparsable number; all of these end in the
            // message box below.
            try
            {
                XmlNode root = doc.DocumentElement;
                // Only the element's presence is checked, and a file without it leaves the flag as
                // it already was.
                if (root.SelectSingleNode("CSV") != null)
                    IsCSVProject = true;
                Name = root.SelectSingleNode("game_properties/name").InnerText;
                Tilesize = Int32.Parse(root.SelectSingleNode("game_properties/tilesize").InnerText);
                PathTextures = root.SelectSingleNode("game_properties/path_textures").InnerText;
                PathTilesetGFX = root.SelectSingleNode("game_properties/path_tileset").InnerText;
                PathSpriteGFX = root.SelectSingleNode("game_properties/path_sprite").InnerText;
                PathBackgroundGFX = root.SelectSingleNode("game_properties/path_background").InnerText;
                PathLevels = root.SelectSingleNode("game_properties/path_levels").InnerText;
                PathBackgroundMusic = root.SelectSingleNode("game_properties/path_bgm").InnerText;
                PathSoundEffects = root.SelectSingleNode("game_properties/path_sfx").InnerText;

                // Loading level properties
                XmlNodeList props = root.SelectSingleNode("level_properties").ChildNodes;
                // Each child of level_properties contributes only its name attribute.
                foreach (XmlNode node in props)
                {
                    LevelProperties.Add(new LevelProperty(node.Attributes["name"].Value));
                }

                // Loading tilesets
                XmlNodeList tilesets = root.SelectSingleNode("tilesets").ChildNodes;
                foreach (XmlNode node in tilesets)
                {
                    // The file stores only the image file name, and the absolute path is rebuilt
                    // from the current root and tileset folder, so the image must be in that
                    // folder.
                    string path = PathRoot + PathTilesetGFX + node.Attributes["imagepath"].Value;

                    Tileset tileset = new Tileset(Int32.Parse(node.Attributes["idx"].Value), path,
                        node.Attributes["name"].Value, Int32.Parse(node.Attributes["tilesize"].Value));
                    tileset.Offset = Int32.Parse(node.Attributes["offset"].Value);
                    Tilesets.Add(tileset); // Add tileset to list of tilesets

                    // The objects text has one ';'-terminated entry per grid cell, in the order
                    // Save walks the grid. An entry is either an integer OnTouch value, or
                    // 'tiles|touch events' for an action object, where each part is a comma list.
                    string objectLine = node.SelectSingleNode("objects").InnerText;
                    string[] objects = objectLine.Split(';');
                    // Because every entry ends with ';', Split leaves an empty last element, which
                    // the Length - 1 bound skips. For example, '0;1;3,4|2,0;' splits into four
                    // parts and the loop reads i = 0, 1 and 2.
                    for (int i = 0; i < objects.Length - 1; i++)
                    {
                        string obj = objects[i];
                        // A plain entry only changes OnTouch on the object already at position i
                        // rather than creating one.
                        if (obj.Contains('|')) // Special type action object
                        {
                            // For '3,4|2,0' the tiles become {3, 4} and the touch events {2, 0}.
                            // An empty list splits to a single empty string, and that or any
                            // non-number throws into the outer catch.
                            string[] tiles = obj.Split('|')[0].Split(',');
                            int[] intTiles = new int[tiles.Length];
                            for (int n = 0; n < tiles.Length; n++)
                                intTiles[n] = Int32.Parse(tiles[n]);
                            string[] toucheventsStr = obj.Split('|')[1].Split(',');
                            int[] intTouchEvents = new int[toucheventsStr.Length];
                            for (int n = 0; n < toucheventsStr.Length; n++)
                                intTouchEvents[n] = Int32.Parse(toucheventsStr[n]);

                            // The new action object replaces whatever sits at the cell that
                            // getPointByIndex maps position i to, and it keeps i as its Index
                            // along with the tileset's index.
                            Point coords = tileset.getPointByIndex(i);
                            tileset.Objects[coords.X, coords.Y] = new ActionObject(intTiles, intTouchEvents, tileset.Index) { Index = i };
                        }
                        else
                            tileset.getObjectByIndex(i).OnTouch = Int32.Parse(obj);
                    }
                }

                // Loading touch events
                XmlNodeList touches = root.SelectSingleNode("touch_events").ChildNodes;
                foreach (XmlNode node in touches)
                {
                    // These entries replace the constructor's defaults, which were cleared above;
                    // ids are taken as written, so duplicates are kept.
                    TouchEvents.Add(new TouchEvent(Int32.Parse(node.Attributes["idx"].Value), node.Attributes["description"].Value));
                }

                // Loading sprites
                XmlNodeList sprites = root.SelectSingleNode("sprites").ChildNodes;
                foreach (XmlNode node in sprites)
                {
                    string name = node.Attributes["name"].Value;
                    string description = node.Attributes["description"].Value;
                    // As with tilesets, only the image name is stored, and the absolute path is
                    // rebuilt from the sprite folder.
                    string texture = PathRoot + PathSpriteGFX + node.Attributes["imagename"].Value;
                    int width = Int32.Parse(node.Attributes["framewidth"].Value);
                    int height = Int32.Parse(node.Attributes["frameheight"].Value);

                    GameSprite sprite = new GameSprite(name);
                    sprite.Description = description;
                    sprite.FrameWidth = width;
                    sprite.FrameHeight = height;
                    sprite.ImagePath = texture;
                    // Boolean.Parse accepts the 'True' or 'False' text that Save writes, ignoring
                    // case.
                    sprite.HasAnimation = Boolean.Parse(node.Attributes["hasanimation"].Value);
                    sprite.FrameCount = Int32.Parse(node.Attributes["framecount"].Value);
                    sprite.StartFrame = Int32.Parse(node.Attributes["startframe"].Value);
                    sprite.RowCount = Int32.Parse(node.Attributes["rowcount"].Value);
                    // A sprite element without a behavior or properties child throws here, which
                    // is why Save writes both for every sprite, even when empty.
                    sprite.Behavior = node.SelectSingleNode("behavior").InnerText;

                    List<SpriteProperty> properties = new List<SpriteProperty>();
                    XmlNodeList spriteProps = node.SelectSingleNode("properties").ChildNodes;
                    foreach (XmlNode prop in spriteProps)
                    {
                        properties.Add(new SpriteProperty(prop.Attributes["name"].Value));
                    }
                    sprite.Properties = properties;
                    Sprites.Add(sprite);
                }

                // Loading Character data
                XmlNode ch = root.SelectSingleNode("character");
                // Without a character element the current Character is left as it is, not set to
                // null.
                if (ch != null)
                {
                    this.Character = new Character(Int32.Parse(ch.Attributes["framewidth"].Value), Int32.Parse(ch.Attributes["frameheight"].Value));
                    // The default character may have no image, which Save writes as "".
                    if (ch.Attributes["imagepath"].Value.Length > 0)
                        this.Character.ImagePath = PathRoot + PathCharacterGFX + ch.Attributes["imagepath"].Value;
                    this.Character.UseDefaultCharacter = Boolean.Parse(ch.Attributes["usedefault"].Value);
                    XmlNodeList anims = ch.SelectSingleNode("animations").ChildNodes;
                    foreach (XmlNode an in anims)
                    {
                        // Animations are looked up by name among the entries Character.Animations
                        // already holds, and only their four numbers are overwritten; this loop
                        // never adds entries.
                        Animation anim = this.Character.Animations[an.Attributes["name"].Value];
                        anim.frameCount = Int32.Parse(an.Attributes["framecount"].Value);
                        anim.rowCount = Int32.Parse(an.Attributes["rowcount"].Value);
                        anim.startFrame = Int32.Parse(an.Attributes["startframe"].Value);
                        anim.rowIndex = Int32.Parse(an.Attributes["rowindex"].Value);
                    }

                    XmlNodeList phys = ch.SelectSingleNode("physics").ChildNodes;
                    foreach (XmlNode pr in phys)
                    {
                        // Physics properties are matched by name the same way, updating existing
                        // entries only.
                        PhysicsProperty prop = this.Character.PhysicsProperties[pr.Attributes["name"].Value];
                        try
                        {
                            // Values are parsed with the de-DE culture, as Save writes them, so
                            // the text reads the same on any machine: '0,5' becomes 0.5. A missing
                            // value attribute or a bad number is swallowed here, and that property
                            // is not set.
                            prop.SetValue(Single.Parse(pr.Attributes["value"].Value, new CultureInfo("de-DE")));
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error while reading project file: \n" + e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Reads the text layout that Save2 writes: a header line, '#GENERAL' and nine setting
        /// lines, then sections that each end at the next line starting with '#'. It reads no
        /// character data, so Character keeps its current value.
        /// </summary>
        public void Load2(string fileName)
        {
            LevelProperties.Clear();
            Tilesets.Clear();
            TouchEvents.Clear();
            Sprites.Clear();
            // The stream is opened before the try, so a missing file throws to the caller, while
            // every read failure after this ends in the message box.
            using (StreamReader sr = new StreamReader(new FileStream(PathRoot + fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                try
                {
                    string line = sr.ReadLine();
                    // Save2 writes 'CSV' without a line break, so the marker starts the header
                    // line itself, as in 'CSV## Game Profile ...', and StartsWith catches that.
                    if (line.StartsWith("CSV"))
                        IsCSVProject = true;
                    // Skips the '#GENERAL' marker line.
                    sr.ReadLine();
                    Name = sr.ReadLine();
                    Tilesize = Int32.Parse(sr.ReadLine());
                    PathTextures = sr.ReadLine();
                    PathTilesetGFX = sr.ReadLine();
                    PathSpriteGFX = sr.ReadLine();
                    PathBackgroundGFX = sr.ReadLine();
                    PathLevels = sr.ReadLine();
                    PathBackgroundMusic = sr.ReadLine();
                    PathSoundEffects = sr.ReadLine();
                    // Skips the '#LEVEL_PROPERTIES' marker line.
                    sr.ReadLine();
                    // Each section loop stops at the first line starting with '#' and consumes it
                    // as the next section's marker; here that is '#TILESETS'. An empty line, or
                    // the end of the file, makes line[0] throw and ends the load in the catch.
                    while ((line = sr.ReadLine())[0] != '#')
                    {
                        LevelProperties.Add(new LevelProperty(line));
                    }
                    // A tileset takes two lines, 'index;name;image file;tile size;offset' and then
                    // its objects line; the loop ends at '#TOUCH_EVENTS'.
                    while ((line = sr.ReadLine())[0] != '#')
                    {
                        string[] parts = line.Split(';');
                        string absPath = PathRoot + PathTilesetGFX + parts[2];

                        Tileset tileset = new Tileset(Int32.Parse(parts[0]), absPath, parts[1], Int32.Parse(parts[3]));
                        tileset.Offset = Int32.Parse(parts[4]);
                        Tilesets.Add(tileset); // Add tileset to list of tilesets

                        // The second line of the tileset has the same entry format and trailing
                        // ';' as the objects text in Load.
                        line = sr.ReadLine();
                        string[] objects = line.Split(';');
                        for (int i = 0; i < objects.Length - 1; i++)
                        {
                            string obj = objects[i];
                            if (obj.Contains('|')) // Special type action object
                            {
                                string[] tiles = obj.Split('|')[0].Split(',');
                                int[] intTiles = new int[tiles.Length];
                                for (int n = 0; n < tiles.Length; n++)
                                    intTiles[n] = Int32.Parse(tiles[n]);
                                string[] toucheventsStr = obj.Split('|')[1].Split(',');
                                int[] intTouchEvents = new int[toucheventsStr.Length];
                                for (int n = 0; n < toucheventsStr.Length; n++)
                                    intTouchEvents[n] = Int32.Parse(toucheventsStr[n]);

                                Point coords = tileset.getPointByIndex(i);
                                tileset.Objects[coords.X, coords.Y] = new ActionObject(intTiles, intTouchEvents, tileset.Index) { Index = i };
                            }
                            else
                                tileset.getObjectByIndex(i).OnTouch = Int32.Parse(obj);
                        }
                    }
                    // Lines are 'id;description' up to '#SPRITES'; a description containing ';' is
                    // cut at the first one.
                    while ((line = sr.ReadLine())[0] != '#')
                    {
                        TouchEvents.Add(new TouchEvent(Int32.Parse(line.Split(';')[0]), line.Split(';')[1]));
                    }
                    // Reads the first '#SPRITE' marker, or null when there are no sprites, in
                    // which case the loop is skipped.
                    line = sr.ReadLine();
                    // Each pass starts with line holding a '#SPRITE' marker. It reads the data
                    // line, one behavior line, then property lines up to the next marker or the
                    // end of the file, and that last read becomes this condition.
                    while (line != null)
                    {
                        line = sr.ReadLine();
                        // name;description;imagepath;width;height;hasanimation;framecount;startframe;
                        // rowcount; behavior
                        string[] parts = line.Split(';');
                        // Fields are split on ';', so a name or description containing ';' shifts
                        // the later fields and breaks the parse.
                        string name = parts[0];
                        string description = parts[1];
                        string absPath = PathRoot + PathSpriteGFX + parts[2];
                        int width = Int32.Parse(parts[3]);
                        int height = Int32.Parse(parts[4]);

                        GameSprite sprite = new GameSprite(name);
                        sprite.Description = description;
                        sprite.FrameWidth = width;
                        sprite.FrameHeight = height;
                        sprite.ImagePath = absPath;
                        sprite.HasAnimation = Boolean.Parse(parts[5]);
                        sprite.FrameCount = Int32.Parse(parts[6]);
                        sprite.StartFrame = Int32.Parse(parts[7]);
                        sprite.RowCount = Int32.Parse(parts[8]);

                        // The behavior is exactly one line, so behavior text with line breaks
                        // would be read as behavior plus property lines.
                        sprite.Behavior = sr.ReadLine();
                        List<SpriteProperty> properties = new List<SpriteProperty>();
                        // The null check lets the last sprite's properties run to the end of the
                        // file; for other sprites the next '#SPRITE' stops the loop and stays in
                        // line for the outer condition.
                        while ((line = sr.ReadLine()) != null && line[0] != '#')
                        {
                            properties.Add(new SpriteProperty(line));
                        }
                        sprite.Properties = properties;

                        Sprites.Add(sprite);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error while reading project file: \n" + e.Message + "\n" + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Writes the XML layout that Load reads to PathRoot + Name + '.project', replacing any
        /// file there; root 'proj/' and name 'Demo' give 'proj/Demo.project'.
        /// </summary>
        public void Save()
        {
            // Creates every asset folder, including PathCharacterGFX, and leaves folders that
            // already exist alone.
            Directory.CreateDirectory(PathRoot + PathTilesetGFX);
            Directory.CreateDirectory(PathRoot + PathBackgroundGFX);
            Directory.CreateDirectory(PathRoot + PathSpriteGFX);
            Directory.CreateDirectory(PathRoot + PathBackgroundMusic);
            Directory.CreateDirectory(PathRoot + PathLevels);
            Directory.CreateDirectory(PathRoot + PathSoundEffects);
            Directory.CreateDirectory(PathRoot + PathCharacterGFX);

            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("game");
            doc.AppendChild(node);

            // An empty CSV element marks the project, and Load checks only that the element
            // exists.
            if (IsCSVProject)
                node.AppendChild(doc.CreateElement("CSV"));

            XmlElement gameProperties = doc.CreateElement("game_properties");
            XmlElement gamePropertyValue = doc.CreateElement("name");
            gamePropertyValue.InnerText = Name;
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("tilesize");
            gamePropertyValue.InnerText = Tilesize.ToString();
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("path_textures");
            gamePropertyValue.InnerText = PathTextures;
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("path_tileset");
            gamePropertyValue.InnerText = PathTilesetGFX;
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("path_sprite");
            gamePropertyValue.InnerText = PathSpriteGFX;
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("path_background");
            gamePropertyValue.InnerText = PathBackgroundGFX;
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("path_levels");
            gamePropertyValue.InnerText = PathLevels;
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("path_bgm");
            gamePropertyValue.InnerText = PathBackgroundMusic;
            gameProperties.AppendChild(gamePropertyValue);

            gamePropertyValue = doc.CreateElement("path_sfx");
            gamePropertyValue.InnerText = PathSoundEffects;
            gameProperties.AppendChild(gamePropertyValue);

            doc.DocumentElement.AppendChild(gameProperties);

            XmlElement levelProps = doc.CreateElement("level_properties");
            foreach (LevelProperty prop in LevelProperties)
            {
                gamePropertyValue = doc.CreateElement("property");
                gamePropertyValue.SetAttribute("name", prop.Name);
                levelProps.AppendChild(gamePropertyValue);
            }
            doc.DocumentElement.AppendChild(levelProps);

            XmlElement tilesets = doc.CreateElement("tilesets");
            foreach (Tileset tileset in Tilesets)
            {
                gamePropertyValue = doc.CreateElement("tileset");
                gamePropertyValue.SetAttribute("idx", tileset.Index.ToString());
                gamePropertyValue.SetAttribute("name", tileset.Name);
                // The directory part of ImagePath is dropped here, and Load joins the name to
                // PathTilesetGFX under the current root.
                gamePropertyValue.SetAttribute("imagepath", Path.GetFileName(tileset.ImagePath));
                gamePropertyValue.SetAttribute("tilesize", tileset.Tilesize.ToString());
                gamePropertyValue.SetAttribute("offset", tileset.Offset.ToString());

                // Saving objects
                XmlElement objects = doc.CreateElement("objects");
                // Builds the ';'-terminated entry list by concatenation, one entry per grid cell.
                string objLine = "";
                // The outer loop walks the second array index and the inner loop the first, so a 2
                // x 2 grid is written as [0,0], [1,0], [0,1], [1,1]. Load depends on
                // getPointByIndex mapping position i back to the same cell.
                for (int i = 0; i < tileset.Objects.GetLength(1); i++)
                {
                    for (int j = 0; j < tileset.Objects.GetLength(0); j++)
                    {
                        // Every cell needs an object: a null cell fails the 'is' test and then
                        // throws when OnTouch is read.
                        GameObject o = tileset.Objects[j, i];
                        if (o is ActionObject)
                        {
                            ActionObject ao = (ActionObject)o;
                            // Any ';' in the action object's lists becomes ',', so ';' in the line
                            // only separates entries, and Load splits the two lists on '|' and
                            // ','.
                            string objTiles = ao.GetTilesString().Replace(';', ',');
                            string objTouches = ao.GetTouchEventsString().Replace(';', ',');
                            objLine += objTiles + "|" + objTouches + ";";
                        }
                        else
                            objLine += o.OnTouch + ";";
                    }
                }
                objects.InnerText = objLine;
                gamePropertyValue.AppendChild(objects);
                tilesets.AppendChild(gamePropertyValue);
            }
            doc.DocumentElement.AppendChild(tilesets);

            XmlElement touches = doc.CreateElement("touch_events");
            foreach (TouchEvent t in TouchEvents)
            {
                gamePropertyValue = doc.CreateElement("event");
                gamePropertyValue.SetAttribute("idx", t.Index.ToString());
                // Touch events are saved with their ids, so Load restores exactly this list and
                // not the constructor defaults.
                gamePropertyValue.SetAttribute("description", t.Description);
                touches.AppendChild(gamePropertyValue);
            }
            doc.DocumentElement.AppendChild(touches);

            XmlElement sprites = doc.CreateElement("sprites");
            foreach (GameSprite s in Sprites)
            {
                gamePropertyValue = doc.CreateElement("sprite");
                gamePropertyValue.SetAttribute("name", s.Name);
                gamePropertyValue.SetAttribute("description", s.Description);
                // ImageName is written here, and Load joins it to PathSpriteGFX to rebuild
                // ImagePath.
                gamePropertyValue.SetAttribute("imagename", s.ImageName);
                gamePropertyValue.SetAttribute("framewidth", s.FrameWidth.ToString());
                gamePropertyValue.SetAttribute("frameheight", s.FrameHeight.ToString());
                gamePropertyValue.SetAttribute("hasanimation", s.HasAnimation.ToString());
                gamePropertyValue.SetAttribute("framecount", s.FrameCount.ToString());
                gamePropertyValue.SetAttribute("startframe", s.StartFrame.ToString());
                gamePropertyValue.SetAttribute("rowcount", s.RowCount.ToString());
                XmlElement behavior = doc.CreateElement("behavior");
                behavior.InnerText = s.Behavior;
                gamePropertyValue.AppendChild(behavior);

                // The properties element is written even when it is empty, because Load selects it
                // without a null check.
                XmlElement spriteProps = doc.CreateElement("properties");
                foreach (SpriteProperty sp in s.Properties)
                {
                    XmlElement prop = doc.CreateElement("property");
                    prop.SetAttribute("name", sp.Name);
                    spriteProps.AppendChild(prop);
                }
                gamePropertyValue.AppendChild(spriteProps);
                sprites.AppendChild(gamePropertyValue);
            }
            doc.DocumentElement.AppendChild(sprites);

            // No character element is written when Character is null, and Load then keeps the
            // Character it already has.
            if (Character != null)
            {
                XmlElement character = doc.CreateElement("character");
                character.SetAttribute("usedefault", Character.UseDefaultCharacter.ToString());
                character.SetAttribute("framewidth", Character.FrameWidth.ToString());
                character.SetAttribute("frameheight", Character.FrameHeight.ToString());
                // Only the file name is stored, and Load joins it to PathCharacterGFX, a folder
                // that is not itself saved.
                character.SetAttribute("imagepath", Path.GetFileName(Character.ImagePath));

                XmlElement animations = doc.CreateElement("animations");
                foreach (KeyValuePair<string, Animation> pair in Character.Animations)
                {
                    XmlElement anim = doc.CreateElement("animation");
                    anim.SetAttribute("name", pair.Key);
                    anim.SetAttribute("framecount", pair.Value.frameCount.ToString());
                    anim.SetAttribute("startframe", pair.Value.startFrame.ToString());
                    anim.SetAttribute("rowcount", pair.Value.rowCount.ToString());
                    anim.SetAttribute("rowindex", pair.Value.rowIndex.ToString());

                    animations.AppendChild(anim);
                }
                character.AppendChild(animations);

                XmlElement physics = doc.CreateElement("physics");
                foreach (KeyValuePair<string, PhysicsProperty> pair in Character.PhysicsProperties)
                {
                    XmlElement prop = doc.CreateElement("property");
                    prop.SetAttribute("name", pair.Key);
                    try
                    {
                        // The de-DE culture fixes ',' as the decimal separator on any machine, so
                        // 0.5 is written as '0,5', matching Load. If GetRealValue throws, the
                        // element is still added without a value attribute, and Load then leaves
                        // that property unset.
                        prop.SetAttribute("value", pair.Value.GetRealValue().ToString(new CultureInfo("de-DE")));
                    }
                    catch (Exception) { }
                    physics.AppendChild(prop);
                }
                character.AppendChild(physics);
                doc.DocumentElement.AppendChild(character);
            }

            // FileMode.Create truncates an existing file, and FileShare.Read lets other handles
            // read it during the write.
            using (FileStream fs = new FileStream(PathRoot + Name + ".project", FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                doc.Save(fs);
        }

        /// <summary>
        /// Writes the text layout that Load2 reads, to the same file name as Save, so the two
        /// formats overwrite each other; Character data is not written.
        /// </summary>
        public void Save2()
        {
            Directory.CreateDirectory(PathRoot + PathTilesetGFX);
            Directory.CreateDirectory(PathRoot + PathBackgroundGFX);
            Directory.CreateDirectory(PathRoot + PathSpriteGFX);
            Directory.CreateDirectory(PathRoot + PathBackgroundMusic);
            Directory.CreateDirectory(PathRoot + PathLevels);
            Directory.CreateDirectory(PathRoot + PathSoundEffects);
            Directory.CreateDirectory(PathRoot + PathCharacterGFX);

            using (StreamWriter sw = new StreamWriter(new FileStream(PathRoot + Name + ".project", FileMode.Create, FileAccess.ReadWrite, FileShare.Read)))
            {
                // Write is used instead of WriteLine, so 'CSV' lands at the start of the header
                // line, where Load2 looks for it.
                if (IsCSVProject)
                    sw.Write("CSV");
                sw.WriteLine("## Game Profile File generated with Generic Level Editor ##");
                sw.WriteLine("#GENERAL");
                sw.WriteLine(Name);
                sw.WriteLine(Tilesize);
                sw.WriteLine(PathTextures);
                sw.WriteLine(PathTilesetGFX);
                sw.WriteLine(PathSpriteGFX);
                sw.WriteLine(PathBackgroundGFX);
                sw.WriteLine(PathLevels);
                sw.WriteLine(PathBackgroundMusic);
                sw.WriteLine(PathSoundEffects);
                sw.WriteLine("#LEVEL_PROPERTIES");
                foreach (LevelProperty lp in LevelProperties)
                {
                    sw.WriteLine(lp.Name);
                }
                sw.WriteLine("#TILESETS");
                foreach (Tileset tileset in Tilesets)
                {
                    // The header line of one tileset holds the fields Load2 splits out: index,
                    // name, image file name, tile size and offset.
                    sw.WriteLine(tileset.Index + ";" + tileset.Name + ";" + Path.GetFileName(tileset.ImagePath) + ";" + tileset.Tilesize + ";" + tileset.Offset);
                    // Uses the same grid order and entry format as Save, with all entries on one
                    // line that the WriteLine after the loops closes.
                    for (int i = 0; i < tileset.Objects.GetLength(1); i++)
                    {
                        for (int j = 0; j < tileset.Objects.GetLength(0); j++)
                        {
                            GameObject o = tileset.Objects[j, i];
                            if (o is ActionObject)
                            {
                                ActionObject ao = (ActionObject)o;
                                string objTiles = ao.GetTilesString().Replace(';', ',');
                                string objTouches = ao.GetTouchEventsString().Replace(';', ',');
                                sw.Write(objTiles + "|" + objTouches + ";");
                            }
                            else
                                sw.Write(o.OnTouch + ";");
                        }
                    }
                    sw.WriteLine();
                }
                sw.WriteLine("#TOUCH_EVENTS");
                foreach (TouchEvent t in TouchEvents)
                {
                    sw.WriteLine(t.Index + ";" + t.Description);
                }
                sw.WriteLine("#SPRITES");
                foreach (GameSprite s in Sprites)
                {
                    // name;description;imagepath;width;height;hasanimation;framecount;startframe;
                    // rowcount; behavior
                    sw.WriteLine("#SPRITE");

                    // Each sprite is written as a '#SPRITE' marker, this data line, one behavior
                    // line and one line per property. Load2 ends the property run at the next line
                    // starting with '#', so a property name starting with '#' ends it early.
                    sw.WriteLine(s.Name + ";" + s.Description + ";" + s.ImageName + ";" + s.FrameWidth
                        + ";" + s.FrameHeight + ";" + s.HasAnimation + ";" + s.FrameCount + ";" + s.StartFrame
                        + ";" + s.RowCount);
                    sw.WriteLine(s.Behavior);
                    foreach (SpriteProperty prop in s.Properties)
                    {
                        sw.WriteLine(prop.Name);
                    }
                }
            }
        }
    }
}
