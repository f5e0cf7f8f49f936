using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace HelperLibrary
{
    /// <summary>
    /// A combo box of Items that draws each item on its own colour, such as a status in the
    /// status's colour.
    /// </summary>
    public class AdvComboBox : ComboBox
    {
        private class ColorItem : Item
        {
            public ColorItem(object value, object tag, Color color)
                : base(value, tag)
            {
                Color = color;
            }

            public Color Color { get; private set; }
        }

        public AdvComboBox()
        {
            BorderItemColor = SystemColors.Window;
        }

        /// <summary>
        /// The colour of the frame drawn around each item.
        /// </summary>
        public Color BorderItemColor { get; set; }

        /// <summary>
        /// The text of the selected item; setting it selects the item with that text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedItemName
        {
            get { return SelectedItem == null ? null : SelectedItem.ToString(); }
            set
            {
                if (value == null)
                    return;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Convert.ToString(Items[i]) == value)
                        SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// The tag of the selected item; setting it selects the item with that tag.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItemTag
        {
            get { return SelectedItem is Item ? ((Item)SelectedItem).Tag : null; }
            set
            {
                if (value == null)
                    return;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is Item && Convert.ToString(((Item)Items[i]).Tag) == Convert.ToString(value))
                        SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Adds one item a row: the text from textColumn, the tag from tagColumn and, when
        /// colorColumn is given, the row's "RRGGBB" colour. filterExpression, when given, picks
        /// the rows as DataTable.Select does.
        /// </summary>
        public void Fill(DataTable dt, string textColumn, string tagColumn, string colorColumn, string filterExpression)
        {
            foreach (DataRow row in dt.Select(filterExpression))
            {
                object tag = tagColumn == null ? null : row[tagColumn];
                if (colorColumn != null && row[colorColumn] != DBNull.Value && Convert.ToString(row[colorColumn]).Length > 0)
                    Items.Add(new ColorItem(row[textColumn], tag, ExtendedGraphics.GetColorFromHex(Convert.ToString(row[colorColumn]))));
                else
                    Items.Add(new Item(row[textColumn], tag));
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }

            object item = Items[e.Index];
            Rectangle bounds = e.Bounds;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color back = item is ColorItem ? ((ColorItem)item).Color : e.BackColor;

            using (Brush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, bounds);
            using (Pen p = new Pen(selected ? SystemColors.Highlight : BorderItemColor, selected ? 2 : 1))
                e.Graphics.DrawRectangle(p, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(item), Font, bounds, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
