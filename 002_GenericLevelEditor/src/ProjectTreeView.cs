/*
 * Shows a project's folders on disk as a tree and lets the user add, delete and open files from
 * it. Init must run once the parent's Project exists: it builds the icon list and the four context
 * menus, then calls Reload. Reload throws away every node and rebuilds the tree from the file
 * system, giving each node a menu by kind. Each node's text is a bare file or folder name, and the
 * menu handlers turn a node's own text, or its parent's, back into a disk path through the
 * project's path fields. They then reload so the tree matches the disk again.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    public class ProjectTreeView : TreeView
    {
        /// <summary>
        /// Turns on the native tree's double buffering as soon as a window handle exists, so the
        /// frequent full rebuilds in Reload draw without flicker. The style mask and the value are
        /// both the one flag, so only that style is switched on and other extended styles stay as
        /// they are.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
            base.OnHandleCreated(e);
        }

        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", CharSet = CharSet.Unicode)]
        static extern Int32 SetWindowTheme(IntPtr hWnd, String pszSubAppName, String pszSubIdList);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        /// <summary>
        /// Message ids are offsets from the tree-view message base of the Win32 common controls;
        /// only the set message is sent.
        /// </summary>
        private const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
        private const int TVM_GETEXTENDEDSTYLE = 0x1100 + 45;
        private const int TVS_EX_DOUBLEBUFFER = 0x0004;

        /// <summary>
        /// These nodes are recreated on every Reload, so any reference to an old node goes stale
        /// after a rebuild.
        /// </summary>
        private TreeNode projectNode;
        private TreeNode levelsNode;
        private TreeNode texturesNode;
        private TreeNode audioNode;
        /// <summary>
        /// One menu per node kind: the main menu covers empty space (Refresh), the content menu
        /// covers asset folders, the level menu covers the Levels node and the file menu covers
        /// every file leaf.
        /// </summary>
        private ContextMenuStrip mainContextMenu;
        private ContextMenuStrip contentContextMenu;
        private ContextMenuStrip levelContextMenu;
        private ContextMenuStrip fileContextMenu;
        /// <summary>
        /// Copied from the parent once in Init; if the parent later swaps its Project, this tree
        /// keeps reading the old one.
        /// </summary>
        private Project project;
        private MainWindow _parent;

        public ProjectTreeView()
        {

        }

        /// <summary>
        /// Must be called before any other member is used, since Reload and every handler read
        /// project and _parent.
        /// </summary>
        public void Init(MainWindow parent)
        {
            _parent = parent;
            project = parent.Project;
            // The keys added here are the strings that Reload assigns to ImageKey and
            // SelectedImageKey; a misspelt key shows no icon.
            ImageList i = new System.Windows.Forms.ImageList();
            i.Images.Add("project", global::GenericLevelEditor.Properties.Resources.project_icon);
            i.Images.Add("level", global::GenericLevelEditor.Properties.Resources.level_icon);
            i.Images.Add("content", global::GenericLevelEditor.Properties.Resources.content_icon);
            i.Images.Add("texture", global::GenericLevelEditor.Properties.Resources.texture_icon);
            i.Images.Add("audio", global::GenericLevelEditor.Properties.Resources.audio_icon);
            ImageList = i;

            contentContextMenu = new ContextMenuStrip();
            ToolStripMenuItem addFileLabel = new ToolStripMenuItem();
            addFileLabel.Text = "Add File...";
            addFileLabel.Click += new EventHandler(addFileLabel_Click);
            contentContextMenu.Items.AddRange(new ToolStripMenuItem[] { addFileLabel });

            levelContextMenu = new ContextMenuStrip();
            ToolStripMenuItem addLevelLabel = new ToolStripMenuItem();
            addLevelLabel.Text = "Add New Level...";
            addLevelLabel.Click += new EventHandler(addLevelLabel_Click);
            levelContextMenu.Items.AddRange(new ToolStripMenuItem[] { addLevelLabel });

            fileContextMenu = new ContextMenuStrip();
            ToolStripMenuItem deleteFileLabel = new ToolStripMenuItem();
            deleteFileLabel.Text = "Delete...";
            deleteFileLabel.Click += new EventHandler(deleteFileLabel_Click);
            fileContextMenu.Items.AddRange(new ToolStripMenuItem[] { deleteFileLabel });

            mainContextMenu = new ContextMenuStrip();
            ToolStripMenuItem refreshLabel = new ToolStripMenuItem();
            refreshLabel.Text = "Refresh";
            refreshLabel.Click += new EventHandler(refreshLabel_Click);
            mainContextMenu.Items.AddRange(new ToolStripMenuItem[] { refreshLabel });


            // Space outside any node gets only Refresh; node menus replace it for the nodes that
            // set their own.
            this.ContextMenuStrip = mainContextMenu;

            Reload();
        }

        public void Reload()
        {
            // Clearing first means the tree always mirrors the disk, at the cost of losing the
            // selection and the collapsed state.
            this.Nodes.Clear();

            // Paths are joined by plain concatenation, so PathRoot and the sub-paths must end in a
            // separator. Unlike the audio folders below, this folder must exist, or
            // Directory.GetFiles throws.
            string[] rawLevels = Directory.GetFiles(project.PathRoot + project.PathLevels, "*.lvl");
            TreeNode[] levels = new TreeNode[rawLevels.Length];
            for (int i = 0; i < rawLevels.Length; i++)
            {
                levels[i] = new TreeNode(Path.GetFileName(rawLevels[i]));
                levels[i].ImageKey = "level";
                levels[i].SelectedImageKey = "level";
                levels[i].ContextMenuStrip = fileContextMenu;
            }

            projectNode = new TreeNode(project.Name);
            projectNode.ImageKey = "project";

            levelsNode = new TreeNode("Levels", levels);
            levelsNode.ImageKey = "content";
            levelsNode.SelectedImageKey = "content";
            levelsNode.ContextMenuStrip = levelContextMenu;
            projectNode.Nodes.Add(levelsNode);

            // Each direct subfolder of the textures path becomes a child node. Only folders named
            // Tilesets, Backgrounds or Sprites are matched by the add and delete handlers; others
            // show their files but their menus do nothing.
            string[] rawTexturesDirs = Directory.GetDirectories(project.PathRoot + project.PathTextures);
            TreeNode[] texturesDirs = new TreeNode[rawTexturesDirs.Length];
            for (int i = 0; i < rawTexturesDirs.Length; i++)
            {
                texturesDirs[i] = new TreeNode(Path.GetFileName(rawTexturesDirs[i]));
                texturesDirs[i].ImageKey = "content";
                texturesDirs[i].SelectedImageKey = "content";
                texturesDirs[i].ContextMenuStrip = contentContextMenu;

                // Lists files only one level deep; nested folders inside a texture folder are not
                // shown.
                string[] rawTextureFiles = Directory.GetFiles(rawTexturesDirs[i]);
                TreeNode[] textureFiles = new TreeNode[rawTextureFiles.Length];
                for (int j = 0; j < textureFiles.Length; j++)
                {
                    textureFiles[j] = new TreeNode(Path.GetFileName(rawTextureFiles[j]));
                    textureFiles[j].ImageKey = "texture";
                    textureFiles[j].SelectedImageKey = "texture";
                    textureFiles[j].ContextMenuStrip = fileContextMenu;
                    texturesDirs[i].Nodes.Add(textureFiles[j]);
                }
            }

            // The audio folders are two fixed paths, not a directory listing. The trailing
            // separator is cut off so Path.GetFileName returns the folder's own name: for example
            // "Audio\SFX\" becomes "Audio\SFX", giving "SFX" instead of an empty string. An empty
            // path here would make Substring throw.
            string[] rawAudioDirs = new string[] { project.PathRoot + project.PathBackgroundMusic.Substring(0, project.PathBackgroundMusic.Length - 1), project.PathRoot + project.PathSoundEffects.Substring(0, project.PathSoundEffects.Length - 1) };
            TreeNode[] audioDirs = new TreeNode[rawAudioDirs.Length];
            for (int i = 0; i < audioDirs.Length; i++)
            {
                audioDirs[i] = new TreeNode(Path.GetFileName(rawAudioDirs[i]));
                audioDirs[i].ImageKey = "content";
                audioDirs[i].SelectedImageKey = "content";
                audioDirs[i].ContextMenuStrip = contentContextMenu;

                // A project folder made by hand may have no audio folders yet.
                string[] rawAudioFiles = Directory.Exists(rawAudioDirs[i]) ? Directory.GetFiles(rawAudioDirs[i]) : new string[0];
                TreeNode[] audioFiles = new TreeNode[rawAudioFiles.Length];
                for (int j = 0; j < audioFiles.Length; j++)
                {
                    audioFiles[j] = new TreeNode(Path.GetFileName(rawAudioFiles[j]));
                    audioFiles[j].ImageKey = "audio";
                    audioFiles[j].SelectedImageKey = "audio";
                    audioFiles[j].ContextMenuStrip = fileContextMenu;
                    audioDirs[i].Nodes.Add(audioFiles[j]);
                }
            }

            texturesNode = new TreeNode("Textures", texturesDirs);
            texturesNode.ImageKey = "content";
            texturesNode.SelectedImageKey = "content";
            audioNode = new TreeNode("Audio", audioDirs);
            audioNode.ImageKey = "content";
            audioNode.SelectedImageKey = "content";
            projectNode.Nodes.Add(texturesNode);
            projectNode.Nodes.Add(audioNode);

            this.Nodes.Add(projectNode);

            // Every rebuild leaves the whole tree expanded.
            this.ExpandAll();
        }

        /// <summary>
        /// Copies a user-chosen file into dstDirectory, which must end in a separator since the
        /// name is appended directly. node is the folder's tree node and is used only to detect a
        /// name clash.
        /// </summary>
        public void AddContentFile(String dstDirectory, String filter, TreeNode node)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = filter;
            // The dialog result is not read; a cancelled dialog leaves FileName empty, which the
            // next check treats as no choice.
            ofd.ShowDialog(_parent);
            if (ofd.FileName.Length > 0)
            {
                // SafeFileName is the bare name without its folder, so a chosen file
                // "C:\art\tree.png" is compared and stored as "tree.png".
                String newFileNameSafe = ofd.SafeFileName;
                bool overwriteFile = false;
                foreach (TreeNode n in node.Nodes)
                {
                    // Names differing only in case are the same file where the file system
                    // ignores case.
                    if (String.Equals(n.Text, newFileNameSafe, StringComparison.OrdinalIgnoreCase))
                        overwriteFile = true;
                }
                if (overwriteFile)
                {
                    DialogResult dr = MessageBox.Show("A file with that name already exists in this directory. Do you want to overwrite it?", "Overwrite?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.No) return;
                }
                try
                {
                    // The third argument allows overwriting, which is only reached after the user
                    // confirmed or when no clash was found.
                    File.Copy(ofd.FileName, dstDirectory + ofd.SafeFileName, true);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error. Could not copy the selected file.");
                }
                // Runs even when the copy failed, so the tree always reflects what is really on
                // disk.
                Reload();
            }
        }

        private void refreshLabel_Click(object sender, EventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// The right-clicked node was made the selection in OnMouseUp, so its text names the target
        /// folder. Texture folders map to their graphics paths and SFX and BGM to the audio paths;
        /// any other folder name does nothing.
        /// </summary>
        private void addFileLabel_Click(object sender, EventArgs e)
        {
            ToolStripItem selectedItem = (ToolStripItem)sender;
            String image = "Image Files(*.png;*.bmp;*.jpg;*.gif)|*.png;*.bmp;*.jpg;*.gif";
            String audio = "Audio Files(*.mp3;*.wav)|*.mp3;*.wav";

            switch (SelectedNode.Text)
            {
                case "Tilesets":
                    AddContentFile(project.PathRoot + project.PathTilesetGFX, image, SelectedNode);
                    break;
                case "Backgrounds":
                    AddContentFile(project.PathRoot + project.PathBackgroundGFX, image, SelectedNode);
                    break;
                case "Sprites":
                    AddContentFile(project.PathRoot + project.PathSpriteGFX, image, SelectedNode);
                    break;
                case "SFX":
                    AddContentFile(project.PathRoot + project.PathSoundEffects, audio, SelectedNode);
                    break;
                case "BGM":
                    AddContentFile(project.PathRoot + project.PathBackgroundMusic, audio, SelectedNode);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// File nodes are leaves, so the parent's text identifies the folder: for example a node
        /// "a.lvl" under "Levels" resolves to PathRoot + PathLevels + "a.lvl".
        /// </summary>
        private void deleteFileLabel_Click(object sender, EventArgs e)
        {
            string file = "";
            string dir = "";

            switch (SelectedNode.Parent.Text)
            {
                case "Tilesets":
                    dir = project.PathRoot + project.PathTilesetGFX;
                    break;
                case "Backgrounds":
                    dir = project.PathRoot + project.PathBackgroundGFX;
                    break;
                case "Sprites":
                    dir = project.PathRoot + project.PathSpriteGFX;
                    break;
                case "SFX":
                    dir = project.PathRoot + project.PathSoundEffects;
                    break;
                case "BGM":
                    dir = project.PathRoot + project.PathBackgroundMusic;
                    break;
                case "Levels":
                    dir = project.PathRoot + project.PathLevels;
                    break;
                default:
                    break;
            }

            file = SelectedNode.Text;
            DialogResult dr;
            dr = MessageBox.Show("Do you really want to delete the file \"" + file + "\" from the disk?", "Delete file?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Only Yes deletes; No and Cancel both leave the file alone. The tree is rebuilt even
            // after a failed delete.
            if (dr == DialogResult.Yes)
            {
                try
                {
                    File.Delete(dir + file);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error. Could not delete the selected file.");
                }
                Reload();
            }
        }

        /// <summary>
        /// Level creation is left to the main window; the new file appears here only after a
        /// reload.
        /// </summary>
        private void addLevelLabel_Click(object sender, EventArgs e)
        {
            _parent.newLevel();
        }

        /// <summary>
        /// Right-clicking does not move the selection by default, so it is set here to the node
        /// under the cursor and the menu handlers act on that node. Over empty space GetNodeAt
        /// gives null, and the main menu shown there only refreshes.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                SelectedNode = GetNodeAt(e.X, e.Y);
            }
        }
        /// <summary>
        /// Only direct children of the Levels node open; the bare file name, such as "a.lvl", is
        /// passed to the main window to resolve.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TreeNode selectedNode = SelectedNode;
            if (selectedNode != null && selectedNode.Parent != null && selectedNode.Parent.Text == "Levels")
            {
                _parent.OpenLevel(selectedNode.Text);
            }
        }

        /// <summary>
        /// Takes keyboard focus as soon as the pointer enters, without needing a click.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            Focus();
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
            // The Explorer theme gives the tree the system file-browser look. It is set after the
            // base handle exists, since it needs a valid window handle. Without uxtheme.dll (outside
            // Windows) the tree keeps its plain look.
            try
            {
                SetWindowTheme(Handle, "explorer", null);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }
    }
}
