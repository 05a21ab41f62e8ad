namespace HarmonieEditor
{
    partial class HarmonieEditor
    {
        /// <summary>
        /// Designer-Variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel pV1;
        private System.Windows.Forms.CheckBox cV5;
        private System.Windows.Forms.CheckBox cV4;
        private System.Windows.Forms.CheckBox cV3;
        private System.Windows.Forms.CheckBox cV2;
        private System.Windows.Forms.CheckBox cV1;
        private System.Windows.Forms.Panel pV5;
        private System.Windows.Forms.Panel pV4;
        private System.Windows.Forms.Panel pV3;
        private System.Windows.Forms.Panel pV2;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.CheckBox cWeb;

        /// <summary>
        /// Die jeweils verwendeten Ressourcen bereinigen.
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

        #region Vom Windows Form-Designer generierter Code

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nB;
        private System.Windows.Forms.TrackBar tB;
        private System.Windows.Forms.NumericUpDown nG;
        private System.Windows.Forms.TrackBar tG;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nR;
        private System.Windows.Forms.TrackBar tR;
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nB = new System.Windows.Forms.NumericUpDown();
            this.tB = new System.Windows.Forms.TrackBar();
            this.nG = new System.Windows.Forms.NumericUpDown();
            this.tG = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.nR = new System.Windows.Forms.NumericUpDown();
            this.tR = new System.Windows.Forms.TrackBar();
            this.pMain = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pV5 = new System.Windows.Forms.Panel();
            this.pV4 = new System.Windows.Forms.Panel();
            this.pV3 = new System.Windows.Forms.Panel();
            this.pV2 = new System.Windows.Forms.Panel();
            this.pV1 = new System.Windows.Forms.Panel();
            this.cV5 = new System.Windows.Forms.CheckBox();
            this.cV4 = new System.Windows.Forms.CheckBox();
            this.cV3 = new System.Windows.Forms.CheckBox();
            this.cV2 = new System.Windows.Forms.CheckBox();
            this.cV1 = new System.Windows.Forms.CheckBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.cWeb = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tR)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.nB);
            this.groupBox1.Controls.Add(this.tB);
            this.groupBox1.Controls.Add(this.nG);
            this.groupBox1.Controls.Add(this.tG);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.nR);
            this.groupBox1.Controls.Add(this.tR);
            this.groupBox1.Controls.Add(this.pMain);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 126);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grundfarbe";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(110, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Blau";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(110, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Grün";
            // 
            // nB
            // 
            this.nB.Location = new System.Drawing.Point(308, 79);
            this.nB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nB.Name = "nB";
            this.nB.Size = new System.Drawing.Size(46, 20);
            this.nB.TabIndex = 7;
            this.nB.ValueChanged += new System.EventHandler(this.nR_ValueChanged);
            // 
            // tB
            // 
            this.tB.LargeChange = 20;
            this.tB.Location = new System.Drawing.Point(146, 79);
            this.tB.Maximum = 255;
            this.tB.Name = "tB";
            this.tB.Size = new System.Drawing.Size(156, 45);
            this.tB.SmallChange = 10;
            this.tB.TabIndex = 6;
            this.tB.TickFrequency = 29;
            this.tB.ValueChanged += new System.EventHandler(this.tR_ValueChanged);
            // 
            // nG
            // 
            this.nG.Location = new System.Drawing.Point(308, 50);
            this.nG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nG.Name = "nG";
            this.nG.Size = new System.Drawing.Size(46, 20);
            this.nG.TabIndex = 5;
            this.nG.ValueChanged += new System.EventHandler(this.nR_ValueChanged);
            // 
            // tG
            // 
            this.tG.LargeChange = 20;
            this.tG.Location = new System.Drawing.Point(146, 50);
            this.tG.Maximum = 255;
            this.tG.Name = "tG";
            this.tG.Size = new System.Drawing.Size(156, 45);
            this.tG.SmallChange = 10;
            this.tG.TabIndex = 4;
            this.tG.TickFrequency = 29;
            this.tG.ValueChanged += new System.EventHandler(this.tR_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(110, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Rot";
            // 
            // nR
            // 
            this.nR.Location = new System.Drawing.Point(308, 19);
            this.nR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nR.Name = "nR";
            this.nR.Size = new System.Drawing.Size(46, 20);
            this.nR.TabIndex = 2;
            this.nR.ValueChanged += new System.EventHandler(this.nR_ValueChanged);
            // 
            // tR
            // 
            this.tR.LargeChange = 20;
            this.tR.Location = new System.Drawing.Point(146, 19);
            this.tR.Maximum = 255;
            this.tR.Name = "tR";
            this.tR.Size = new System.Drawing.Size(156, 45);
            this.tR.SmallChange = 10;
            this.tR.TabIndex = 1;
            this.tR.TickFrequency = 29;
            this.tR.ValueChanged += new System.EventHandler(this.tR_ValueChanged);
            // 
            // pMain
            // 
            this.pMain.Location = new System.Drawing.Point(3, 16);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(101, 104);
            this.pMain.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cWeb);
            this.groupBox2.Controls.Add(this.pV5);
            this.groupBox2.Controls.Add(this.pV4);
            this.groupBox2.Controls.Add(this.pV3);
            this.groupBox2.Controls.Add(this.pV2);
            this.groupBox2.Controls.Add(this.pV1);
            this.groupBox2.Controls.Add(this.cV5);
            this.groupBox2.Controls.Add(this.cV4);
            this.groupBox2.Controls.Add(this.cV3);
            this.groupBox2.Controls.Add(this.cV2);
            this.groupBox2.Controls.Add(this.cV1);
            this.groupBox2.Location = new System.Drawing.Point(12, 144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 131);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Harmonisierende Farben";
            // 
            // pV5
            // 
            this.pV5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pV5.Location = new System.Drawing.Point(286, 42);
            this.pV5.Name = "pV5";
            this.pV5.Size = new System.Drawing.Size(64, 64);
            this.pV5.TabIndex = 6;
            this.pV5.Click += new System.EventHandler(this.pV5_Click);
            // 
            // pV4
            // 
            this.pV4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pV4.Location = new System.Drawing.Point(216, 42);
            this.pV4.Name = "pV4";
            this.pV4.Size = new System.Drawing.Size(64, 64);
            this.pV4.TabIndex = 6;
            this.pV4.Click += new System.EventHandler(this.pV4_Click);
            // 
            // pV3
            // 
            this.pV3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pV3.Location = new System.Drawing.Point(146, 42);
            this.pV3.Name = "pV3";
            this.pV3.Size = new System.Drawing.Size(64, 64);
            this.pV3.TabIndex = 6;
            this.pV3.Click += new System.EventHandler(this.pV3_Click);
            // 
            // pV2
            // 
            this.pV2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pV2.Location = new System.Drawing.Point(76, 42);
            this.pV2.Name = "pV2";
            this.pV2.Size = new System.Drawing.Size(64, 64);
            this.pV2.TabIndex = 6;
            this.pV2.Click += new System.EventHandler(this.pV2_Click);
            // 
            // pV1
            // 
            this.pV1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pV1.Location = new System.Drawing.Point(6, 42);
            this.pV1.Name = "pV1";
            this.pV1.Size = new System.Drawing.Size(64, 64);
            this.pV1.TabIndex = 5;
            this.pV1.Click += new System.EventHandler(this.pV1_Click);
            // 
            // cV5
            // 
            this.cV5.AutoSize = true;
            this.cV5.Checked = true;
            this.cV5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cV5.Location = new System.Drawing.Point(308, 112);
            this.cV5.Name = "cV5";
            this.cV5.Size = new System.Drawing.Size(15, 14);
            this.cV5.TabIndex = 4;
            this.cV5.UseVisualStyleBackColor = true;
            this.cV5.CheckedChanged += new System.EventHandler(this.cV5_CheckedChanged);
            // 
            // cV4
            // 
            this.cV4.AutoSize = true;
            this.cV4.Checked = true;
            this.cV4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cV4.Location = new System.Drawing.Point(240, 112);
            this.cV4.Name = "cV4";
            this.cV4.Size = new System.Drawing.Size(15, 14);
            this.cV4.TabIndex = 3;
            this.cV4.UseVisualStyleBackColor = true;
            this.cV4.CheckedChanged += new System.EventHandler(this.cV4_CheckedChanged);
            // 
            // cV3
            // 
            this.cV3.AutoSize = true;
            this.cV3.Checked = true;
            this.cV3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cV3.Location = new System.Drawing.Point(170, 112);
            this.cV3.Name = "cV3";
            this.cV3.Size = new System.Drawing.Size(15, 14);
            this.cV3.TabIndex = 2;
            this.cV3.UseVisualStyleBackColor = true;
            this.cV3.CheckedChanged += new System.EventHandler(this.cV3_CheckedChanged);
            // 
            // cV2
            // 
            this.cV2.AutoSize = true;
            this.cV2.Checked = true;
            this.cV2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cV2.Location = new System.Drawing.Point(101, 112);
            this.cV2.Name = "cV2";
            this.cV2.Size = new System.Drawing.Size(15, 14);
            this.cV2.TabIndex = 1;
            this.cV2.UseVisualStyleBackColor = true;
            this.cV2.CheckedChanged += new System.EventHandler(this.cV2_CheckedChanged);
            // 
            // cV1
            // 
            this.cV1.AutoSize = true;
            this.cV1.Checked = true;
            this.cV1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cV1.Location = new System.Drawing.Point(29, 112);
            this.cV1.Name = "cV1";
            this.cV1.Size = new System.Drawing.Size(15, 14);
            this.cV1.TabIndex = 0;
            this.cV1.UseVisualStyleBackColor = true;
            this.cV1.CheckedChanged += new System.EventHandler(this.cV1_CheckedChanged);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(216, 281);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 2;
            this.bSave.Text = "Speichern";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(297, 281);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // cWeb
            // 
            this.cWeb.AutoSize = true;
            this.cWeb.Location = new System.Drawing.Point(6, 19);
            this.cWeb.Name = "cWeb";
            this.cWeb.Size = new System.Drawing.Size(150, 17);
            this.cWeb.TabIndex = 4;
            this.cWeb.Text = "Auf Webfarben reduzieren";
            this.cWeb.UseVisualStyleBackColor = true;
            this.cWeb.CheckedChanged += new System.EventHandler(this.cWeb_CheckedChanged);
            // 
            // HarmonieEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(384, 322);
            this.ControlBox = false;
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HarmonieEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Harmonisierende Farben";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tR)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
