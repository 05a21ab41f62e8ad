/*
 * Shows the current color as a Win32 integer color value in a text box and turns typed numbers
 * back into a lab color. SetColor writes the text while Updating is set, so the TextChanged
 * handler skips it. Typed input updates CurrentColor and raises ColorChanged.
 */
using System.Drawing;
using System.Windows.Forms;
using ColorManager;
using static ColorManager.ColorConvert;

namespace LONG
{
    public partial class LONG : UserControl, IColorManagerEditor
    {
        private lab CurrentColor;

        public LONG()
        {
            // The starting color is red. The text box stays empty until a color is set.
            this.CurrentColor = rgb2lab(Color2RGB(Color.Red));
            this.InitializeComponent();
        }

        #region Events

        private event ColorChangedDelegate ColorChanged;

        private void OnColorChanged(lab newColor)
        {
            if (this.ColorChanged != null)
                this.ColorChanged(this.CurrentColor);
        }

        #endregion

        #region IColorManagerEditor Member

        lab IColorManagerEditor.Color
        {
            set
            {
                // A color set by the host does not raise ColorChanged, so the host's own color is
                // not echoed back to it.
                this.SetColor(value, false);
            }
        }

        event ColorChangedDelegate IColorManagerEditor.ColorChanged
        {
            add
            {
                this.ColorChanged += value.Invoke;
            }
            remove
            {
                this.ColorChanged -= value.Invoke;
            }
        }

        string IColorManagerEditor.Name
        {
            get { return "LONG"; }
        }

        UserControl IColorManagerEditor.Control
        {
            get { return this; }
        }

        /// <summary>
        /// Does nothing, because this editor keeps no plugin data.
        /// </summary>
        event DataChangedDelegate IColorManagerEditor.DataChanged { add { } remove { } }

        PluginCollection<string, byte[]> IColorManagerEditor.Data { set { } }

        #endregion

        private bool Updating = false;

        private void SetColor(lab color)
        {
            this.SetColor(color, true);
        }

        private void SetColor(lab color, bool raiseEvent)
        {
            this.Updating = true;

            this.CurrentColor = color;
            this.iLong.Text = ColorTranslator.ToWin32(RGB2Color(lab2rgb(color))).ToString();

            if (raiseEvent)
                this.OnColorChanged(this.CurrentColor);

            this.Updating = false;
        }

        /// <summary>
        /// If the text is empty or cannot be parsed as an int, TryParse leaves 0, which gives
        /// black. For example, "255" gives red.
        /// </summary>
        private void iLong_TextChanged(object sender, System.EventArgs e)
        {
            if (this.Updating)
                return;

            int nValue = 0;
            int.TryParse(this.iLong.Text, out nValue);

            this.CurrentColor = rgb2lab(Color2RGB(ColorTranslator.FromWin32(nValue)));
            this.OnColorChanged(this.CurrentColor);
        }
    }
}
