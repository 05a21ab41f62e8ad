/*
 * Hosts one editor plugin's control in a panel, keeps the color being edited in CurrentColor and
 * raises ColorChanged whenever it changes. Changes come from three places: the plugin's own
 * ColorChanged event, an extension run from a toolbar button, and the web color button. The last
 * two also write the new color back into the plugin control, which is always pEditor.Controls[0].
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ColorManager
{
    public class Editor : Form
    {
        public delegate void ColorChangedDelegate(ColorConvert.lab color);

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        
        #region Vom Windows Form-Designer generierter Code
        
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.ButtonBar = new System.Windows.Forms.ToolStrip();
            this.pEditor = new System.Windows.Forms.Panel();
            this.CD = new System.Windows.Forms.ColorDialog();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.bWebcolor = new System.Windows.Forms.ToolStripButton();
            this.ButtonBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonBar
            // 
            this.ButtonBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bClose,
            this.toolStripSeparator1,
            this.bWebcolor});
            this.ButtonBar.Location = new System.Drawing.Point(0, 0);
            this.ButtonBar.Name = "ButtonBar";
            this.ButtonBar.Size = new System.Drawing.Size(259, 25);
            this.ButtonBar.TabIndex = 0;
            this.ButtonBar.Text = "toolStrip1";
            // 
            // pEditor
            // 
            this.pEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pEditor.Location = new System.Drawing.Point(0, 25);
            this.pEditor.Name = "pEditor";
            this.pEditor.Size = new System.Drawing.Size(259, 187);
            this.pEditor.TabIndex = 1;
            // 
            // CD
            // 
            this.CD.AnyColor = true;
            this.CD.FullOpen = true;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // bWebcolor
            // 
            this.bWebcolor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bWebcolor.Image = global::ColorManager.Properties.Resources.funnel;
            this.bWebcolor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bWebcolor.Name = "bWebcolor";
            this.bWebcolor.Size = new System.Drawing.Size(23, 22);
            this.bWebcolor.Text = "toolStripButton1";
            this.bWebcolor.Click += new System.EventHandler(this.bWebcolor_Click);
            // 
            // Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 212);
            this.ControlBox = false;
            this.Controls.Add(this.pEditor);
            this.Controls.Add(this.ButtonBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(265, 238);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(265, 238);
            this.Name = "Editor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Farbeditor";
            this.TopMost = true;
            this.ButtonBar.ResumeLayout(false);
            this.ButtonBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip ButtonBar;
        private Panel pEditor;
        private ToolStripButton bClose;
        private ColorDialog CD;
        private ToolStripSeparator toolStripSeparator1;
        private ColorConvert.lab CurrentColor;
        private ToolStripButton bWebcolor;

        public Editor(IColorManagerEditor plugin,  ColorConvert.lab color) {
            CurrentColor = color;
            // A null color is replaced by a new lab in both the field and the parameter, so the
            // plugin and CurrentColor start from the same object.
            if (CurrentColor == null) CurrentColor = color = new ColorConvert.lab();
            InitializeComponent();
            pEditor.Controls.Add(plugin.Control);
            plugin.Color = color;
            plugin.ColorChanged += new ColorManager.ColorChangedDelegate(plugin_ColorChanged);
            Text = Text + " " + plugin.Name;
            // Each registered extension type is created only to read CanEdit, Name and Icon and is
            // then disposed. A fresh instance is created when its button is clicked.
            foreach (Type pluginType in Plugins.Extensions.Values) {
                IColorManagerExtension extension = (IColorManagerExtension)Activator.CreateInstance(pluginType);
                if (extension.CanEdit) {
                    ToolStripItem item = ButtonBar.Items.Add(extension.Name, extension.Icon, new EventHandler(ExtensionLoad));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    item.ToolTipText = extension.Name;
                    // The item name holds the extension key after a fixed prefix. ExtensionLoad
                    // splits it at the first space only, so "Extension Hue Tool" yields the key
                    // "Hue Tool".
                    item.Name = "Extension " + extension.Name;
                }
                if (extension is IDisposable) ((IDisposable)extension).Dispose();
            }
        }
        private void ExtensionLoad(object sender, EventArgs e) {
            ToolStripItem item = (ToolStripItem)sender;
            string[] parts = item.Name.Split(" ".ToCharArray(), 2);
            IColorManagerExtension extension = (IColorManagerExtension)Activator.CreateInstance(Plugins.Extensions[parts[1]]);
            try {
                extension.TopMost = true;
                // The extension gets only a ColorDef built from CurrentColor; Set and ColorManager
                // are left null.
                extension.Set = null;
                extension.Def = new ColorDef(CurrentColor);
                extension.ColorManager = null;
                extension.ShowDialog();
            }
            catch (Exception ex) {
                // On an exception the message is shown and the color stays unchanged; the finally
                // block still disposes the extension.
                MessageBox.Show("Die Extension hat einen unbehandeleten Ausnahmefehler verursacht:\n\n" + ex.ToString(), "Unbehandeleter Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally {
                if (extension is IDisposable) ((IDisposable)extension).Dispose();
            }
            // A cancelled extension leaves CurrentColor, the plugin and the listeners untouched.
            if (extension.Cancel) return;
            CurrentColor = extension.Def.Lab;
            ((IColorManagerEditor)pEditor.Controls[0]).Color = CurrentColor;
            if (ColorChanged != null) ColorChanged(CurrentColor);
        }
        public event ColorChangedDelegate ColorChanged;
        /// <summary>
        /// Plugin edits only update the stored color and forward it; nothing is written back to the
        /// plugin here.
        /// </summary>
        private void plugin_ColorChanged(ColorConvert.lab newColor) {
            CurrentColor = newColor;
            if (ColorChanged != null) ColorChanged(newColor);
        }
        private void bClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void bWebcolor_Click(object sender, EventArgs e) {
            // Converts the color from lab to rgb to Color, replaces it with the result of
            // ColorConvert.GetWebColor and converts it back to lab before updating the plugin and
            // the listeners.
            Color newColor = ColorConvert.GetWebColor(ColorConvert.RGB2Color(ColorConvert.lab2rgb(CurrentColor)));
            CurrentColor = ColorConvert.rgb2lab(ColorConvert.Color2RGB(newColor));
            ((IColorManagerEditor)pEditor.Controls[0]).Color = CurrentColor;
            if (ColorChanged != null) ColorChanged(CurrentColor);
        }
    }
}
