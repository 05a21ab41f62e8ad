/*
 * Lets the user pick a color from the system or web palette of a ColorPanel, sorted in the order
 * chosen in a combo box. Picking a color in the panel clears Cancel, stores the color and closes
 * the form. Closing with the button leaves Cancel true. The host hands in and reads back its
 * definition through Def, whose getter writes the stored color into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FactoryPlugins.Properties;
using PJLControls;
using ColorManager;
using System.Drawing;

namespace PredefinedEditor
{
	public class PredefinedEditor : Form, IColorManagerExtension
	{
		private System.ComponentModel.IContainer components;
		private PJLControls.ColorPanel pColor;
		private ComboBox sSort;
		private Label label2;
		private ComboBox sView;
		private Label label1;
		private Button bClose;

		/// <summary>
		/// Stays true unless a color is picked in the panel, so a dialog closed by the button reads
		/// as cancelled.
		/// </summary>
		public bool Cancel = true;
		public Color color = Color.Empty;
		private bool Updating;
		private IColorManagerDef _Def;

		public PredefinedEditor()
		{
			InitializeComponent();

			// Setting these indexes fires the handlers wired in InitializeComponent, so the panel
			// opens on the Web palette sorted by Distance.
			sView.SelectedIndex = 1;
			sSort.SelectedIndex = 4;
		}

		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void sView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Raised while the flag is set, a ColorChanged from the panel as the palette is
			// swapped is ignored, not taken as the user's choice.
			Updating = true;

			switch (sView.SelectedIndex)
			{
				case 0:
					pColor.ColorSet = ColorSet.System;
					break;
				case 1:
					pColor.ColorSet = ColorSet.Web;
					break;
			}

			Updating = false;
		}

		private void sSort_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same guard as the palette switch, for re-sorting.
			Updating = true;

			switch (sSort.SelectedIndex)
			{
				case 0:
					pColor.ColorSortOrder = ColorSortOrder.Name;
					break;
				case 1:
					pColor.ColorSortOrder = ColorSortOrder.Brightness;
					break;
				case 2:
					pColor.ColorSortOrder = ColorSortOrder.Color;
					break;
				case 3:
					pColor.ColorSortOrder = ColorSortOrder.Saturation;
					break;
				case 4:
					pColor.ColorSortOrder = ColorSortOrder.Distance;
					break;
				case 5:
					pColor.ColorSortOrder = ColorSortOrder.Unsorted;
					break;
			}

			Updating = false;
		}

		private void pColor_ColorChanged(object sender, ColorChangedEventArgs e)
		{
			if (Updating)
				return;

			Cancel = false;
			color = e.Color;

			this.Close();
		}

		#region IColorManagerExtension Members

		bool IColorManagerExtension.TopMost
		{
			get
			{
				return this.TopMost;
			}
			set
			{
				this.TopMost = value;
			}
		}

		void IColorManagerExtension.ShowDialog()
		{
			this.ShowDialog();
		}

		IColorManagerDef IColorManagerExtension.Def
		{
			get
			{
				// The setter must have run first, since _Def starts null.
				_Def.Color = color;
				return _Def;
			}
			set
			{
				_Def = value;
				// Seeds color with the incoming value, so closing without a pick hands the same
				// color back through the getter.
				color = _Def.Color;
			}
		}

		IColorManagerSet IColorManagerExtension.Set
		{
			get
			{
				return null;
			}
			set
			{
			}
		}



		public event ColorChangedDelegate ColorChanged;
		event ColorChangedDelegate IColorManagerExtension.ColorChanged
		{
			add
			{
				ColorChanged += value;
			}
			remove
			{
				ColorChanged -= value;
			}
		}

		bool IColorManagerExtension.Cancel
		{
			get
			{
				return Cancel;
			}
			set
			{
				Cancel = value;
			}
		}

		IColorManager IColorManagerExtension.ColorManager
		{
			set
			{
			}
		}

		bool IColorManagerExtension.CanEdit
		{
			get
			{
				return false;
			}
		}

		Image IColorManagerExtension.Icon
		{
			get
			{
				return Resources.earth1;
			}
		}

		string IColorManagerExtension.Name
		{
			get
			{
				return "Webfarben und Systemschema-Farben";
			}
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pColor = new PJLControls.ColorPanel();
			this.sSort = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.sView = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pColor
			// 
			this.pColor.ColorWellSize = new System.Drawing.Size(20, 20);
			this.pColor.Location = new System.Drawing.Point(12, 39);
			this.pColor.Name = "pColor";
			this.pColor.Size = new System.Drawing.Size(364, 164);
			this.pColor.TabIndex = 0;
			this.pColor.ColorChanged += new PJLControls.ColorChangedEventHandler(this.pColor_ColorChanged);
			// 
			// sSort
			// 
			this.sSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sSort.FormattingEnabled = true;
			this.sSort.Items.AddRange(new object[] {
				"Name",
				"Helligkeit",
				"Farbe",
				"Sättigung",
				"Distanz",
				"Unsortiert"});
			this.sSort.Location = new System.Drawing.Point(181, 12);
			this.sSort.Name = "sSort";
			this.sSort.Size = new System.Drawing.Size(76, 21);
			this.sSort.TabIndex = 7;
			this.sSort.SelectedIndexChanged += new System.EventHandler(this.sSort_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(123, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Sortieren:";
			// 
			// sView
			// 
			this.sView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sView.FormattingEnabled = true;
			this.sView.Items.AddRange(new object[] {
				"System",
				"Web"});
			this.sView.Location = new System.Drawing.Point(57, 12);
			this.sView.Name = "sView";
			this.sView.Size = new System.Drawing.Size(60, 21);
			this.sView.TabIndex = 5;
			this.sView.SelectedIndexChanged += new System.EventHandler(this.sView_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Palette:";
			// 
			// bClose
			// 
			this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bClose.Location = new System.Drawing.Point(297, 209);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(75, 23);
			this.bClose.TabIndex = 8;
			this.bClose.Text = "Schließen";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// PredefinedEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bClose;
			this.ClientSize = new System.Drawing.Size(384, 248);
			this.ControlBox = false;
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.sSort);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.sView);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pColor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PredefinedEditor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vordefinierte Farbe wählen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
