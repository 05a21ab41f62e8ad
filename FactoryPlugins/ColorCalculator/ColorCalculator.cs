/*
 * A modal dialog converts a colour typed in one colour model into another, with Lab in between.
 * The host sets the definition and then calls the interface ShowDialog, which selects Lab on both
 * sides and fills the inputs from the definition's Lab. Any change in an input box runs the boxes
 * through the input model into Lab and writes that Lab back to the definition. ConvertColor then
 * rebuilds the output boxes and the preview from it. The Updating flag stops text and selection
 * changes made by the code from starting another conversion. Save clears Cancel, which the host
 * reads after the dialog closes.
 */
using System;
using System.Windows.Forms;
using FactoryPlugins.Properties;
using ColorManager;
using System.Drawing;

namespace ColorCalculator
{
	/// <summary>
	/// Dialog plugin that converts a colour between models by way of Lab. The shared definition's
	/// Lab value is the single source the output fields and preview are built from.
	/// </summary>
	public class ColorCalculator : Form, IColorManagerExtension
	{
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Button bSave;
		private Button bCancel;
		private TextBox iId;
		private TextBox iIc;
		private TextBox iIb;
		private TextBox iIa;
		private Label lId;
		private Label lIc;
		private Label lIb;
		private Label lIa;
		private ComboBox iIFormat;
		private Label label2;
		private TextBox iOd;
		private TextBox iOc;
		private TextBox iOb;
		private TextBox iOa;
		private Label lOd;
		private Label lOc;
		private Label lOb;
		private Label lOa;
		private ComboBox iOFormat;
		private Label label7;
		private PictureBox pStatus;
		private Panel pColor;
		private LinkLabel cCopy;

		/// <summary>
		/// Stays true unless Save is clicked. The host reads it through
		/// IColorManagerExtension.Cancel.
		/// </summary>
		public bool Cancel = true;
		/// <summary>
		/// Filling text boxes and combo indices raises their change handlers. While this is set,
		/// those handlers do nothing, so a conversion never re-enters itself.
		/// </summary>
		private bool Updating;
		/// <summary>
		/// Shared colour definition set by the host through Def. It must be set before the dialog
		/// opens, because ShowDialog and ConvertColor read its Lab and GetNewColor replaces it.
		/// </summary>
		private IColorManagerDef _Def;
		/// <summary>
		/// Position of the "Lab" model in both combo boxes. It is used to preselect Lab on open and
		/// to read Lab straight from the output boxes.
		/// </summary>
		private int LabIndex;

		public ColorCalculator()
		{
			InitializeComponent();

			// Both combo boxes get the models in the same order, so one index names the same model
			// in each. The copy link relies on this. LabIndex stays 0 when no model is named
			// "Lab".
			foreach (Type TypeItem in ColorManager.Plugins.ColorModels.Values)
			{
				IColorManagerColorModel Item = (IColorManagerColorModel)Activator.CreateInstance(TypeItem);
				iIFormat.Items.Add(Item.Name);
				iOFormat.Items.Add(Item.Name);

				if (Item.Name == "Lab")
					LabIndex = iIFormat.Items.Count-1;
			}
		}

		#region Properties

		/// <summary>
		/// After a failed conversion this is Color.Empty, because ConvertColor clears the preview
		/// before converting.
		/// </summary>
		public Color Color
		{
			get
			{
				return pColor.BackColor;
			}
		}

		/// <summary>
		/// For a Lab output, the values are as rounded as the displayed text, and empty text reads
		/// as 0. Otherwise Lab is rebuilt from the preview's 8-bit RGB. After a failed conversion
		/// that preview is Color.Empty, so R, G and B are all 0.
		/// </summary>
		public ColorConvert.lab Lab
		{
			get
			{
				ColorConvert.lab Result = new ColorConvert.lab();

				if (iOFormat.SelectedIndex == LabIndex)
				{
					Result.l = ParseDouble(iOa.Text);
					Result.a = ParseDouble(iOb.Text);
					Result.b = ParseDouble(iOc.Text);
				}
				else
				{
					ColorConvert.rgb rgb_Color = new ColorConvert.rgb();
					rgb_Color.r = pColor.BackColor.R;
					rgb_Color.g = pColor.BackColor.G;
					rgb_Color.b = pColor.BackColor.B;
					Result = ColorConvert.rgb2lab(rgb_Color);
				}

				return Result;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Only relabels the inputs and redraws the output from the stored Lab. The input text is
		/// not read again under the new model until it next changes.
		/// </summary>
		private void iIFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			ConvertColor(true);
		}

		/// <summary>
		/// Shared by all four input boxes. GetNewColor runs first so that the output is built from
		/// the Lab just typed.
		/// </summary>
		private void iIa_TextChanged(object sender, EventArgs e)
		{
			if (!Updating)
			{
				GetNewColor();
				ConvertColor(false);
			}
		}

		/// <summary>
		/// Copies up to four input boxes onto the model's value names in order; boxes past the
		/// model's count are ignored. The result overwrites the definition's Lab while the user
		/// types.
		/// </summary>
		private void GetNewColor()
		{
			ColorManagerColor Color = new ColorManagerColor();
			// The model is looked up by its display name, which works because the combo items are
			// the model names.
			IColorManagerColorModel InputColorModel = (IColorManagerColorModel)Activator.CreateInstance(ColorManager.Plugins.ColorModels[(string)iIFormat.SelectedItem]);

			int Count = InputColorModel.ValueNames.Count;
			if (Count >= 1)
				Color[InputColorModel.ValueNames[0]] = iIa.Text;
			if (Count >= 2)
				Color[InputColorModel.ValueNames[1]] = iIb.Text;
			if (Count >= 3)
				Color[InputColorModel.ValueNames[2]] = iIc.Text;
			if (Count >= 4)
				Color[InputColorModel.ValueNames[3]] = iId.Text;

			_Def.Lab = InputColorModel.ConvertToLab(InputColorModel.ConvertValues(Color));
		}

		private void iOFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			ConvertColor(false);
		}

		/// <summary>
		/// With input true, the input labels are also renamed for the new model. Any exception
		/// disables Save and shows the delete icon.
		/// </summary>
		private void ConvertColor(bool input)
		{
			// A nested call from a handler fired below returns at once, and the outer call
			// finishes the update.
			if (Updating)
				return;

			Updating = true;

			try
			{
				// Cleared first, so a failed conversion leaves the preview empty.
				pColor.BackColor = System.Drawing.Color.Empty;

				IColorManagerColorModel InputColorModel = (IColorManagerColorModel)Activator.CreateInstance(ColorManager.Plugins.ColorModels[(string)iIFormat.SelectedItem]);
				IColorManagerColorModel OutputColorModel = (IColorManagerColorModel)Activator.CreateInstance(ColorManager.Plugins.ColorModels[(string)iOFormat.SelectedItem]);

				int Count;

				if (input)
				{
					Count = InputColorModel.ValueNames.Count;

					if (Count >= 1)
						lIa.Text = InputColorModel.ValueNames[0];
					if (Count >= 2)
						lIb.Text = InputColorModel.ValueNames[1];
					if (Count >= 3)
						lIc.Text = InputColorModel.ValueNames[2];
					// With fewer than four values the fourth box is disabled and emptied. Emptying
					// it fires the input TextChanged handler, which does nothing while Updating is
					// set.
					if (Count >= 4)
					{
						lId.Visible = true;
						iId.Enabled = true;
						lId.Text = InputColorModel.ValueNames[3];
					}
					else
					{
						lId.Visible = false;
						iId.Enabled = false;
						iId.Text = "";
					}
				}

				// Output comes from the stored Lab, not from the input text.
				ColorManagerColor Color = OutputColorModel.DisplayValues(OutputColorModel.ConvertLab(_Def.Lab));

				Count = OutputColorModel.ValueNames.Count;
				if (Count >= 1)
				{
					iOa.Text = Color[OutputColorModel.ValueNames[0]];
					lOa.Text = OutputColorModel.ValueNames[0];
				}
				if (Count >= 2)
				{
					iOb.Text = Color[OutputColorModel.ValueNames[1]];
					lOb.Text = OutputColorModel.ValueNames[1];
				}
				if (Count >= 3)
				{
					iOc.Text = Color[OutputColorModel.ValueNames[2]];
					lOc.Text = OutputColorModel.ValueNames[2];
				}
				if (Count >= 4)
				{
					lOd.Visible = true;
					iOd.Enabled = true;
					iOd.Text = Color[OutputColorModel.ValueNames[3]];
					lOd.Text = OutputColorModel.ValueNames[3];
				}
				else
				{
					lOd.Visible = false;
					iOd.Enabled = false;
					iOd.Text = "";
				}

				// The preview is set only after every output field is filled, so on success it
				// matches the stored Lab.
				pColor.BackColor = ColorConvert.RGB2Color(ColorConvert.lab2rgb(_Def.Lab));

				bSave.Enabled = true;
				pStatus.Image = Resources.check;
			}
			catch
			{
				// Save stays blocked until a later conversion succeeds.
				bSave.Enabled = false;
				pStatus.Image = Resources.delete;
			}

			// Reached after success or failure, because the catch takes every exception, so the
			// flag is never left set.
			Updating = false;
		}

		/// <summary>
		/// Text that cannot be parsed, including empty text, gives 0. Parsing uses the current
		/// culture.
		/// </summary>
		private double ParseDouble(string text)
		{
			double Result = 0;
			// The TryParse result is ignored; on failure the out value is 0.
			Double.TryParse(text, out Result);

			return Result;
		}

		private void bSave_Click(object sender, EventArgs e)
		{
			// The only path that clears Cancel. Schließen and Escape leave it true.
			Cancel = false;
			Close();
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			// bCancel is also the form's CancelButton, so Escape ends the dialog the same way.
			Close();
		}

		#endregion

		#region IColorManagerExtension Members

		/// <summary>
		/// Selecting Lab fires ConvertColor. Filling the boxes then fires TextChanged, which
		/// recomputes Lab from the values just shown.
		/// </summary>
		void IColorManagerExtension.ShowDialog()
		{
			// The output model first: ConvertColor needs both, and only the input's change renames the input labels
			iOFormat.SelectedIndex = LabIndex;
			iIFormat.SelectedIndex = LabIndex;

			// Needs a model registered as "Lab" whose value names include "L", "a" and "b".
			IColorManagerColorModel InputColorModel = (IColorManagerColorModel)Activator.CreateInstance(ColorManager.Plugins.ColorModels["Lab"]);
			ColorManagerColor Color = InputColorModel.DisplayValues(InputColorModel.ConvertLab(_Def.Lab));

			iIa.Text = Color["L"];
			iIb.Text = Color["a"];
			iIc.Text = Color["b"];

			// Resolves to Form.ShowDialog, which is modal. Its DialogResult is discarded, so the
			// host relies on Cancel.
			ShowDialog();
		}

		IColorManagerDef IColorManagerExtension.Def
		{
			get
			{
				return _Def;
			}
			set
			{
				_Def = value;
			}
		}

		IColorManagerSet IColorManagerExtension.Set
		{
			get
			{
				// No colour set is used: the getter gives null and the setter discards the value.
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
			// The value is not kept.
			set
			{
			}
		}

		bool IColorManagerExtension.CanEdit
		{
			get
			{
				return true;
			}
		}

		Image IColorManagerExtension.Icon
		{
			get
			{
				return Resources.calculator;
			}
		}

		string IColorManagerExtension.Name
		{
			get
			{
				// Same text as the window title.
				return "Farbrechner";
			}
		}
		/// <summary>
		/// Forwards to the form's own TopMost.
		/// </summary>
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

		#endregion

		/// <summary>
		/// Format and texts change together under Updating, so no conversion runs against a model
		/// whose fields are half filled. ConvertColor(true) then relabels the inputs.
		/// </summary>
		private void cCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Updating = true;
			// Equal indices name the same model in both combos, so the inputs take on the output
			// model and its values as shown.
			iIFormat.SelectedIndex = iOFormat.SelectedIndex;
			iIa.Text = iOa.Text;
			iIb.Text = iOb.Text;
			iIc.Text = iOc.Text;
			iId.Text = iOd.Text;

			Updating = false;
			// Lab itself is not recomputed here. The copied text is its displayed form, and the
			// next edit reads the values from there.
			ConvertColor(true);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the input boxes and the two format combos have change handlers. The output boxes
		/// are read-only and have no handlers, so ConvertColor can fill them without side effects.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pColor = new System.Windows.Forms.Panel();
			this.pStatus = new System.Windows.Forms.PictureBox();
			this.iId = new System.Windows.Forms.TextBox();
			this.iIc = new System.Windows.Forms.TextBox();
			this.iIb = new System.Windows.Forms.TextBox();
			this.iIa = new System.Windows.Forms.TextBox();
			this.lId = new System.Windows.Forms.Label();
			this.lIc = new System.Windows.Forms.Label();
			this.lIb = new System.Windows.Forms.Label();
			this.lIa = new System.Windows.Forms.Label();
			this.iIFormat = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cCopy = new System.Windows.Forms.LinkLabel();
			this.iOd = new System.Windows.Forms.TextBox();
			this.iOc = new System.Windows.Forms.TextBox();
			this.iOb = new System.Windows.Forms.TextBox();
			this.iOa = new System.Windows.Forms.TextBox();
			this.lOd = new System.Windows.Forms.Label();
			this.lOc = new System.Windows.Forms.Label();
			this.lOb = new System.Windows.Forms.Label();
			this.lOa = new System.Windows.Forms.Label();
			this.iOFormat = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.bSave = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pStatus)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pColor);
			this.groupBox1.Controls.Add(this.pStatus);
			this.groupBox1.Controls.Add(this.iId);
			this.groupBox1.Controls.Add(this.iIc);
			this.groupBox1.Controls.Add(this.iIb);
			this.groupBox1.Controls.Add(this.iIa);
			this.groupBox1.Controls.Add(this.lId);
			this.groupBox1.Controls.Add(this.lIc);
			this.groupBox1.Controls.Add(this.lIb);
			this.groupBox1.Controls.Add(this.lIa);
			this.groupBox1.Controls.Add(this.iIFormat);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 73);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Eingabeformat";
			// 
			// pColor
			// 
			this.pColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pColor.Location = new System.Drawing.Point(202, 19);
			this.pColor.Name = "pColor";
			this.pColor.Size = new System.Drawing.Size(152, 21);
			this.pColor.TabIndex = 21;
			// 
			// pStatus
			// 
			this.pStatus.Location = new System.Drawing.Point(315, 46);
			this.pStatus.Name = "pStatus";
			this.pStatus.Size = new System.Drawing.Size(16, 16);
			this.pStatus.TabIndex = 20;
			this.pStatus.TabStop = false;
			// 
			// iId
			// 
			this.iId.Enabled = false;
			this.iId.Location = new System.Drawing.Point(258, 46);
			this.iId.Name = "iId";
			this.iId.Size = new System.Drawing.Size(51, 20);
			this.iId.TabIndex = 9;
			this.iId.TextChanged += new System.EventHandler(this.iIa_TextChanged);
			// 
			// iIc
			// 
			this.iIc.Location = new System.Drawing.Point(181, 46);
			this.iIc.Name = "iIc";
			this.iIc.Size = new System.Drawing.Size(51, 20);
			this.iIc.TabIndex = 8;
			this.iIc.TextChanged += new System.EventHandler(this.iIa_TextChanged);
			// 
			// iIb
			// 
			this.iIb.Location = new System.Drawing.Point(103, 46);
			this.iIb.Name = "iIb";
			this.iIb.Size = new System.Drawing.Size(51, 20);
			this.iIb.TabIndex = 7;
			this.iIb.TextChanged += new System.EventHandler(this.iIa_TextChanged);
			// 
			// iIa
			// 
			this.iIa.Location = new System.Drawing.Point(26, 46);
			this.iIa.Name = "iIa";
			this.iIa.Size = new System.Drawing.Size(51, 20);
			this.iIa.TabIndex = 6;
			this.iIa.TextChanged += new System.EventHandler(this.iIa_TextChanged);
			// 
			// lId
			// 
			this.lId.AutoSize = true;
			this.lId.Location = new System.Drawing.Point(238, 49);
			this.lId.Name = "lId";
			this.lId.Size = new System.Drawing.Size(14, 13);
			this.lId.TabIndex = 5;
			this.lId.Text = "X";
			// 
			// lIc
			// 
			this.lIc.AutoSize = true;
			this.lIc.Location = new System.Drawing.Point(161, 49);
			this.lIc.Name = "lIc";
			this.lIc.Size = new System.Drawing.Size(14, 13);
			this.lIc.TabIndex = 4;
			this.lIc.Text = "X";
			// 
			// lIb
			// 
			this.lIb.AutoSize = true;
			this.lIb.Location = new System.Drawing.Point(83, 49);
			this.lIb.Name = "lIb";
			this.lIb.Size = new System.Drawing.Size(14, 13);
			this.lIb.TabIndex = 3;
			this.lIb.Text = "X";
			// 
			// lIa
			// 
			this.lIa.AutoSize = true;
			this.lIa.Location = new System.Drawing.Point(6, 49);
			this.lIa.Name = "lIa";
			this.lIa.Size = new System.Drawing.Size(14, 13);
			this.lIa.TabIndex = 2;
			this.lIa.Text = "X";
			// 
			// iIFormat
			// 
			this.iIFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iIFormat.FormattingEnabled = true;
			this.iIFormat.Location = new System.Drawing.Point(75, 19);
			this.iIFormat.Name = "iIFormat";
			this.iIFormat.Size = new System.Drawing.Size(121, 21);
			this.iIFormat.TabIndex = 1;
			this.iIFormat.SelectedIndexChanged += new System.EventHandler(this.iIFormat_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Format";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cCopy);
			this.groupBox2.Controls.Add(this.iOd);
			this.groupBox2.Controls.Add(this.iOc);
			this.groupBox2.Controls.Add(this.iOb);
			this.groupBox2.Controls.Add(this.iOa);
			this.groupBox2.Controls.Add(this.lOd);
			this.groupBox2.Controls.Add(this.lOc);
			this.groupBox2.Controls.Add(this.lOb);
			this.groupBox2.Controls.Add(this.lOa);
			this.groupBox2.Controls.Add(this.iOFormat);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(12, 91);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 91);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Ausgabeformat";
			// 
			// cCopy
			// 
			this.cCopy.AutoSize = true;
			this.cCopy.Location = new System.Drawing.Point(6, 69);
			this.cCopy.Name = "cCopy";
			this.cCopy.Size = new System.Drawing.Size(217, 13);
			this.cCopy.TabIndex = 20;
			this.cCopy.TabStop = true;
			this.cCopy.Text = "Dieses Format als Eingabeformat verwenden";
			this.cCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cCopy_LinkClicked);
			// 
			// iOd
			// 
			this.iOd.Location = new System.Drawing.Point(258, 46);
			this.iOd.Name = "iOd";
			this.iOd.ReadOnly = true;
			this.iOd.Size = new System.Drawing.Size(51, 20);
			this.iOd.TabIndex = 19;
			// 
			// iOc
			// 
			this.iOc.Location = new System.Drawing.Point(181, 46);
			this.iOc.Name = "iOc";
			this.iOc.ReadOnly = true;
			this.iOc.Size = new System.Drawing.Size(51, 20);
			this.iOc.TabIndex = 18;
			// 
			// iOb
			// 
			this.iOb.Location = new System.Drawing.Point(103, 46);
			this.iOb.Name = "iOb";
			this.iOb.ReadOnly = true;
			this.iOb.Size = new System.Drawing.Size(51, 20);
			this.iOb.TabIndex = 17;
			// 
			// iOa
			// 
			this.iOa.Location = new System.Drawing.Point(26, 46);
			this.iOa.Name = "iOa";
			this.iOa.ReadOnly = true;
			this.iOa.Size = new System.Drawing.Size(51, 20);
			this.iOa.TabIndex = 16;
			// 
			// lOd
			// 
			this.lOd.AutoSize = true;
			this.lOd.Location = new System.Drawing.Point(238, 49);
			this.lOd.Name = "lOd";
			this.lOd.Size = new System.Drawing.Size(14, 13);
			this.lOd.TabIndex = 15;
			this.lOd.Text = "X";
			// 
			// lOc
			// 
			this.lOc.AutoSize = true;
			this.lOc.Location = new System.Drawing.Point(161, 49);
			this.lOc.Name = "lOc";
			this.lOc.Size = new System.Drawing.Size(14, 13);
			this.lOc.TabIndex = 14;
			this.lOc.Text = "X";
			// 
			// lOb
			// 
			this.lOb.AutoSize = true;
			this.lOb.Location = new System.Drawing.Point(83, 49);
			this.lOb.Name = "lOb";
			this.lOb.Size = new System.Drawing.Size(14, 13);
			this.lOb.TabIndex = 13;
			this.lOb.Text = "X";
			// 
			// lOa
			// 
			this.lOa.AutoSize = true;
			this.lOa.Location = new System.Drawing.Point(6, 49);
			this.lOa.Name = "lOa";
			this.lOa.Size = new System.Drawing.Size(14, 13);
			this.lOa.TabIndex = 12;
			this.lOa.Text = "X";
			// 
			// iOFormat
			// 
			this.iOFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iOFormat.FormattingEnabled = true;
			this.iOFormat.Location = new System.Drawing.Point(75, 19);
			this.iOFormat.Name = "iOFormat";
			this.iOFormat.Size = new System.Drawing.Size(121, 21);
			this.iOFormat.TabIndex = 11;
			this.iOFormat.SelectedIndexChanged += new System.EventHandler(this.iOFormat_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(39, 13);
			this.label7.TabIndex = 10;
			this.label7.Text = "Format";
			// 
			// bSave
			// 
			this.bSave.Location = new System.Drawing.Point(236, 188);
			this.bSave.Name = "bSave";
			this.bSave.Size = new System.Drawing.Size(67, 23);
			this.bSave.TabIndex = 2;
			this.bSave.Text = "Speichern";
			this.bSave.UseVisualStyleBackColor = true;
			this.bSave.Click += new System.EventHandler(this.bSave_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(309, 188);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(63, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "Schließen";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// ColorCalculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(384, 228);
			this.ControlBox = false;
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bSave);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorCalculator";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Farbrechner";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pStatus)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
