/*
 * Displays the colors of one ColorSet in a ListView and passes user actions to the host through
 * events. Each list item's Name holds the color's index in Colors.Colors as a string, and every
 * handler maps a selection back with int.Parse on that key, so the display order never matters.
 * The toolbar renames the set and switches between details and large-icon views. Keyboard
 * shortcuts select all, copy to the clipboard, cut, delete or paste, and the deleting and pasting
 * are left to event subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ColorManager
{
	public partial class ColorSetOptions : UserControl, IColorManagerControl
	{
		/// <summary>
		/// The set being shown. Its Colors list order defines the item keys and image indexes, so
		/// if it is reordered, the keys point at other colors.
		/// </summary>
		private ColorSet Colors;
		public ColorSetOptions(ColorSet colors, bool largeIcons)
		{
			InitializeComponent();
			// After each toolbar layout pass, the hosted text box is moved to the bounds computed
			// for its tool strip item.
			ButtonBar.LayoutCompleted += delegate { iName.Control.Bounds = iName.Bounds; };
			Colors = colors;
			this.iName.Text = Colors.Name;

            // Layout, painting and visibility are held back while all items are added, then
            // restored after the loop.
            this.ColorList.SuspendLayout();
			ColorList.BeginUpdate();
			ColorList.Visible = false;

            if (largeIcons)
            {
                ColorList.View = View.LargeIcon;
                this.detailsZeigenToolStripMenuItem.Checked = false;
                this.einfacheAnsichtToolStripMenuItem.Checked = true;
            }

            for (int i = 0; i < Colors.Colors.Count; i++)
			{
                // Reports progress before each color, so current runs from 0 to total minus 1;
                // with three colors the calls are (3,0), (3,1), (3,2).
                OnStatus(colors.Colors.Count, i);
				// add icon
                Bitmap image = new Bitmap(16, 16);
                using (Graphics gfx = Graphics.FromImage(image))
				{
					using (SolidBrush brush = new SolidBrush(Colors.Colors[i].Color)) gfx.FillRectangle(brush, 0, 0, 16, 16);
				}
				// Images are appended in the same order as the items, so image index i in both
				// lists is the swatch for item i.
				ColorImagesSmall.Images.Add(image);

                image = new Bitmap(32, 32);
                using (Graphics gfx = Graphics.FromImage(image))
                {
                    using (SolidBrush brush = new SolidBrush(Colors.Colors[i].Color)) gfx.FillRectangle(brush, 0, 0, 32, 32);
                }
                ColorImagesLarge.Images.Add(image);

				// add item
                ListViewItem item = ColorList.Items.Add(i.ToString(), Colors.Colors[i].Name, i);
                // The item key is i as a string and its image index is i; R, G and B follow as
                // sub-items in the column order.
                item.SubItems.Add(Colors.Colors[i].Color.R.ToString());
                item.SubItems.Add(Colors.Colors[i].Color.G.ToString());
                item.SubItems.Add(Colors.Colors[i].Color.B.ToString());
                // L, a and b are rounded to two decimals: 53.2417 becomes 5324.17, rounds to 5324,
                // then gives 53.24.
                item.SubItems.Add((Math.Round(Colors.Colors[i].L * 100) / 100).ToString());
                item.SubItems.Add((Math.Round(Colors.Colors[i].a * 100) / 100).ToString());
                item.SubItems.Add((Math.Round(Colors.Colors[i].b * 100) / 100).ToString());
			}

			ColorList.Visible = true;
            ColorList.EndUpdate();
            // Sorting is switched on only after filling and reorders the items by their name text;
            // the index keys stay with their items, so lookups by key still work.
            ColorList.Sorting = SortOrder.Ascending;
            ColorList.ResumeLayout(true);
		}

		public ColorDef SelectedColor
		{
			get
			{
				if (ColorList.SelectedItems.Count > 0)
				{
					// Returns the color of the first selected item, or null when nothing is
					// selected.
					return Colors.Colors[int.Parse(ColorList.SelectedItems[0].Name)];
				}
				return null;
			}
		}

		public ColorDef[] SelectedColors
		{
			get
			{
				// The array follows the ListView's SelectedItems order and is empty when nothing
				// is selected.
				ColorDef[] colors = new ColorDef[ColorList.SelectedItems.Count];
				for (int i = 0; i < ColorList.SelectedItems.Count; i++)
				{
					colors[i] = Colors.Colors[int.Parse(ColorList.SelectedItems[i].Name)];
				}
				return colors;
			}
		}

		public bool LargeIcons
		{
            get
            {
                return (ColorList.View == View.LargeIcon);
            }
		}

		#region toolbar services
		private void bClose_Click(object sender, EventArgs e)
		{
			OnClosing();
		}

		private void bSave_Click(object sender, EventArgs e)
		{
			// An empty name restores the current set name and aborts, so the set keeps its old
			// name and NameChanged is not raised.
			if (iName.Text == "")
			{
				iName.Text = Colors.Name;
				MessageBox.Show("Es muss ein Name eingegeben werden.", "Name erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
            Colors.Name = iName.Text;
			OnNameChanged(Colors.Name);
		}

		private void bView_ButtonClick(object sender, EventArgs e)
		{
            // Toggles between details and large icons and keeps exactly one menu entry checked.
            ColorList.View = ColorList.View == View.Details ? View.LargeIcon : View.Details;
            detailsZeigenToolStripMenuItem.Checked = ColorList.View == View.Details;
            einfacheAnsichtToolStripMenuItem.Checked = ColorList.View == View.LargeIcon;
		}

        private void detailsZeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorList.View = View.Details;
            detailsZeigenToolStripMenuItem.Checked = true;
            einfacheAnsichtToolStripMenuItem.Checked = false;
        }

        private void einfacheAnsichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorList.View = View.LargeIcon;
            detailsZeigenToolStripMenuItem.Checked = false;
            einfacheAnsichtToolStripMenuItem.Checked = true;
        }
		#endregion

		#region events
		public delegate void ClosingDelegate();
		public event ClosingDelegate Closing;
		private void OnClosing()
		{
			if (Closing != null)
				Closing();
		}

		public delegate void NameChangedDelegate(string newName);
		public event NameChangedDelegate NameChanged;
		private void OnNameChanged(string newName)
		{
			if (NameChanged != null)
				NameChanged(newName);
		}

		public delegate void ColorSelectedDelegate(ColorDef color);
		public event ColorSelectedDelegate ColorSelected;
		private void OnColorSelected(ColorDef color)
		{
			if (ColorSelected != null)
				ColorSelected(color);
		}

		public delegate void EditColorDelegate(ColorDef color);
		public event EditColorDelegate EditColor;
		private void OnEditColor(ColorDef color)
		{
			if (EditColor != null)
				EditColor(color);
		}

		public delegate void DeleteColorsDelegate();
		public event DeleteColorsDelegate DeleteColors;
		private void OnDeleteColors()
		{
			if (DeleteColors != null)
				DeleteColors();
		}

		public delegate void PasteColorsDelegate();
		public event PasteColorsDelegate PasteColors;
		private void OnPasteColors()
		{
			if (PasteColors != null)
				PasteColors();
		}

		public delegate void StatusDelegate(int total, int current);
		public event StatusDelegate Status;
		private void OnStatus(int total, int current)
		{
			if (Status != null)
				Status(total, current);
		}
		#endregion

		/// <summary>
		/// Subscribers get null whenever zero or several items are selected, and get the color only
		/// for a single selection.
		/// </summary>
		private void ColorList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ColorList.SelectedItems.Count != 1)
				OnColorSelected(null);
			else
				OnColorSelected(Colors.Colors[int.Parse(ColorList.SelectedItems[0].Name)]);
		}

		private void ColorList_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking edits a color only when exactly one item is selected.
			if (ColorList.SelectedItems.Count == 1)
				OnEditColor(Colors.Colors[int.Parse(ColorList.SelectedItems[0].Name)]);
		}
		#region IColorManagerControl Members

		/// <summary>
		/// Close the form when the service requests it...
		/// </summary>
		public void CloseForm()
		{
			// Raises Closing, the same event the close button uses.
			OnClosing();
		}

		void IColorManagerControl.CloseForm()
		{
			CloseForm();
		}

		UserControl IColorManagerControl.Control
		{
			get
			{
				// Hands the control itself to the host, which places it as a UserControl.
				return this;
			}
		}

		#endregion

		private void ColorList_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// The drag payload is a List<ColorDef> of the selected colors, offered with the Move
			// effect.
			List<ColorDef> colors = new List<ColorDef>();
			foreach (ListViewItem lvi in ColorList.SelectedItems)
				colors.Add(Colors.Colors[int.Parse(lvi.Name)]);
			ColorList.DoDragDrop(colors, DragDropEffects.Move);
		}

		private void ColorList_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.A && e.Control)
			{
                // Ctrl+A is emulated by queuing keystrokes: Home plus space selects the first
                // item, then Shift+End extends the selection to the last.
                ColorList.SuspendLayout();
				SendKeys.Send("{HOME} ");
				SendKeys.Send("+{END}");
                ColorList.ResumeLayout(true);
			}
			else if (e.KeyCode == Keys.Delete && ColorList.SelectedItems.Count > 0)
				OnDeleteColors();
			else if (e.KeyCode == Keys.C && e.Control && ColorList.SelectedItems.Count > 0)
				CopyColors();
			else if (e.KeyCode == Keys.X && e.Control && ColorList.SelectedItems.Count > 0)
			{
				// A cut deletes only after the clipboard write has succeeded.
				if (CopyColors())
					OnDeleteColors();
			}
			else if (e.KeyCode == Keys.V && e.Control)
				OnPasteColors();
		}

		public bool CopyColors()
		{
			// Collects the selected definitions into a new set, finding each one through its
			// item's index key.
			ColorSet cs = new ColorSet();
			foreach (ListViewItem lvi in ColorList.SelectedItems)
				cs.Colors.Add(Colors.Colors[int.Parse(lvi.Name)]);
			// The clipboard can be held by another process. Up to five attempts are made 100 ms
			// apart; after the fifth failure the copy is dropped without notice and false is
			// returned, so that a cut deletes nothing.
			for (int i = 1; i <= 5; i++)
			{
				try
				{
					DataObject d = new DataObject();
					// The format name is the full type name of ColorSet with autoConvert off, so a
					// paste handler must ask for the same string; passing false to SetDataObject
					// leaves the data off the clipboard once the application exits.
					d.SetData(typeof(ColorSet).ToString(), false, cs);
					Clipboard.SetDataObject(d, false);
					return true;
				}
				catch
				{
					System.Threading.Thread.Sleep(100);
				}
			}
			return false;
		}
	}
}
