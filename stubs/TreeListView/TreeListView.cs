// Stand-in for the third-party TreeListView control (namespace System.Windows.Forms), which is
// not to be had here: a ListView in Details view whose items hold child items. An expanded item
// shows its children indented under it; double-clicking an item with children expands or
// collapses it. Only the members MainForm and its designer use.
using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms
{
    public class TreeListView : ListView
    {
        public TreeListView()
        {
            View = View.Details;
            FullRowSelect = true;
            Items = new TreeListViewItemCollection(this, null);
        }

        /// <summary>
        /// The top-level items.
        /// </summary>
        public new TreeListViewItemCollection Items { get; private set; }

        public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer { get; set; }

        public bool UseStylishHeader { get; set; }

        public int SortColumn { get; set; }

        /// <summary>
        /// Shows the items again as the tree now stands.
        /// </summary>
        internal void Rebuild()
        {
            BeginUpdate();
            base.Items.Clear();
            foreach (TreeListViewItem item in Items)
                Show(item, 0);
            EndUpdate();
        }

        private void Show(TreeListViewItem item, int level)
        {
            item.IndentCount = level;
            base.Items.Add(item);
            if (item.IsExpanded)
            {
                foreach (TreeListViewItem child in item.Items)
                    Show(child, level + 1);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            ListViewItem hit = GetItemAt(e.X, e.Y);
            TreeListViewItem item = hit as TreeListViewItem;
            if (item != null && item.Items.Count > 0)
            {
                if (item.IsExpanded)
                    item.Collapse();
                else
                    item.Expand();
            }
            base.OnMouseDoubleClick(e);
        }
    }

    public class TreeListViewItem : ListViewItem
    {
        public TreeListViewItem(string text, int imageIndex)
            : base(text, imageIndex)
        {
            Items = new TreeListViewItemCollection(null, this);
        }

        /// <summary>
        /// The child items.
        /// </summary>
        public TreeListViewItemCollection Items { get; private set; }

        public bool IsExpanded { get; private set; }

        internal TreeListView Owner { get; set; }

        public void Expand()
        {
            IsExpanded = true;
            if (Owner != null)
                Owner.Rebuild();
        }

        public void Collapse()
        {
            IsExpanded = false;
            if (Owner != null)
                Owner.Rebuild();
        }
    }

    public class TreeListViewItemCollection : IEnumerable
    {
        private readonly List<TreeListViewItem> items = new List<TreeListViewItem>();
        private readonly TreeListView view;
        private readonly TreeListViewItem parent;

        internal TreeListViewItemCollection(TreeListView view, TreeListViewItem parent)
        {
            this.view = view;
            this.parent = parent;
        }

        private TreeListView Owner
        {
            get { return view ?? parent.Owner; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public TreeListViewItem this[int index]
        {
            get { return items[index]; }
        }

        public void Add(TreeListViewItem item)
        {
            items.Add(item);
            SetOwner(item, Owner);
            if (Owner != null && (parent == null || parent.IsExpanded))
                Owner.Rebuild();
        }

        public void Clear()
        {
            items.Clear();
            if (Owner != null)
                Owner.Rebuild();
        }

        private static void SetOwner(TreeListViewItem item, TreeListView owner)
        {
            item.Owner = owner;
            foreach (TreeListViewItem child in item.Items)
                SetOwner(child, owner);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// The sort the designer sets: a column and an order.
        /// </summary>
        public class TreeListViewItemCollectionComparer
        {
            public int Column { get; set; }

            public SortOrder SortOrder { get; set; }
        }
    }
}
