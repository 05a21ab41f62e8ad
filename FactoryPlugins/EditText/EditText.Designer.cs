namespace EditText
{
    partial class EditText
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.iText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // iText
            // 
            this.iText.AcceptsReturn = true;
            this.iText.AcceptsTab = true;
            this.iText.AllowDrop = true;
            this.iText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iText.HideSelection = false;
            this.iText.Location = new System.Drawing.Point(0, 0);
            this.iText.Multiline = true;
            this.iText.Name = "iText";
            this.iText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.iText.Size = new System.Drawing.Size(259, 187);
            this.iText.TabIndex = 0;
            this.iText.TextChanged += new System.EventHandler(this.iText_TextChanged);
            // 
            // EditText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iText);
            this.MinimumSize = new System.Drawing.Size(259, 187);
            this.Name = "EditText";
            this.Size = new System.Drawing.Size(259, 187);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.TextBox iText;

        #endregion
    }
}
