/*
 * Asks the user for a .col file as soon as the dialog is shown, loads it into a ColorFile and
 * lists its set names in a checkable list. The caller reads Cancel and SelectedSets after the
 * dialog closes. A cancelled file choice or a failed load closes the dialog with Cancel still
 * true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ColorManager
{
	/// <summary>
	/// Öffnet eine andere .col-Datei und lässt die zu importierenden Farbsets wählen
	/// </summary>
	public class ColorManagerImport : Form
	{
		private Label lFile;
		private CheckedListBox lSets;
		private Button bOK;
		private Button bCancel;
		private OpenFileDialog ofd;

		/// <summary>
		/// Stays true unless OK is clicked.
		/// </summary>
		public bool Cancel = true;
		private ColorFile CF = new ColorFile();

		public ColorManagerImport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The ticked sets of the opened file.
		/// </summary>
		public ColorSet[] SelectedSets
		{
			get
			{
				List<ColorSet> Selected = new List<ColorSet>();
				// CheckedIndices match positions in CF.ColorSets because the Shown handler adds
				// one item per set, in file order. With nothing ticked the result is an empty
				// array.
				foreach (int Index in lSets.CheckedIndices)
					Selected.Add(CF.ColorSets[Index]);
				return Selected.ToArray();
			}
		}

		/// <summary>
		/// The file is chosen as soon as the dialog shows; cancelling that closes the dialog.
		/// </summary>
		private void ColorManagerImport_Shown(object sender, EventArgs e)
		{
			if (ofd.ShowDialog() == DialogResult.Cancel)
			{
				Close();
				return;
			}
			try
			{
				CF.Load(ofd.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Die Datei konnte nicht geöffnet werden:\n\n" + ex.Message,
					"Fehler beim Öffnen der Datei", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After a load error the list stays empty and Cancel stays true.
				Close();
				return;
			}
			lFile.Text = ofd.FileName;
			foreach (ColorSet CS in CF.ColorSets)
				lSets.Items.Add(CS.Name);
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			Cancel = false;
			Close();
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lFile = new System.Windows.Forms.Label();
			this.lSets = new System.Windows.Forms.CheckedListBox();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// lFile
			// 
			this.lFile.AutoEllipsis = true;
			this.lFile.Location = new System.Drawing.Point(12, 9);
			this.lFile.Name = "lFile";
			this.lFile.Size = new System.Drawing.Size(260, 16);
			// 
			// lSets
			// 
			this.lSets.CheckOnClick = true;
			this.lSets.Location = new System.Drawing.Point(12, 28);
			this.lSets.Name = "lSets";
			this.lSets.Size = new System.Drawing.Size(260, 154);
			this.lSets.TabIndex = 0;
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(116, 192);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(197, 192);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// ofd
			// 
			this.ofd.DefaultExt = "col";
			this.ofd.Filter = "ColorManager Dateien (*.col)|*.col";
			this.ofd.RestoreDirectory = true;
			this.ofd.Title = "Farbsets importieren aus...";
			// 
			// ColorManagerImport
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(284, 227);
			this.Controls.Add(this.lFile);
			this.Controls.Add(this.lSets);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorManagerImport";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ColorManager Farbsets importieren";
			this.Shown += new System.EventHandler(this.ColorManagerImport_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
