using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericLevelEditor
{
    /// <summary>
    /// Holds one tab per open level. After every open, close and tab change the main window is
    /// told, so it can enable or disable the level controls.
    /// </summary>
    public class LevelTabControl : TabControl
    {
        private MainWindow _parent;

        /// <summary>
        /// The level in the selected tab, null when no level is open
        /// </summary>
        public Level CurrentLevel
        {
            get
            {
                // Mono keeps SelectedIndex 0 with no tabs, so the index is checked, not SelectedTab.
                if (SelectedIndex < 0 || SelectedIndex >= TabCount) return null;
                return TabPages[SelectedIndex].Controls[0] as Level;
            }
        }

        public void Init(MainWindow parent)
        {
            _parent = parent;
            CloseAll();
        }

        /// <summary>
        /// Opens a level file of the project's levels folder in a new tab, or selects its tab when
        /// it is open already.
        /// </summary>
        public void OpenLevel(string fileName)
        {
            foreach (TabPage page in TabPages)
            {
                if (((Level)page.Controls[0]).FileName == fileName)
                {
                    SelectedTab = page;
                    _parent.LevelTabChanged();
                    return;
                }
            }

            Level level = new Level();
            level.init(1, 1, _parent);
            level.FileName = fileName;
            level.openLevel(_parent.Project.PathRoot + _parent.Project.PathLevels + fileName);
            level.Dock = DockStyle.Fill;

            TabPage tab = new TabPage(fileName);
            tab.Controls.Add(level);
            TabPages.Add(tab);
            SelectedTab = tab;
            _parent.LevelTabChanged();
        }

        /// <summary>
        /// Closes the selected tab
        /// </summary>
        public void Close()
        {
            if (CurrentLevel != null)
            {
                TabPage tab = TabPages[SelectedIndex];
                TabPages.Remove(tab);
                tab.Dispose();
            }
            _parent.LevelTabChanged();
        }

        public void CloseAll()
        {
            while (TabPages.Count > 0)
            {
                TabPage tab = TabPages[0];
                TabPages.Remove(tab);
                tab.Dispose();
            }
            if (_parent != null) _parent.LevelTabChanged();
        }

        /// <summary>
        /// Applies changed tileset objects to every open level
        /// </summary>
        public void UpdateLevelObjects()
        {
            foreach (TabPage page in TabPages)
            {
                Level level = (Level)page.Controls[0];
                level.updateObjectProperties();
                level.Invalidate();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_parent != null) _parent.LevelTabChanged();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            TabPage page = TabPages[e.Index];
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, page.Text, Font, e.Bounds, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
