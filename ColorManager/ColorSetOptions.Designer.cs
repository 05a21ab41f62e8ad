using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ColorManager
{
    partial class ColorSetOptions
    {
        private IContainer components;

        private ToolStrip ButtonBar;

        private ToolStripButton bClose;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox iName;
        private ToolStripButton bSave;
        private ListView ColorList;
        private ColumnHeader cName;
        private ColumnHeader cR;
        private ColumnHeader cG;
        private ColumnHeader cB;
        private ImageList ColorImagesSmall;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSplitButton bView;
        private ToolStripMenuItem detailsZeigenToolStripMenuItem;
        private ToolStripMenuItem einfacheAnsichtToolStripMenuItem;
        private ImageList ColorImagesLarge;
        private ColumnHeader cL;
        private ColumnHeader ca;
        private ColumnHeader cb;
        
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ButtonBar = new System.Windows.Forms.ToolStrip();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.iName = new System.Windows.Forms.ToolStripTextBox();
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bView = new System.Windows.Forms.ToolStripSplitButton();
            this.detailsZeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfacheAnsichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ColorList = new System.Windows.Forms.ListView();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.cR = new System.Windows.Forms.ColumnHeader();
            this.cG = new System.Windows.Forms.ColumnHeader();
            this.cB = new System.Windows.Forms.ColumnHeader();
            this.cL = new System.Windows.Forms.ColumnHeader();
            this.ca = new System.Windows.Forms.ColumnHeader();
            this.cb = new System.Windows.Forms.ColumnHeader();
            this.ColorImagesLarge = new System.Windows.Forms.ImageList(this.components);
            this.ColorImagesSmall = new System.Windows.Forms.ImageList(this.components);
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
            this.bView});
            this.ButtonBar.Location = new System.Drawing.Point(0, 0);
            this.ButtonBar.Name = "ButtonBar";
            this.ButtonBar.Size = new System.Drawing.Size(386, 25);
            this.ButtonBar.TabIndex = 0;
            this.ButtonBar.Text = "toolStrip1";
            // 
            // bClose
            // 
            this.bClose.Image = global::ColorManager.Properties.Resources.delete2;
            this.bClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(78, 22);
            this.bClose.Text = "Schließen";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(26, 22);
            this.toolStripLabel1.Text = "Set:";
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
            this.bSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(99, 22);
            this.bSave.Text = "Name ändern";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bView
            // 
            this.bView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsZeigenToolStripMenuItem,
            this.einfacheAnsichtToolStripMenuItem});
            this.bView.Image = global::ColorManager.Properties.Resources.table;
            this.bView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bView.Name = "bView";
            this.bView.Size = new System.Drawing.Size(32, 22);
            this.bView.ButtonClick += new System.EventHandler(this.bView_ButtonClick);
            // 
            // detailsZeigenToolStripMenuItem
            // 
            this.detailsZeigenToolStripMenuItem.Checked = true;
            this.detailsZeigenToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.detailsZeigenToolStripMenuItem.Name = "detailsZeigenToolStripMenuItem";
            this.detailsZeigenToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.detailsZeigenToolStripMenuItem.Text = "Details zeigen";
            this.detailsZeigenToolStripMenuItem.Click += new System.EventHandler(this.detailsZeigenToolStripMenuItem_Click);
            // 
            // einfacheAnsichtToolStripMenuItem
            // 
            this.einfacheAnsichtToolStripMenuItem.Name = "einfacheAnsichtToolStripMenuItem";
            this.einfacheAnsichtToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.einfacheAnsichtToolStripMenuItem.Text = "Einfache Ansicht";
            this.einfacheAnsichtToolStripMenuItem.Click += new System.EventHandler(this.einfacheAnsichtToolStripMenuItem_Click);
            // 
            // ColorList
            // 
            this.ColorList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cName,
            this.cR,
            this.cG,
            this.cB,
            this.cL,
            this.ca,
            this.cb});
            this.ColorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColorList.FullRowSelect = true;
            this.ColorList.GridLines = true;
            this.ColorList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ColorList.HideSelection = false;
            this.ColorList.LargeImageList = this.ColorImagesLarge;
            this.ColorList.Location = new System.Drawing.Point(0, 25);
            this.ColorList.Name = "ColorList";
            this.ColorList.ShowItemToolTips = true;
            this.ColorList.Size = new System.Drawing.Size(386, 290);
            this.ColorList.SmallImageList = this.ColorImagesSmall;
            this.ColorList.TabIndex = 1;
            this.ColorList.UseCompatibleStateImageBehavior = false;
            this.ColorList.View = System.Windows.Forms.View.Details;
            this.ColorList.DoubleClick += new System.EventHandler(this.ColorList_DoubleClick);
            this.ColorList.SelectedIndexChanged += new System.EventHandler(this.ColorList_SelectedIndexChanged);
            this.ColorList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ColorList_KeyUp);
            this.ColorList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ColorList_ItemDrag);
            // 
            // cName
            // 
            this.cName.Text = "Farbname";
            this.cName.Width = 110;
            // 
            // cR
            // 
            this.cR.Text = "R";
            this.cR.Width = 30;
            // 
            // cG
            // 
            this.cG.Text = "G";
            this.cG.Width = 30;
            // 
            // cB
            // 
            this.cB.Text = "B";
            this.cB.Width = 30;
            // 
            // cL
            // 
            this.cL.Text = "L";
            this.cL.Width = 50;
            // 
            // ca
            // 
            this.ca.Text = "a";
            this.ca.Width = 50;
            // 
            // cb
            // 
            this.cb.Text = "b";
            this.cb.Width = 50;
            // 
            // ColorImagesLarge
            // 
            this.ColorImagesLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ColorImagesLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ColorImagesLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ColorImagesSmall
            // 
            this.ColorImagesSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ColorImagesSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.ColorImagesSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ColorSetOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ColorList);
            this.Controls.Add(this.ButtonBar);
            this.MinimumSize = new System.Drawing.Size(386, 315);
            this.Name = "ColorSetOptions";
            this.Size = new System.Drawing.Size(386, 315);
            this.ButtonBar.ResumeLayout(false);
            this.ButtonBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
    }
}
