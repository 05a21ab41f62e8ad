/*
 * Turns one base color into five companion colors and saves the chosen ones to a color set. The
 * host must assign ColorManager, Def and Set before calling the interface ShowDialog. ShowDialog
 * reads the base color from Def.Lab, and SetMainColor copies it to the red, green and blue sliders
 * and numeric fields, paints pMain and calls Calculate. Calculate works in HSV, picks a rule by
 * hue and paints the five swatches pV1 to pV5, snapping them to web colors when cWeb is checked.
 * Save adds each checked swatch as a new definition in the set.
 */
using System.Drawing;
using System.Windows.Forms;
using ColorManager;
using static ColorManager.ColorConvert;

namespace HarmonieEditor
{
    public partial class HarmonieEditor : Form, IColorManagerExtension
    {
        public HarmonieEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Base color, written by the slider and numeric handlers and by ShowDialog, and read by
        /// Calculate and by the Def getter.
        /// </summary>
        public Color CurrentColor = Color.Empty;
        /// <summary>
        /// Stays true unless Save is clicked, so closing by any other path tells the host nothing
        /// was saved.
        /// </summary>
        public bool Cancel = true;

        private IColorManagerSet _Set;
        private IColorManagerDef _Def;
        private IColorManager _ColorManager;

        public event ColorChangedDelegate ColorChanged;

        /// <summary>
        /// Derives all five swatches from CurrentColor. pV1 depends only on value, pV2 and pV3 on
        /// the hue rule, and pV4 and pV5 are grays. Each result passes through GetWebColor, so the
        /// swatches already hold their final, possibly snapped, colors when Save reads them.
        /// </summary>
        private void Calculate()
        {

            rgb Main = new rgb();
            Main.r = this.CurrentColor.R;
            Main.g = this.CurrentColor.G;
            Main.b = this.CurrentColor.B;
            hsv MainH = ColorConvert.rgb2hsv(Main);

            rgb oFarbe = new rgb();
            hsv oHSV = new hsv();
            hsv uHSV = new hsv();

            oHSV.s = MainH.s;
            oHSV.h = MainH.h;
            // Moves value 0.3 toward the other end. For example, v 0.9 gives 0.6 and v 0.4 gives
            // 0.7, so an input up to 0.7 yields at most 1.0.
            if (MainH.v > 0.7)
                oHSV.v = MainH.v - 0.3;
            else
                oHSV.v = MainH.v + 0.3;

            oFarbe = hsv2rgb(oHSV);
            this.pV1.BackColor = this.GetWebColor(Color.FromArgb((int)oFarbe.r, (int)oFarbe.g, (int)oFarbe.b));

            // The hue ranges do not overlap, so at most one branch below runs. For example, h 10
            // gives hue 30 for both pV2 and pV3, with pV2 keeping the base value and pV3 taking
            // the shifted value.
            if (MainH.h >= 0 && MainH.h < 30)
            {
                uHSV.h = oHSV.h = MainH.h + 20;
                uHSV.s = oHSV.s = MainH.s;
                oHSV.v = MainH.v;
                if (MainH.v > 0.7)
                    uHSV.v = MainH.v - 0.3;
                else
                    uHSV.v = MainH.v + 0.3;
            }
            if (MainH.h >= 30 && MainH.h < 60)
            {
                // Hue 30..59 turns to 180..209, and Clamp limits the shifted values to 0..1. For
                // example, h 40, s 0.8, v 0.9 gives oHSV (190, 0.5, 0.7) and uHSV (190, 0.1, 1.0).
                uHSV.h = oHSV.h = MainH.h + 150;
                oHSV.s = this.Clamp(MainH.s - 0.3, 1);
                oHSV.v = this.Clamp(MainH.v - 0.2, 1);
                uHSV.s = this.Clamp(MainH.s - 0.7, 1);
                uHSV.v = this.Clamp(MainH.v + 0.2, 1);
            }
            // For example, h 120 gives hue 80 for pV2 and pV3.
            if (MainH.h >= 60 && MainH.h < 180)
            {
                uHSV.h = oHSV.h = MainH.h - 40;
                uHSV.s = oHSV.s = MainH.s;
                oHSV.v = MainH.v;
                if (MainH.v > 0.7)
                    uHSV.v = MainH.v - 0.3;
                else
                    uHSV.v = MainH.v + 0.3;
            }
            // The two swatches get different hues. For example, h 200 gives 30 for pV3 and 40 for
            // pV2.
            if (MainH.h >= 180 && MainH.h < 220)
            {
                uHSV.h = MainH.h - 170;
                oHSV.h = MainH.h - 160;
                uHSV.s = oHSV.s = MainH.s;
                oHSV.v = MainH.v;
                if (MainH.v > 0.7)
                    uHSV.v = MainH.v - 0.3;
                else
                    uHSV.v = MainH.v + 0.3;
            }
            // Keeps the hue and lowers saturation by 0.6, floored at 0. For example, s 0.5 becomes
            // 0.
            if (MainH.h >= 220 && MainH.h < 300)
            {
                uHSV.h = oHSV.h = MainH.h;
                uHSV.s = oHSV.s = this.Clamp(MainH.s - 0.6, 1);
                oHSV.v = MainH.v;
                if (MainH.v > 0.7)
                    uHSV.v = MainH.v - 0.3;
                else
                    uHSV.v = MainH.v + 0.3;
            }
            // The modulo wraps the hue past 360. For example, h 350 becomes 10. Saturation moves
            // 0.4 toward the other end, so s 0.8 becomes 0.4.
            if (MainH.h >= 300)
            {
                if (MainH.s > 0.5)
                    oHSV.s = uHSV.s = MainH.s - 0.4;
                else
                    oHSV.s = uHSV.s = MainH.s + 0.4;
                uHSV.h = oHSV.h = (MainH.h + 20) % 360;
                oHSV.v = MainH.v;
                if (MainH.v > 0.7)
                    uHSV.v = MainH.v - 0.3;
                else
                    uHSV.v = MainH.v + 0.3;
            }

            oFarbe = hsv2rgb(oHSV);
            this.pV2.BackColor = this.GetWebColor(Color.FromArgb((int)oFarbe.r, (int)oFarbe.g, (int)oFarbe.b));
            oFarbe = hsv2rgb(uHSV);
            this.pV3.BackColor = this.GetWebColor(Color.FromArgb((int)oFarbe.r, (int)oFarbe.g, (int)oFarbe.b));

            // With saturation 0 the hue has no effect, so pV4 is a gray with inverted brightness.
            // For example, v 0.8 gives 0.2.
            oHSV.h = 0;
            oHSV.s = 0;
            oHSV.v = 1 - MainH.v;
            oFarbe = hsv2rgb(oHSV);
            this.pV4.BackColor = this.GetWebColor(Color.FromArgb((int)oFarbe.r, (int)oFarbe.g, (int)oFarbe.b));

            oHSV.h = 0;
            oHSV.s = 0;
            oHSV.v = MainH.v;
            oFarbe = hsv2rgb(oHSV);
            this.pV5.BackColor = this.GetWebColor(Color.FromArgb((int)oFarbe.r, (int)oFarbe.g, (int)oFarbe.b));
        }

        /// <summary>
        /// Limits x to the range 0 to m. The upper bound is tested first, so Clamp(1.3, 1) gives 1
        /// and Clamp(-0.1, 1) gives 0.
        /// </summary>
        private double Clamp(double x, double m)
        {
            if (x > m)
                return (m);
            if (x < 0)
                return (0);
            return (x);
        }

        /// <summary>
        /// Returns the color unchanged unless "Auf Webfarben reduzieren" is checked.
        /// </summary>
        private Color GetWebColor(Color color)
        {
            if (this.cWeb.Checked == false)
                return (color);

            return (ColorConvert.GetWebColor(color));
        }

        /// <summary>
        /// Repaints the swatches so they match the new snapping mode at once.
        /// </summary>
        private void cWeb_CheckedChanged(object sender, System.EventArgs e)
        {
            this.Calculate();
        }

        /// <summary>
        /// Each checked swatch goes from Color to rgb to lab, becomes a new definition and is added
        /// to _Set, in the order pV1 to pV5. Cancel is cleared first so the host treats the dialog
        /// as saved.
        /// </summary>
        private void bSave_Click(object sender, System.EventArgs e)
        {
            this.Cancel = false;

            if (this.cV1.Checked == true)
            {
                var Def = this._ColorManager.CreateDef(rgb2lab(Color2RGB(this.pV1.BackColor)));
                this._ColorManager.AddDef(this._Set, Def);
            }
            if (this.cV2.Checked == true)
            {
                var Def = this._ColorManager.CreateDef(rgb2lab(Color2RGB(this.pV2.BackColor)));
                this._ColorManager.AddDef(this._Set, Def);
            }
            if (this.cV3.Checked == true)
            {
                var Def = this._ColorManager.CreateDef(rgb2lab(Color2RGB(this.pV3.BackColor)));
                this._ColorManager.AddDef(this._Set, Def);
            }
            if (this.cV4.Checked == true)
            {
                var Def = this._ColorManager.CreateDef(rgb2lab(Color2RGB(this.pV4.BackColor)));
                this._ColorManager.AddDef(this._Set, Def);
            }
            if (this.cV5.Checked == true)
            {
                var Def = this._ColorManager.CreateDef(rgb2lab(Color2RGB(this.pV5.BackColor)));
                this._ColorManager.AddDef(this._Set, Def);
            }

            this.Close();
        }

        private void bCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clicking a swatch toggles its checkbox, whose CheckedChanged handler then runs
        /// SetButtons.
        /// </summary>
        private void pV1_Click(object sender, System.EventArgs e)
        {
            this.cV1.Checked = !this.cV1.Checked;
        }
        private void pV2_Click(object sender, System.EventArgs e)
        {
            this.cV2.Checked = !this.cV2.Checked;
        }
        private void pV3_Click(object sender, System.EventArgs e)
        {
            this.cV3.Checked = !this.cV3.Checked;
        }
        private void pV4_Click(object sender, System.EventArgs e)
        {
            this.cV4.Checked = !this.cV4.Checked;
        }
        private void pV5_Click(object sender, System.EventArgs e)
        {
            this.cV5.Checked = !this.cV5.Checked;
        }
        private void cV1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetButtons();
        }
        private void cV2_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetButtons();
        }
        private void cV3_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetButtons();
        }
        private void cV4_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetButtons();
        }
        private void cV5_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetButtons();
        }

        /// <summary>
        /// Save is enabled only while at least one swatch is checked.
        /// </summary>
        private void SetButtons()
        {
            this.bSave.Enabled = this.cV1.Checked || this.cV2.Checked || this.cV3.Checked || this.cV4.Checked || this.cV5.Checked;
        }

        /// <summary>
        /// Set while SetMainColor writes the sliders and numeric fields. Their ValueChanged
        /// handlers return early, so those writes do not feed back into CurrentColor.
        /// </summary>
        private bool Updating = false;

        /// <summary>
        /// Shared by all three sliders, so it rebuilds the color from all of them, not only the one
        /// that moved.
        /// </summary>
        private void tR_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.Updating)
                return;

            this.CurrentColor = Color.FromArgb(this.tR.Value, this.tG.Value, this.tB.Value);
            this.SetMainColor();
        }

        /// <summary>
        /// Shared by all three numeric fields. Their decimal values are cast to int, and the
        /// designer sets their maximum to 255.
        /// </summary>
        private void nR_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.Updating)
                return;

            this.CurrentColor = Color.FromArgb((int)this.nR.Value, (int)this.nG.Value, (int)this.nB.Value);
            this.SetMainColor();
        }

        /// <summary>
        /// Syncs both input sets to CurrentColor, then repaints the base panel and the swatches.
        /// </summary>
        private void SetMainColor()
        {
            if (this.Updating)
                return;

            this.Updating = true;

            this.tR.Value = this.CurrentColor.R;
            this.tG.Value = this.CurrentColor.G;
            this.tB.Value = this.CurrentColor.B;

            this.nR.Value = this.CurrentColor.R;
            this.nG.Value = this.CurrentColor.G;
            this.nB.Value = this.CurrentColor.B;

            this.pMain.BackColor = this.CurrentColor;
            this.Calculate();

            this.Updating = false;
        }

        #region IColorManagerExtension Member

        bool IColorManagerExtension.TopMost { get { return(this.TopMost); } set { this.TopMost = value; } }

        /// <summary>
        /// Without a color manager, the dialog only shows an error and sets Cancel to true.
        /// </summary>
        void IColorManagerExtension.ShowDialog()
        {
            if (this._ColorManager == null)
            {
                MessageBox.Show("Starten Sie diese Extension bitte ausschließlich aus der ColorManager Hauptanwendung.", "Extension kann nicht gestartet werden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cancel = true;
            }
            else
            {
                // RGB input is editable only when the manager has no current definition. Otherwise
                // the base color is fixed to Def.
                this.tR.Enabled = this.tG.Enabled = this.tB.Enabled = this.nR.Enabled = this.nG.Enabled = this.nB.Enabled = this._ColorManager.CurrentDef == null;

                this.CurrentColor = RGB2Color(lab2rgb(this._Def.Lab));
                this.SetMainColor();
                // Inside the class this call resolves to Form.ShowDialog, so it opens the modal
                // form and does not call this method again.
                this.ShowDialog();
            }
        }

        /// <summary>
        /// Each read writes CurrentColor back into _Def.Lab before returning it.
        /// </summary>
        IColorManagerDef IColorManagerExtension.Def { get { this._Def.Lab = rgb2lab(Color2RGB(this.CurrentColor)); return (this._Def); } set { this._Def = value; } }

        IColorManagerSet IColorManagerExtension.Set { get { return (this._Set); } set { this._Set = value; } }

        event ColorChangedDelegate IColorManagerExtension.ColorChanged
        {
            add { this.ColorChanged += value; }
            remove { this.ColorChanged -= value; }
        }

        bool IColorManagerExtension.Cancel { get { return (this.Cancel); } set { this.Cancel = value; } }

        IColorManager IColorManagerExtension.ColorManager { set { this._ColorManager = value; } }

        bool IColorManagerExtension.CanEdit { get { return (true); } }

        Image IColorManagerExtension.Icon { get { return (FactoryPlugins.Properties.Resources.colors); } }

        string IColorManagerExtension.Name { get { return ("Harmonisierende Farben"); } }

        #endregion
    }
}
