// Stand-in for ComponentFactory.Krypton.Toolkit, written from the project's calls: the context menu and its items.
// Show builds a WinForms ContextMenuStrip from the items as they are at that moment.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _strip;

        public KryptonContextMenu()
        {
            Items = new KryptonContextMenuCollection();
        }

        public KryptonContextMenuCollection Items { get; private set; }

        // Shows the menu at a screen point; false when there is nothing to show.
        public bool Show(object caller, Point screenPt)
        {
            if (_strip != null)
            {
                _strip.Dispose();
            }
            // The items become a plain WinForms ContextMenuStrip on each call, so the popup has
            // the system menu look instead of the toolkit's palette-drawn menu.
            _strip = new ContextMenuStrip();
            foreach (KryptonContextMenuItemBase item in Items)
            {
                item.AddTo(_strip.Items);
            }
            if (_strip.Items.Count == 0)
            {
                return false;
            }
            _strip.Show(screenPt);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _strip != null)
            {
                _strip.Dispose();
                _strip = null;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class KryptonContextMenuItemBase : Component
    {
        internal abstract void AddTo(ToolStripItemCollection target);
    }

    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            foreach (KryptonContextMenuItemBase item in items)
            {
                Add(item);
            }
        }
    }

    // A group of items; groups are parted by a separator.
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItems()
        {
            Items = new KryptonContextMenuCollection();
        }

        public KryptonContextMenuCollection Items { get; private set; }

        internal override void AddTo(ToolStripItemCollection target)
        {
            if (target.Count > 0 && Items.Count > 0)
            {
                target.Add(new ToolStripSeparator());
            }
            foreach (KryptonContextMenuItemBase item in Items)
            {
                item.AddTo(target);
            }
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItem()
        {
            Text = "";
        }

        public event EventHandler Click;

        public string Text { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        internal override void AddTo(ToolStripItemCollection target)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(Text, Image);
            menuItem.Click += delegate
            {
                if (Click != null)
                {
                    Click(this, EventArgs.Empty);
                }
            };
            target.Add(menuItem);
        }
    }
}
