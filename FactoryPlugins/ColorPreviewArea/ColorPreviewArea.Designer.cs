using System.Windows.Forms;
using System.Drawing;
using ColorManager;
using DesktopColorPicker;

namespace ColorPreviewArea
{
    partial class ColorPreviewArea
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components=null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code


        public MagnifyingGlass MG;


        private void InitializeComponent()
        {
            this.MG = new DesktopColorPicker.MagnifyingGlass();

            this.SuspendLayout();
            #region MG
            this.MG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MG.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.MG.Location = new System.Drawing.Point(3, 3);
            this.MG.Name = "MG";
            this.MG.PixelRange = 10;
            this.MG.PixelSize = 5;
            this.MG.PosAlign = System.Drawing.ContentAlignment.TopLeft;
            this.MG.PosFormat = "#x ; #y";
            this.MG.ShowPixel = true;
            this.MG.ShowPosition = true;
            this.MG.Size = new System.Drawing.Size(105, 105);
            this.MG.TabIndex = 0;
            this.MG.UseMovingGlass = true;
            this.MG.DisplayUpdated += new DesktopColorPicker.MagnifyingGlass.DisplayUpdatedDelegate(MG_DisplayUpdated);
            #endregion

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MG);
            this.MinimumSize = new System.Drawing.Size(386, 315);
            this.Name = "ColorPreviewArea";
            this.Size = new System.Drawing.Size(386, 315);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
