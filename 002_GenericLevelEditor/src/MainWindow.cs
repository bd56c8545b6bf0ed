/*
 * The main editor form ties together the open project, the level in the selected tab, the tile
 * picker and the sprite list. A project arrives through CreateNewProject or OpenProject. Both end
 * in Init, which enables the project menus, hands this form to the tree view, tab control and tile
 * map, and fills the tileset and sprite lists. The editing state lives in the public fields level,
 * selectedTool, selectedLayer, objectEditingMode and the start/goal flags. Menu items, toolbar
 * buttons and number keys all go through shared helpers so that their checked states stay in step.
 * PlayLevel, the save buttons and the closing prompt all save through saveLevel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace GenericLevelEditor
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The Level of the selected tab, or null when no tab holds one. Init, LevelTabChanged and
        /// the tab control's SelectedIndexChanged handler all reassign it. Handlers that
        /// dereference it hang off controls that DisableLevelControls turns off while it is null.
        /// </summary>
        public Level level;
        private Project project;
        
        /// <summary>
        /// Only the selector, brush and fill buttons set this field.
        /// </summary>
        public Tool selectedTool;
        /// <summary>
        /// Starts true in the constructor, to match the designer's checked Object Editing Mode item
        /// and layer 1 button. selectSpriteLayer sets it to false and selectObjectLayer sets it
        /// back to true.
        /// </summary>
        public bool objectEditingMode;
        /// <summary>
        /// selectSpriteLayer leaves this unchanged, so sprite mode keeps the last object layer.
        /// copyToClipboard and pasteFromClipboard use it to index level.layers.
        /// </summary>
        public int selectedLayer;
        /// <summary>
        /// At most one of these flags is true, because each of the two button handlers clears the
        /// other flag and unchecks the other button.
        /// </summary>
        public bool startPointEditing, goalPointEditing;

        public bool setPathCorners;

        /// properties

        public Project Project
        {
            get { return project; }
            set
            {
                project = value;
            }
        }

        /// <summary>
        /// Mirrors the View &gt; Tile Grid item. That item starts checked and flips itself on click
        /// through CheckOnClick.
        /// </summary>
        public bool TileGrid
        {
            get
            {
                return tileGridToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// Converts the status bar slider from percent to a scale factor. The slider runs from 20
        /// to 300, so this returns 0.2 to 3.0; for example, 150 gives 1.5f.
        /// </summary>
        public float Zoom
        {
            get
            {
                return statusStripZoomBar.Value / 100.0f;
                 
            }
        }

        /// <summary>
        /// Project and level controls stay disabled until Init (for a project) and LevelTabChanged
        /// (for a level) enable them.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            objectEditingMode = true;
            DisableProjectControls();
            DisableLevelControls();
        }

        /// <summary>
        /// Requires project to be set already. The tab control is initialised before level is read
        /// from it, and tileMap.init runs before the zoom and tileset combos are set, because their
        /// change handlers write to tileMap.
        /// </summary>
        public void Init()
        {
            
            EnableProjectControls();
            Text = "LevelFX Studio - " + project.Name;

            projectTreeView.Init(this);

            levelTabControl.Init(this);
            level = levelTabControl.CurrentLevel;

            tileMap.init(this);

            // Index 2 is "100%". The zoom handler maps it to 1.0 through its default branch, which
            // replaces the designer's tileMap.Zoom of 0.
            tileMapZoomComboBox.SelectedIndex = 2;
            
            UpdateTilesets();

            updateSpritesListBox();

        }

        /// <summary>
        /// Writes the new project with Save, then runs Init to bind the window to it.
        /// </summary>
        public void CreateNewProject(string name, string location)
        {
            project = new Project(name, location);
            project.Save();
            this.Init();
        }

        public void OpenProject()
        {
            // Tabs are closed before the dialog opens, so they are already closed even if the
            // dialog is then cancelled.
            levelTabControl.CloseAll();
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.ShowDialog();
            // An empty FileName means the dialog was dismissed without a choice.
            if (dlg.FileName.Length > 0)
            {
                // The project root keeps a trailing separator because PlayLevel and saveLevel
                // append names to PathRoot directly.
                project = new Project("", Path.GetDirectoryName(dlg.FileName) + Path.DirectorySeparatorChar);
                // Load receives only the bare file name. The folder comes from the root passed to
                // the constructor just above.
                project.Load(dlg.SafeFileName);
                this.Init();
            }
        }

        public void CloseProject()
        {
        }

        public void OpenLevel(string name)
        {
            levelTabControl.OpenLevel(name);
        }

        public void PlayLevel()
        {
            // The level is saved first so the engine loads the current edits. A cancelled Save
            // As plays nothing.
            if (!saveLevel()) return;

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // The engine lies in levelfx/ beside the editor's executable; the current directory
            // changes with the file dialogs.
            proc.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "levelfx/LevelFXEngine.exe");
            
            // Passes two quoted arguments: the project file and the level name without its
            // extension. Example: PathRoot "D:\demo\", Name "demo" and FileName "cave.lvl" give
            // "D:\demo\demo.project" "cave".
            proc.StartInfo.Arguments = 
                "\"" + project.PathRoot + project.Name + ".project\" \"" + System.IO.Path.GetFileNameWithoutExtension(level.FileName) + "\"";

            proc.Start();
        }

        /// <summary>
        /// Rebuilds the tileset combo from project.Tilesets. Items.Clear resets SelectedIndex to
        /// -1, so the check below selects the first tileset whenever any exist. That selection
        /// fires tileMapComboBox_SelectedIndexChanged, which passes the tileset to tileMap. With no
        /// tilesets the combo stays empty and tileMap is not touched.
        /// </summary>
        public void UpdateTilesets()
        {
            tileMapComboBox.Items.Clear();
            if (project.Tilesets.Count > 0)
            {
                foreach(Tileset ts in project.Tilesets)
                {
                    tileMapComboBox.Items.Add(ts);
                }

                if (tileMapComboBox.SelectedIndex == -1) tileMapComboBox.SelectedIndex = 0;
            }
        }

        #region Helper Methods
        /// <summary>
        /// Enables the same five items that DisableProjectControls turns off; a control added to
        /// one list belongs in the other as well.
        /// </summary>
        private void EnableProjectControls()
        {
            newLevelToolStripMenuItem.Enabled = true;
            newLevelToolStripMenuItem1.Enabled = true;
            gamePropertiesToolStripMenuItem.Enabled = true;
            gameToolStripMenuItem.Enabled = true;
            contentToolStripMenuItem.Enabled = true;
        }

        private void DisableProjectControls()
        {
            newLevelToolStripMenuItem.Enabled = false;
            newLevelToolStripMenuItem1.Enabled = false;
            gamePropertiesToolStripMenuItem.Enabled = false;
            gameToolStripMenuItem.Enabled = false;
            contentToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Paired with DisableLevelControls. A level-dependent control must appear in both, or it
        /// stays usable while level is null.
        /// </summary>
        private void EnableLevelControls()
        {
            saveLevelAsToolStripMenuItem.Enabled = true;
            saveLevelToolStripMenuItem.Enabled = true;
            saveToolStripButton.Enabled = true;
            playLevelToolStripButton.Enabled = true;

            levelToolStripMenuItem.Enabled = true;
            changeLayerToolStripMenuItem.Enabled = true;
            
            closeToolStripMenuItem.Enabled = true;

            startEntryPointToolStripButton.Enabled = true;
            goalPointToolStripButton.Enabled = true;

            viewToolStripMenuItem.Enabled = true;
        }

        private void DisableLevelControls()
        {
            saveLevelAsToolStripMenuItem.Enabled = false;
            saveLevelToolStripMenuItem.Enabled = false;
            saveToolStripButton.Enabled = false;
            playLevelToolStripButton.Enabled = false;


            levelToolStripMenuItem.Enabled = false;
            changeLayerToolStripMenuItem.Enabled = false;

            closeToolStripMenuItem.Enabled = false;

            startEntryPointToolStripButton.Enabled = false;
            goalPointToolStripButton.Enabled = false;



            viewToolStripMenuItem.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Recomputes level from the tab control and enables or disables the level controls
        /// accordingly. SelectedIndexChanged only reassigns level, so this is the path that keeps
        /// the menus in step with whether a level is open.
        /// </summary>
        public void LevelTabChanged()
        {
            level = levelTabControl.CurrentLevel;
            if (level == null)
                DisableLevelControls();
            else
                EnableLevelControls();
        }

        /// <summary>
        /// Rebuilds the sprite list from project.Sprites. A new ImageList is created on each call,
        /// and the one it replaces is released.
        /// </summary>
        public void updateSpritesListBox()
        {
            // The list view is in Tile view, which draws its icons from LargeImageList; each
            // thumbnail is 50 by 50.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(50, 50);
            // The new list is attached before the old one is disposed, so the view never holds a
            // disposed ImageList.
            ImageList oldList = spriteListView.LargeImageList;
            spriteListView.LargeImageList = imageList;
            if (oldList != null) oldList.Dispose();
            spriteListView.Items.Clear();

            for (int i = 0; i < project.Sprites.Count; i++)
            {
                GameSprite sprite = project.Sprites[i];
                imageList.Images.Add(sprite.Image);
                // The image index i matches the item because images and items are added in the
                // same order. The two strings fill the name and description columns.
                ListViewItem item = new ListViewItem(new string[] { sprite.Name, sprite.Description }, i);
                spriteListView.Items.Add(item);
            }
        }

        #region Event Methods
        private void gameSettingsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            GameProfileDialog dlg = new GameProfileDialog(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// CheckOnClick has already flipped the item before Click fires, so the redraw reads the
        /// new TileGrid value.
        /// </summary>
        private void tileGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            level.Invalidate();
        }

        private void levelPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LevelPropertiesDialog dlg = new LevelPropertiesDialog(this);
            dlg.ShowDialog();
        }

        private void saveLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveLevel();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            (new AboutBox()).ShowDialog(this);
        }

        private void backgroundSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackgroundSettingsDialog dlg = new BackgroundSettingsDialog(this);
            dlg.ShowDialog();
        }


        /// <summary>
        /// Each tool button flips its own check through CheckOnClick, and this handler unchecks the
        /// other two. Clicking the already-checked button unchecks it, while selectedTool keeps its
        /// value.
        /// </summary>
        private void selectorToolStripButton_Click(object sender, EventArgs e)
        {
            selectedTool = Tool.SELECTOR;
            brushToolStripButton.Checked = false;
            fillToolStripButton.Checked = false;
        }

        private void fillToolStripButton_Click(object sender, EventArgs e)
        {
            selectedTool = Tool.FILL_BUCKET;
            brushToolStripButton.Checked = false;
            selectorToolStripButton.Checked = false;
        }

        private void brushToolStripButton_Click(object sender, EventArgs e)
        {
            selectedTool = Tool.BRUSH;
            selectorToolStripButton.Checked = false;
            fillToolStripButton.Checked = false;
        
        }

        /// <summary>
        /// Returns true when the level was saved or there is no level. It returns false only when
        /// the Save As dialog ends without a file name. A level with a FileName is written to
        /// PathRoot + PathLevels + FileName; a level without one goes through saveLevelAs.
        /// PlayLevel and the closing prompt both depend on this return value.
        /// </summary>
        private bool saveLevel()
        {
            
            if (level == null) return true;
            
            if (level.FileName != null)
            {
                level.saveLevel(this.Project.PathRoot + this.Project.PathLevels + level.FileName);
                return true;
            }
            else
                return saveLevelAs();
        }

        /// <summary>
        /// Writes the current level to the full path chosen in the dialog. Returns false when no
        /// file name was chosen.
        /// </summary>
        private bool saveLevelAs()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Level Files (*.lvl)|*.lvl|All Files (*.*)|*.*";
            dlg.ShowDialog();
            if (dlg.FileName.Length > 0)
            {
                level.saveLevel(dlg.FileName);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Loads the chosen file into the current Level object rather than into a new tab.
        /// </summary>
        private void openLevel()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Level Files (*.lvl)|*.lvl|All Files (*.*)|*.*";
            dlg.ShowDialog();
            if (dlg.FileName.Length > 0)
            {
                level.openLevel(dlg.FileName);
                
            }
        }

        public void NewProject()
        {
            NewProjectDialog dlg = new NewProjectDialog(this);
            dlg.ShowDialog(this);
        }

        public void newLevel()
        {
            NewLevelDialog dlg = new NewLevelDialog(this);
            dlg.ShowDialog(this);
        }
        
        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            saveLevel();
        }

        private void newLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newLevel();
        }
        
        /// <summary>
        /// Yes saves, and cancels the close if that save is abandoned in Save As. No closes without
        /// saving. Cancel keeps the window open. With no level open, saveLevel returns true, so Yes
        /// simply closes.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you want to save before exiting?", "Save changes?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                if (!saveLevel())
                    e.Cancel = true;
            }
            else if (result == DialogResult.Cancel)
                e.Cancel = true;
        }


        
        private void animationTimer_Tick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Clones each selected object on selectedLayer and pairs it with its grid cell, then puts
        /// the list on the clipboard. The custom format is named after the list type's full name,
        /// which pasteFromClipboard uses to find it again.
        /// </summary>
        private void copyToClipboard()
        {

            string p = typeof(List<PositionedGameObject>).FullName;
            DataFormats.Format df = DataFormats.GetFormat(p);

            List<PositionedGameObject> selection = new List<PositionedGameObject>();
            GameObject o;

            // Each Point is a grid cell, X being the first and Y the second index into the layer's
            // objects array.
            foreach (Point coords in level.selectedObjectsCoords)
            {
                o = level.layers[selectedLayer].objects[coords.X, coords.Y].Clone();
                selection.Add(new PositionedGameObject() { obj = o, xpos = coords.X, ypos = coords.Y });
            }

            
            IDataObject dataObj = new DataObject();
            dataObj.SetData(df.Name, false, selection);
            Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Writes each pasted object back into the same cell it was copied from, but on the layer
        /// selected now, overwriting what is there. For example, objects copied from layer 1 at
        /// (4,2) land at (4,2) on layer 3 when layer 3 is selected.
        /// </summary>
        private void pasteFromClipboard()
        {
            string p = typeof(List<PositionedGameObject>).FullName;

            IDataObject dataObj = Clipboard.GetDataObject();
            List<PositionedGameObject> pastedSelection = dataObj.GetData(p) as List<PositionedGameObject>;

            foreach (PositionedGameObject obj in pastedSelection)
            {
                level.layers[selectedLayer].objects[obj.xpos, obj.ypos] = obj.obj;
            }
        }

        /// <summary>
        /// Preferences are written once the dialog closes, whatever way it was closed.
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreferencesDialog dlg = new PreferencesDialog(this);
            dlg.ShowDialog();

            savePreferences();
        }

        /// <summary>
        /// "user.settings" is a relative path, so it is resolved against the process's current
        /// directory.
        /// </summary>
        private void savePreferences()
        {
            StreamWriter sw = new StreamWriter("user.settings");

            sw.WriteLine("#GENERIC LEVEL EDITOR - USER PREFERENCES#");

           

            sw.Close();
        }

        /// <summary>
        /// The first line is a header and is skipped. Each following line is split at '=' into a
        /// key and a value; for example, "grid=true" gives key "grid" and value "true". Only the
        /// first two parts are kept, so "a=b=c" stores "b". A repeated key makes Dictionary.Add
        /// throw an ArgumentException.
        /// </summary>
        private void readPreferences()
        {
            if (!File.Exists("user.settings")) return;

            StreamReader sr = new StreamReader("user.settings");
            sr.ReadLine();
            Dictionary<string, string> pref = new Dictionary<string, string>();
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                string[] split = line.Split('=');
                pref.Add(split[0], split[1]);
            }

            sr.Close();

        }

        /// <summary>
        /// The four selectLayer methods share one rule. Each checks its own menu item, also when
        /// the layer is chosen with a button or key, and clears the other three. selectedLayer
        /// holds 0 to 3 and indexes level.layers and layerColors.
        /// </summary>
        private void selectLayer1()
        {
            foreground1ToolStripMenuItem.Checked = true;
            foregroundLayer2ToolStripMenuItem.Checked = false;
            backgroundTiled1ToolStripMenuItem.Checked = false;
            backgroundTiled2ToolStripMenuItem.Checked = false;

            selectedLayer = 0;
            layer1ToolStripButton.Checked = true;
            layer2ToolStripButton.Checked = false;
            layer3ToolStripButton.Checked = false;
            layer4ToolStripButton.Checked = false;
            spriteLayerToolStripButton.Checked = false;

        }

        private void selectLayer2()
        {
            foregroundLayer2ToolStripMenuItem.Checked = true;
            foreground1ToolStripMenuItem.Checked = false;
            backgroundTiled1ToolStripMenuItem.Checked = false;
            backgroundTiled2ToolStripMenuItem.Checked = false;

            selectedLayer = 1;
            layer1ToolStripButton.Checked = false;
            layer2ToolStripButton.Checked = true;
            layer3ToolStripButton.Checked = false;
            layer4ToolStripButton.Checked = false;
            spriteLayerToolStripButton.Checked = false;

        }

        private void selectLayer3()
        {
            backgroundTiled1ToolStripMenuItem.Checked = true;
            foreground1ToolStripMenuItem.Checked = false;
            foregroundLayer2ToolStripMenuItem.Checked = false;
            backgroundTiled2ToolStripMenuItem.Checked = false;

            selectedLayer = 2;
            layer1ToolStripButton.Checked = false;
            layer2ToolStripButton.Checked = false;
            layer3ToolStripButton.Checked = true;
            layer4ToolStripButton.Checked = false;
            spriteLayerToolStripButton.Checked = false;
            
        }

        private void selectLayer4()
        {
            backgroundTiled2ToolStripMenuItem.Checked = true;
            foreground1ToolStripMenuItem.Checked = false;
            foregroundLayer2ToolStripMenuItem.Checked = false;
            backgroundTiled1ToolStripMenuItem.Checked = false;

            selectedLayer = 3;
            layer1ToolStripButton.Checked = false;
            layer2ToolStripButton.Checked = false;
            layer3ToolStripButton.Checked = false;
            layer4ToolStripButton.Checked = true;
            spriteLayerToolStripButton.Checked = false;
            
        }


        /// <summary>
        /// Switches to sprite mode without touching selectedLayer or the four layer menu items, so
        /// returning to object mode resumes on the previous layer.
        /// </summary>
        private void selectSpriteLayer()
        {
            objectEditingModeToolStripMenuItem.Checked = false;
            spriteEditingModeToolStripMenuItem.Checked = true;

            spriteLayerToolStripButton.Checked = true;
            layer1ToolStripButton.Checked = false;
            layer2ToolStripButton.Checked = false;
            layer3ToolStripButton.Checked = false;
            layer4ToolStripButton.Checked = false;


            objectEditingMode = false;
            
        }

        /// <summary>
        /// The layer menu items change only the layer, not the mode. In sprite mode, picking a
        /// layer here leaves objectEditingMode false, whereas the toolbar buttons and number keys
        /// also call selectObjectLayer.
        /// </summary>
        private void foreground1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectLayer1();
        }

        private void foregroundLayer2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectLayer2();
        }

        private void backgroundTiled1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectLayer3();
        }

        private void backgroundTiled2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectLayer4();
        }

        /// <summary>
        /// A layer button both selects the layer and switches to object editing mode.
        /// </summary>
        private void layer1ToolStripButton_Click(object sender, EventArgs e)
        {
            selectLayer1();
            selectObjectLayer();

        }

        private void layer2ToolStripButton_Click(object sender, EventArgs e)
        {
            selectLayer2();
            selectObjectLayer();

        }

        private void layer3ToolStripButton_Click(object sender, EventArgs e)
        {
            selectLayer3();
            selectObjectLayer();
            
        }

        private void layer4ToolStripButton_Click(object sender, EventArgs e)
        {
            selectLayer4();
            selectObjectLayer();

           
        }

        private void spriteLayerToolStripButton_Click(object sender, EventArgs e)
        {
            selectSpriteLayer();
        }

        /// <summary>
        /// Only switches the mode back to objects. It does not re-check any layer button, so
        /// selectedLayer stays whatever it was.
        /// </summary>
        void selectObjectLayer()
        {
            objectEditingModeToolStripMenuItem.Checked = true;
            spriteEditingModeToolStripMenuItem.Checked = false;

            spriteLayerToolStripButton.Checked = false;
            
            objectEditingMode = true;
     
        }

        private void objectEditingModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectObjectLayer();
        }

        private void spriteEditingModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
           selectSpriteLayer();
        }

        private void setPathCornersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void clearPathCornersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            level.pathCorners.Clear();
        }

        private void changeLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemapObjectsDialog dlg = new RemapObjectsDialog(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Only follows the tab. The enabling and disabling of level controls is done by
        /// LevelTabChanged.
        /// </summary>
        private void levelTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            level = levelTabControl.CurrentLevel;
        }

        private void tileMapComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            tileMap.Tileset = (Tileset)tileMapComboBox.SelectedItem;
        }

        /// <summary>
        /// Index 0 to 5 follows the combo's text: 200%, 150%, 100%, 75%, 50% and 25% give 2, 1.5,
        /// 1.0, 0.75, 0.5 and 0.25. Index 2 and -1 both fall through to 1.0. Reload runs after Zoom
        /// is assigned so that it uses the new scale. The selection is then cleared and the map
        /// repainted.
        /// </summary>
        private void tileMapZoomComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            float newZoom = 1.0f;

            int zoomIndex = tileMapZoomComboBox.SelectedIndex;
            if (zoomIndex == 0)
                newZoom = 2f;
            else if (zoomIndex == 1)
                newZoom = 1.5f;
            else if (zoomIndex == 3)
                newZoom = 0.75f;
            else if (zoomIndex == 4)
                newZoom = 0.50f;
            else if (zoomIndex == 5)
                newZoom = 0.25f;

            tileMap.Zoom = newZoom;
            tileMap.Reload();
            tileMap.ClearSelection();
            tileMap.Invalidate();
            
        }

        /// <summary>
        /// Flips tileMap.ShowGrid separately from the button's own check, which CheckOnClick
        /// maintains.
        /// </summary>
        private void tileMapGridButton_Click(object sender, EventArgs e)
        {
            tileMap.ShowGrid = !tileMap.ShowGrid;
            tileMap.Invalidate();
        }

        #endregion

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void newLevelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            newLevel();
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        /// <summary>
        /// Entries 0 to 3 of layerColors tint layer buttons 1 to 4, matching selectedLayer 0 to 3.
        /// Unchecking the item restores the default control color.
        /// </summary>
        private void colorLayersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            level.ShowLayerColor = colorLayersToolStripMenuItem.Checked;
            level.Invalidate();

            if (colorLayersToolStripMenuItem.Checked)
            {
                layer1ToolStripButton.BackColor = level.layerColors[0];
                layer2ToolStripButton.BackColor = level.layerColors[1];
                layer3ToolStripButton.BackColor = level.layerColors[2];
                layer4ToolStripButton.BackColor = level.layerColors[3];
            }
            else
            {
                layer1ToolStripButton.BackColor = SystemColors.Control;
                layer2ToolStripButton.BackColor = SystemColors.Control;
                layer3ToolStripButton.BackColor = SystemColors.Control;
                layer4ToolStripButton.BackColor = SystemColors.Control;
            }
            
        }

        private void saveLevelAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveLevelAs();
        }

        private void newLevelToolStripButton_Click(object sender, EventArgs e)
        {
            newLevel();
        }

        /// <summary>
        /// The label shows the raw percent, for example 150 → "150%", while Zoom reads 1.5. The
        /// level is resized and repainted only if one is open; the label updates either way.
        /// </summary>
        private void statusStripZoomBar_ValueChanged(object sender, EventArgs e)
        {
            statusStripZoomLabel.Text = statusStripZoomBar.Value+"%";
            if (level != null)
            {
                level.ResizeWindow();
                level.Invalidate();
            }
        }

        private void tilesetEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TilesetEditor dlg = new TilesetEditor(this);
            dlg.ShowDialog();
        }

        private void spriteEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpriteEditor dlg = new SpriteEditor(this);
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// The flag follows the button's toggled state, and goal editing is switched off so that
        /// only one point mode is active at a time.
        /// </summary>
        private void startEntryPointToolStripButton_Click(object sender, EventArgs e)
        {
            startPointEditing = startEntryPointToolStripButton.Checked;
            level.Invalidate();

            goalPointEditing = false;
            goalPointToolStripButton.Checked = false;
        }

        private void playLevelToolStripButton_Click(object sender, EventArgs e)
        {
            PlayLevel();
        }

        private void gamePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GameProfileDialog dlg = new GameProfileDialog(this);
            dlg.ShowDialog(this);
        }

        private void newProjectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void newLevelToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            newLevel();
        }

        /// <summary>
        /// Closes the current tab through the tab control.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            levelTabControl.Close();
        }

        private void closeProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit still raises FormClosing, so the save prompt appears and can cancel
            // the exit.
            Application.Exit();
        }

        private void newToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            NewProject();
        }

        /// <summary>
        /// Mirrors the start point handler: this turns start point editing off.
        /// </summary>
        private void goalPointToolStripButton_Click(object sender, EventArgs e)
        {
            goalPointEditing = goalPointToolStripButton.Checked;
            level.Invalidate();

            startPointEditing = false;
            startEntryPointToolStripButton.Checked = false;
        }

        private void characterEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CharacterEditor dlg = new CharacterEditor(this);
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here before the focused control
        /// handles them. Only the top-row digits are matched, since keypad digits have separate key
        /// codes. Keys 1 to 4 act like the layer buttons; key 5 switches to sprite mode.
        /// </summary>
        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.D1: 
                    selectLayer1();
                    selectObjectLayer();
                    break;
                case Keys.D2:
                    selectLayer2();
                    selectObjectLayer();
                    break;
                case Keys.D3:
                    selectLayer3();
                    selectObjectLayer();
                    break;
                case Keys.D4:
                    selectLayer4();
                    selectObjectLayer();
                    break;
                case Keys.D5:
                    selectSpriteLayer();
                    break;
                   
            }
        }


    }
}
