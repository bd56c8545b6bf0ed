/*
 * A dialog for editing the parent window's project: tile size, level properties, sprites with
 * their properties, and the objects on a preview tile map. The constructor takes the project and
 * the map's object grid from the MainWindow, fills the combos, and refreshes the list views.
 * Handlers change the project's collections in memory and then rebuild the matching list box from
 * them, so each list position matches a collection index. project.Save is called only from the OK
 * handler. A timer steps ActionObject animations on the preview map.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericLevelEditor {
    public partial class GameProfileDialog : Form {

        /// <summary>
        /// The parent's project; every handler edits it in place.
        /// </summary>
        private Project project;
        /// <summary>
        /// Replaced each time the Tile Selector button opens a window.
        /// </summary>
        private TileSelector tileSelector;
        /// <summary>
        /// The main window, refreshed on OK and handed to the map and to the tile selector windows.
        /// </summary>
        private MainWindow _parent;

        public GameProfileDialog(MainWindow parent) {
            _parent = parent;
            project = parent.Project;
            InitializeComponent();
            // This must follow InitializeComponent, since that is where the tileMap control is
            // created.
            tileMap.init(parent);
            tileMap.Objects = parent.tileMap.Objects;
            this.Text = project.Name + " Properties";
            animationTimer.Start();
            // Setting Value raises tilesizeBox_ValueChanged, which writes the same number back to
            // the project. A stored size outside the designer's 1 to 999 range makes NumericUpDown
            // throw.
            tilesizeBox.Value = project.Tilesize;
            foreach(TouchEvent touchEvent in project.TouchEvents)
                onTouchComboBox.Items.Add(touchEvent);
            foreach(Tileset tileset in project.Tilesets)
                tilesetsComboBox.Items.Add(tileset);
            updateAllViews();
            // Setting the index raises SelectedIndexChanged, which assigns the map's tileset. A
            // project without tilesets leaves the map empty.
            if(tilesetsComboBox.Items.Count > 0)
                tilesetsComboBox.SelectedIndex = 0;
        }

        private void browseTilesetImageButton_Click(object sender, EventArgs e) {
            // A cancelled dialog keeps the path that was there.
            using(OpenFileDialog dialog = new OpenFileDialog()) {
                if(dialog.ShowDialog() == DialogResult.OK)
                    tilesetImageTextBox.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Duplicate names are accepted. The name box is cleared whether or not the sprite was
        /// added.
        /// </summary>
        private void addSpriteButton_Click(object sender, EventArgs e) {    
            if(spriteNameTextBox.Text.Length != 0) {
                GameSprite sprite = new GameSprite(spriteNameTextBox.Text);
                project.Sprites.Add(sprite);
                spritesListBox.Items.Add(sprite);
                spritesListBox.SelectedItem = sprite;
                spriteTextureTextBox.Text = "";
            } else
            MessageBox.Show("Please enter a name for the sprite!");
            spriteNameTextBox.Text = "";
        }

        private void browseSpriteTextureButton_Click(object sender, EventArgs e) {
            using(OpenFileDialog dialog = new OpenFileDialog()) {
                // SafeFileName holds only the file name with no directory, unlike the tileset
                // browse, which keeps the full FileName. A cancelled dialog keeps the texture.
                if(dialog.ShowDialog() == DialogResult.OK)
                    spriteTextureTextBox.Text = dialog.SafeFileName;
            }
        }

        /// <summary>
        /// Rebuilds the list in the order of sprite.Properties, so list indices are property
        /// indices. A sprite must be selected, because a null selection fails in the foreach.
        /// </summary>
        private void updateSpriteProperties() {
            spritePropertiesListBox.Items.Clear();
            GameSprite sprite = (GameSprite)spritesListBox.SelectedItem;
            foreach(SpriteProperty property in sprite.Properties) {
                spritePropertiesListBox.Items.Add(property);
            }
        }

        private void addPropertyButton_Click(object sender, EventArgs e) {
            GameSprite sprite = (GameSprite)spritesListBox.SelectedItem;
            if(sprite == null) {
                MessageBox.Show("No sprite selected!");
                return;
            }
            if(propertyNameTextBox.Text.Length == 0) {
                MessageBox.Show("Please enter a name for the sprite property!");
                return;
            }
            sprite.Properties.Add(new SpriteProperty(propertyNameTextBox.Text));
            updateSpriteProperties();
            propertyNameTextBox.Text = "";
        }

        /// <summary>
        /// Only the first selected index is removed. The list is rebuilt even when the user answers
        /// No.
        /// </summary>
        private void deletePropertyButton_Click(object sender, EventArgs e) {
            GameSprite sprite = (GameSprite)spritesListBox.SelectedItem;
            if(!(spritePropertiesListBox.SelectedIndices.Count > 0)) {
                MessageBox.Show("No sprite property selected!");
            } else {
                DialogResult result = MessageBox.Show("Do you really want to delete the selected sprite property?",
                                                   "Delete Property",
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question);

                if(result == DialogResult.Yes) {
                    sprite.Properties.RemoveAt(spritePropertiesListBox.SelectedIndices[0]);
                }
                updateSpriteProperties();
            }

        }

        private void okButton_Click(object sender, EventArgs e) {
            // The main editor is refreshed before saving, so its sprites, map and the object
            // properties of its open levels reflect the edits. There is no cancel path in this
            // handler.
            _parent.updateSpritesListBox();
            _parent.tileMap.Reload();
            _parent.levelTabControl.UpdateLevelObjects();
            project.Save();
            // If Save throws, Close is never reached and the dialog stays open.
            this.Close();
        }

        private void addLevelPropertyButton_Click(object sender, EventArgs e) {
            if(levelPropertyNameTextBox.Text.Length == 0) {
                MessageBox.Show("Please enter a name for the level property!");
                return;
            }
            project.LevelProperties.Add(new LevelProperty(levelPropertyNameTextBox.Text));
            // Cleared after the refresh, which leaves the last property's name in the box.
            updateLevelProperties();
            levelPropertyNameTextBox.Text = "";
        }

        /// <summary>
        /// The list index maps directly onto project.LevelProperties, because updateLevelProperties
        /// adds the properties in collection order.
        /// </summary>
        private void deleteLevelPropertyButton_Click(object sender, EventArgs e) {
            if(!(levelPropertiesListBox.SelectedIndices.Count > 0)) {
                MessageBox.Show("No level property selected!");
            } else {
                DialogResult result = MessageBox.Show("Do you really want to delete the selected level property?",
                                                   "Delete Property",
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question);

                if(result == DialogResult.Yes) {
                    project.LevelProperties.RemoveAt(levelPropertiesListBox.SelectedIndices[0]);
                }
                updateLevelProperties();
            }

        }

        /// <summary>
        /// Each pass also writes the property's name into the name box. After the delete handler or
        /// the constructor, the box therefore shows the last name, or keeps its text when the list
        /// is empty.
        /// </summary>
        private void updateLevelProperties() {
            levelPropertiesListBox.Items.Clear();
            foreach(LevelProperty property in project.LevelProperties) {
                levelPropertyNameTextBox.Text = property.Name;
                levelPropertiesListBox.Items.Add(property);
            }
        }

        /// <summary>
        /// The texture and frame boxes are overwritten on every pass, so they end up showing the
        /// last sprite rather than the selected one. For example, sprites 32×32 then 16×24 leave 16
        /// and 24. With no sprites, the boxes keep their designer values.
        /// </summary>
        private void updateAllViews() {
            updateLevelProperties();
            spritesListBox.Items.Clear();
            foreach(GameSprite sprite in project.Sprites) {
                spritesListBox.Items.Add(sprite);
                spriteTextureTextBox.Text = sprite.ImagePath;
                spriteFrameWidthBox.Value = sprite.FrameWidth;
                spriteFrameHeightBox.Value = sprite.FrameHeight;
            }
        }

        /// <summary>
        /// Show is non-modal and returns at once, so each click opens another window, and the field
        /// points at the newest one.
        /// </summary>
        private void tileSelectorButton_Click(object sender, EventArgs e) {
            TileSelectorWindow ts = new TileSelectorWindow(_parent, this);
            ts.Show();
            this.tileSelector = ts.tileSelector;
        }

        /// <summary>
        /// Without a selected map cell, nothing is changed.
        /// </summary>
        private void updateTileProperties_Click(object sender, EventArgs e) {
            if(tileMap.SelectedObject == null)
                return;
            String inLine = tilesTextBox.Text;
            String onTouchLine = touchEventsTextBox.Text;
            // A non-empty Tiles or TouchEvents field makes the tile an ActionObject. Both fields
            // are then parsed, so one filled and one empty shows a message.
            if(inLine.Length > 0 || onTouchLine.Length > 0) {
                try {
                    // "3;4;5" parses to {3,4,5}. An empty part, such as in "3;;5" or "3;", makes
                    // Int32.Parse throw FormatException, which is shown as the ';' message below.
                    String[] tiles = inLine.Split(';');
                    int[] newTiles = new int[tiles.Length];
                    for(int i = 0; i < tiles.Length; i++)
                        newTiles[i] = Int32.Parse(tiles[i]);
                    String[] onTouches = onTouchLine.Split(';');
                    int[] newOntouches = new int[onTouches.Length];
                    for(int i = 0; i < onTouches.Length; i++)
                        newOntouches[i] = Int32.Parse(onTouches[i]);
                    Point point = tileMap.getSelectedObjectPosition();
                    // The tileset index is read from the toolbar combo, so a tileset must be
                    // selected there. Only IndexOutOfRangeException and FormatException are turned
                    // into messages.
                    ActionObject ao = new ActionObject(newTiles, newOntouches, ((Tileset)tilesetsComboBox.SelectedItem).Index) { Index = tileMap.getIndexByPoint(point) };
                    tileMap.Objects[point.X, point.Y] = ao;
                } catch(IndexOutOfRangeException) {
                    MessageBox.Show("Invalid Tile selected!");
                } catch(FormatException) {
                    MessageBox.Show("Please enter the tiles and touch events as numbers separated by ';'!");
                }
            } else {
                // With both lists empty, a plain GameObject is stored using tileNumberBox and the
                // selected touch event, or the first project touch event as in the Tileset Editor.
                Point point = tileMap.getSelectedObjectPosition();
                TouchEvent te = (TouchEvent)onTouchComboBox.SelectedItem;
                if(te == null)
                    te = project.TouchEvents[0];
                // The decimal value, limited by the designer to 0 to 9999, is truncated to int for
                // the tile number.
                GameObject go = new GameObject((int)tileNumberBox.Value, te.Index, ((Tileset)tilesetsComboBox.SelectedItem).Index);
                tileMap.Objects[point.X, point.Y] = go;
            }

        }

        private void animationTimer_Tick(object sender, EventArgs e) {
            // The animation only runs while the Tilemap tab (index 1) shows a tileset. Ticks on the
            // other tabs do nothing.
            if(tabControl1.SelectedIndex == 1 && tileMap.Objects != null) {
                GameObject[,] objs = tileMap.Objects;
                // Using the array's real bounds covers any grid size. A 10×8 grid gives x from 0
                // to 9 and y from 0 to 7.
                int maxX = objs.GetUpperBound(0), maxY = objs.GetUpperBound(1);
                for(int x = objs.GetLowerBound(0); x <= maxX; x++) {
                    for(int y = objs.GetLowerBound(1); y <= maxY; y++) {
                        GameObject obj = objs[x, y];
                        if(obj is ActionObject) {
                            ((ActionObject)obj).Update();
                        }
                    }
                }
                // The map is redrawn once per tick, after all objects have stepped.
                tileMap.Invalidate();
            }
        }

        private void tilesizeBox_ValueChanged(object sender, EventArgs e) {
            // The change goes straight into the project, including the write from the constructor.
            // Closing the dialog does not undo it.
            project.Tilesize = (int)tilesizeBox.Value;
        }

        private void tilesetsComboBox_SelectedIndexChanged_1(object sender, EventArgs e) {
            // The constructor triggers this by setting SelectedIndex to 0, and later it runs
            // whenever the user picks a tileset in the toolbar.
            tileMap.Tileset = (Tileset)tilesetsComboBox.SelectedItem;
            tileMap.Invalidate();
        }
    }
}
