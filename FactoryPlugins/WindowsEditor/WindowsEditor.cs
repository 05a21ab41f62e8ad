/*
 * Edits the definition's color with the standard Windows color dialog, fully expanded and preset
 * to the current color. Cancel records whether the user dismissed the dialog, and only otherwise
 * is the chosen color written back. Def must be set before ShowDialog, which reads its color.
 */
using System;
using System.Collections.Generic;
using ColorManager;
using System.Windows.Forms;
using System.Drawing;

namespace WindowsEditor
{
    public class WindowsEditor : IColorManagerExtension
    {
        private IColorManagerDef _Def;
        /// <summary>
        /// Starts true, so the extension reports cancelled until a dialog closes with a result
        /// other than Cancel. The interface can also overwrite it.
        /// </summary>
        bool Cancel = true;


        bool IColorManagerExtension.TopMost { get { return false; } set { } }

        void IColorManagerExtension.ShowDialog()
        {
            ColorDialog farbmischer = new ColorDialog();
            farbmischer.AllowFullOpen = true;
            farbmischer.AnyColor = true;
            farbmischer.Color = _Def.Color;
            farbmischer.FullOpen = true;
            // Any result other than Cancel stores the chosen color.
            Cancel = farbmischer.ShowDialog() == DialogResult.Cancel;
            if (Cancel) return;
            _Def.Color = farbmischer.Color;
        }

        IColorManagerDef IColorManagerExtension.Def { get { return _Def; } set { _Def = value; } }

        IColorManagerSet IColorManagerExtension.Set { get { return null; } set { } }

        ColorChangedDelegate colorChanged;
        /// <summary>
        /// Both events share the colorChanged field, so a handler added through either one is in
        /// the same list.
        /// </summary>
        public event ColorChangedDelegate ColorChanged { add { colorChanged += value; } remove { colorChanged -= value; } }
        event ColorChangedDelegate IColorManagerExtension.ColorChanged { add { colorChanged += value; } remove { colorChanged -= value; } }

        bool IColorManagerExtension.Cancel { get { return Cancel; } set { Cancel = value; } }

        IColorManager IColorManagerExtension.ColorManager { set { } }

        bool IColorManagerExtension.CanEdit { get { return true; } }
        Image IColorManagerExtension.Icon { get { return FactoryPlugins.Properties.Resources.window_colors; } }

        string IColorManagerExtension.Name { get { return "Windows Farbdialog"; } }
    }
}
