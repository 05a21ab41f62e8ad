/*
 * Shows the color of the pixel under the magnifying glass: each time the glass raises
 * DisplayUpdated, the handler copies its pixel color into this control's background, and the color
 * manager gets the control itself.
 */
using System.Drawing;
using System.Windows.Forms;
using ColorManager;

namespace ColorPreviewArea
{
    public partial class ColorPreviewArea : UserControl, IColorManagerControl
    {
        public ColorPreviewArea()
        {
            InitializeComponent();
        }


        #region IColorManagerControl Members

        void IColorManagerControl.CloseForm()
        {
        }

        UserControl IColorManagerControl.Control
        {
            get { return this; }
        }

        #endregion

        void SetColor(Color color)
        {
            this.BackColor = color;
        }

        private void MG_DisplayUpdated(DesktopColorPicker.MagnifyingGlass sender)
        {
            // This handler is subscribed in InitializeComponent, so it runs on every glass
            // refresh.
            SetColor(MG.PixelColor);
        }
    }
}
