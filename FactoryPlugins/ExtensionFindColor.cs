/*
 * Lets the user pick a color from the desktop. It shows a preview area inside the color manager
 * and opens its moving magnifier glass. Each sampled pixel is reported as Lab through
 * ColorChanged. When the glass hides, the last pixel is stored in the definition. ShowDialog
 * blocks until MovingGlass_VisibleChanged sets the shared Finished flag. Def and ColorManager must
 * be assigned before ShowDialog, because both are dereferenced.
 */
using ColorManager;
using ColorPreviewArea;
using DesktopColorPicker;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FactoryPlugins
{
    public class ExtensionFindColor : IColorManagerExtension
    {
        IColorManagerDef _Def;
        IColorManager _ColorManager;
        /// <summary>
        /// Shared between the wait loop in ShowDialog and the visibility handler. It is reset at
        /// each start, so a second call waits again.
        /// </summary>
        bool Finished = false;

        bool IColorManagerExtension.TopMost
        {
            get { return false; }
            set { }
        }

        void IColorManagerExtension.ShowDialog()
        {
            Finished = false;
            ColorPreviewArea.ColorPreviewArea MyCPA = new ColorPreviewArea.ColorPreviewArea();
            MyCPA.Dock = DockStyle.Fill;
            _ColorManager.ShowControl(MyCPA);
            MyCPA.MG.MovingGlass.VisibleChanged += MovingGlass_VisibleChanged;
            MyCPA.MG.DisplayUpdated += delegate(MagnifyingGlass sender)
            {
                if (ColorChanged != null)
                    ColorChanged(ColorConvert.rgb2lab(ColorConvert.Color2RGB(sender.PixelColor)));
            };
            MyCPA.MG.ShowMovingGlass();
            // Pumps window messages while waiting, so the magnifier and its events keep running.
            // Without this loop, the method would return before the user picks a color.
            while (!Finished)
            {
                Application.DoEvents();
            }
        }

        public void MovingGlass_VisibleChanged(object sender, EventArgs e)
        {
            // Reads the control back from the color manager instead of a field, so this relies on
            // the preview area from ShowDialog still being the current control.
            ColorPreviewArea.ColorPreviewArea MyCPA = _ColorManager.CurentControl as ColorPreviewArea.ColorPreviewArea;
            if (!MyCPA.MG.MovingGlass.Visible)
            {
                _Def.Color = MyCPA.MG.PixelColor;
                Finished = true;
            }
        }

        IColorManagerDef IColorManagerExtension.Def
        {
            get { return _Def; }
            set { _Def = value; }
        }

        IColorManagerSet IColorManagerExtension.Set
        {
            get { return null; }
            set { }
        }

        public event ColorChangedDelegate ColorChanged;

        event ColorChangedDelegate IColorManagerExtension.ColorChanged
        {
            // The interface event forwards to the public one, so a handler added either way
            // receives the pixel updates.
            add { ColorChanged += value; }
            remove { ColorChanged -= value; }
        }

        bool IColorManagerExtension.Cancel
        {
            get { return false; }
            set { }
        }

        IColorManager IColorManagerExtension.ColorManager
        {
            set { _ColorManager = value; }
        }

        bool IColorManagerExtension.CanEdit
        {
            get { return false; }
        }

        Image IColorManagerExtension.Icon
        {
            get { return Properties.Resources.window_view; }
        }

        string IColorManagerExtension.Name
        {
            get { return "Farbe vom Desktop wählen"; }
        }
    }
}
