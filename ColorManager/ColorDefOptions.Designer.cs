using System.Windows.Forms;

namespace ColorManager
{
    partial class ColorDefOptions
    {
        private ToolStrip ButtonBar;
        private ToolStripButton bClose;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox iName;
        private ToolStripButton bSave;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton bAdd;
        private ToolStripDropDownButton bEditor;
        private Panel pColor;

        private void InitializeComponent()
        {
            this.ButtonBar = new System.Windows.Forms.ToolStrip();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.iName = new System.Windows.Forms.ToolStripTextBox();
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bEditor = new System.Windows.Forms.ToolStripDropDownButton();
            this.pColor = new System.Windows.Forms.Panel();
            this.ButtonBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonBar
            // 
            this.ButtonBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bClose,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.iName,
            this.bSave,
            this.toolStripSeparator2,
            this.bAdd,
            this.bEditor});
            this.ButtonBar.Location = new System.Drawing.Point(0, 0);
            this.ButtonBar.Name = "ButtonBar";
            this.ButtonBar.Size = new System.Drawing.Size(386, 25);
            this.ButtonBar.TabIndex = 0;
            // 
            // bClose
            // 
            this.bClose.Image = global::ColorManager.Properties.Resources.delete2;
            this.bClose.Name = "bClose";
            this.bClose.Text = "Schließen";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Farbe:";
            // 
            // iName
            // 
            this.iName.MaxLength = 255;
            this.iName.Name = "iName";
            this.iName.Size = new System.Drawing.Size(100, 25);
            // 
            // bSave
            // 
            this.bSave.Image = global::ColorManager.Properties.Resources.disk_blue;
            this.bSave.Name = "bSave";
            this.bSave.Text = "Speichern";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bAdd
            // 
            this.bAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bAdd.Image = global::ColorManager.Properties.Resources.add;
            this.bAdd.Name = "bAdd";
            this.bAdd.ToolTipText = "Als neue Farbe hinzufügen";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bEditor
            // 
            this.bEditor.Image = global::ColorManager.Properties.Resources.edit;
            this.bEditor.Name = "bEditor";
            this.bEditor.Text = "Editor";
            this.bEditor.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.bEditor_DropDownItemClicked);
            // 
            // pColor
            // 
            this.pColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pColor.Name = "pColor";
            // 
            // ColorDefOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pColor);
            this.Controls.Add(this.ButtonBar);
            this.MinimumSize = new System.Drawing.Size(386, 315);
            this.Name = "ColorDefOptions";
            this.Size = new System.Drawing.Size(386, 315);
            this.ButtonBar.ResumeLayout(false);
            this.ButtonBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
