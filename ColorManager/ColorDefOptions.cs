using System;
using System.Windows.Forms;

namespace ColorManager
{
	public partial class ColorDefOptions : UserControl, IColorManagerControl
	{
		private ColorDef Def;
		private ColorConvert.lab Current;

		public ColorDefOptions(ColorDef def, IColorManager colorManager)
		{
			InitializeComponent();
			ButtonBar.LayoutCompleted += delegate { iName.Control.Bounds = iName.Bounds; };
			Def = def;
			Current = Def.Lab;
			iName.Text = Def.Name;
			pColor.BackColor = CurrentColor;
			// One entry per editor plugin, named after its key in Plugins.Editors
			foreach (string Editor in Plugins.Editors.Keys)
				bEditor.DropDownItems.Add(Editor).Name = Editor;
		}

		/// <summary>
		/// The definition being edited; it changes only through Speichern and the editors' data.
		/// </summary>
		public ColorDef Color
		{
			get
			{
				return Def;
			}
		}

		/// <summary>
		/// The colour shown now, which may not be saved yet.
		/// </summary>
		public System.Drawing.Color CurrentColor
		{
			get
			{
				return ColorConvert.RGB2Color(ColorConvert.lab2rgb(Current));
			}
		}

		#region toolbar services
		private void bClose_Click(object sender, EventArgs e)
		{
			OnClosing();
		}

		private void bSave_Click(object sender, EventArgs e)
		{
			// Only an empty name is refused, and the field is reset to the current name.
			if (iName.Text == "")
			{
				iName.Text = Def.Name;
				MessageBox.Show("Es muss ein Name eingegeben werden.", "Name erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Def.Name = iName.Text;
			Def.Lab = Current;
			OnDefChanged();
		}

		private void bAdd_Click(object sender, EventArgs e)
		{
			ColorDef New = new ColorDef(Current);
			New.Name = iName.Text;
			OnColorAdded(New);
		}

		/// <summary>
		/// Opens the chosen editor plugin in the Editor window on the current colour and the
		/// definition's data.
		/// </summary>
		private void bEditor_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			IColorManagerEditor Plugin = (IColorManagerEditor)Activator.CreateInstance(Plugins.Editors[e.ClickedItem.Name]);
			Plugin.Data = Def.Data;
			Plugin.DataChanged += new DataChangedDelegate(Plugin_DataChanged);
			Editor Window = new Editor(Plugin, Current);
			Window.ColorChanged += new Editor.ColorChangedDelegate(Editor_ColorChanged);
			Window.Show();
		}

		/// <summary>
		/// Editor data goes straight into the definition, without waiting for Speichern.
		/// </summary>
		private void Plugin_DataChanged(string key, byte[] data)
		{
			Def.Data[key] = data;
			OnDefChanged();
		}

		private void Editor_ColorChanged(ColorConvert.lab color)
		{
			Current = color;
			pColor.BackColor = CurrentColor;
			OnColorChanged(color);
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

		public delegate void ColorChangedDelegate(ColorConvert.lab color);
		public event ColorChangedDelegate ColorChanged;
		private void OnColorChanged(ColorConvert.lab color)
		{
			if (ColorChanged != null)
				ColorChanged(color);
		}

		public delegate void ColorAddedDelegate(ColorDef def);
		public event ColorAddedDelegate ColorAdded;
		private void OnColorAdded(ColorDef def)
		{
			if (ColorAdded != null)
				ColorAdded(def);
		}

		public delegate void DefChangedDelegate();
		public event DefChangedDelegate DefChanged;
		private void OnDefChanged()
		{
			if (DefChanged != null)
				DefChanged();
		}
		#endregion

		#region IColorManagerControl Members

		public void CloseForm()
		{
			OnClosing();
		}

		UserControl IColorManagerControl.Control
		{
			get
			{
				return this;
			}
		}

		#endregion
	}
}
