/*
 * Lets the user tick which color models get their values printed with each color; the list holds
 * every key of Plugins.ColorModels, pre-ticked where the ini entry "PrintColorValues" plus the
 * model name is "1", and after closing, Cancel and SelectedModels report the choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ColorManager
{
	/// <summary>
	/// Wahl der Farbmodelle, deren Werte zu jeder Farbe gedruckt werden
	/// </summary>
	public class PrintOptions : Form
	{
		private Label label1;
		private CheckedListBox lModels;
		private Button bOK;
		private Button bCancel;

		/// <summary>
		/// Stays true unless OK is clicked.
		/// </summary>
		public bool Cancel = true;

		public PrintOptions(IniFile ini)
		{
			InitializeComponent();
			foreach (string Model in Plugins.ColorModels.Keys)
				lModels.Items.Add(Model, ini["PrintColorValues" + Model] == "1");
		}

		public List<string> SelectedModels
		{
			get
			{
				List<string> Selected = new List<string>();
				// Builds a new list on every call, in list order; it is empty when nothing is
				// ticked.
				foreach (string Model in lModels.CheckedItems)
					Selected.Add(Model);
				return Selected;
			}
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			// bOK sets no DialogResult, so this field is the only sign of OK; Escape and Abbrechen
			// leave it true.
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
			this.label1 = new System.Windows.Forms.Label();
			this.lModels = new System.Windows.Forms.CheckedListBox();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Diese Farbwerte zu jeder Farbe drucken:";
			// 
			// lModels
			// 
			this.lModels.CheckOnClick = true;
			this.lModels.Location = new System.Drawing.Point(12, 28);
			this.lModels.Name = "lModels";
			this.lModels.Size = new System.Drawing.Size(230, 94);
			this.lModels.TabIndex = 0;
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(86, 132);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(167, 132);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Abbrechen";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// PrintOptions
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(254, 167);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lModels);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Druckoptionen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
