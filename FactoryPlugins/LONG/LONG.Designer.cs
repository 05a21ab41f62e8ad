namespace LONG
{
    partial class LONG
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private System.Windows.Forms.TextBox iLong;
        private System.Windows.Forms.Label label1;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.iLong = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // iLong
            // 
            this.iLong.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iLong.Location = new System.Drawing.Point(83, 3);
            this.iLong.MaxLength = 10;
            this.iLong.Name = "iLong";
            this.iLong.Size = new System.Drawing.Size(100, 22);
            this.iLong.TabIndex = 3;
            this.iLong.TextChanged += new System.EventHandler(this.iLong_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "long Farbwert:";
            // 
            // LONG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iLong);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(259, 187);
            this.Name = "LONG";
            this.Size = new System.Drawing.Size(259, 187);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
