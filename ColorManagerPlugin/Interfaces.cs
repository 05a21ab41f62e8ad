/*
 * Defines the contracts between the colour manager host and its plugins, which are editors,
 * converters, colour models, extensions and addons. Colours cross these boundaries as
 * ColorConvert.lab values. Sets and definitions are reached through IColorManagerSet and
 * IColorManagerDef. IColorManagerPlugins lists plugin types by name. Editors and extensions report
 * changes back through the two delegates rather than through return values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ColorManager
{
    /// <summary>
    /// Signature of the ColorChanged events of editors and extensions; the new colour is passed in
    /// Lab form.
    /// </summary>
    public delegate void ColorChangedDelegate(ColorConvert.lab color);

    /// <summary>
    /// Signature of an editor's DataChanged event: a key with its raw bytes, such as the text the
    /// Info editor keeps under "Info".
    /// </summary>
    public delegate void DataChangedDelegate(string key, byte[] data);

    /// <summary>
    /// Die Hauptanwendung, wie sie Extensions und Addons sehen
    /// </summary>
    public interface IColorManager
    {
        void CloseControl(bool sendClose);
        IColorManagerDef CreateDef(ColorConvert.lab color);
        IColorManagerSet CreateSet();
        List<IColorManagerSet> ColorSets { get; }
        IColorManagerSet CurrentSet { get; }
        IColorManagerDef CurrentDef { get; }
        IColorManagerDef SelectedColor { get; }
        IColorManagerDef[] SelectedColors { get; }
        Color CurrentColor { get; }
        ColorConvert.lab CurrentLab { get; }
        void SelectSet(IColorManagerSet set);
        void RefreshView();
        void SetButtons();
        void ShowStatus(string text);
        void UpdateStatus(int total, int current);
        void HideStatus();
        void ShowControl(IColorManagerControl control);
        /// <summary>
        /// Implementers must match the spelling CurentControl as declared.
        /// </summary>
        IColorManagerControl CurentControl { get; }
        void AddSet(IColorManagerSet set);
        void AddDef(IColorManagerSet set, IColorManagerDef def);
        void RemoveSet(IColorManagerSet set);
        void RemoveDef(IColorManagerSet set, IColorManagerDef def);
    }

    /// <summary>
    /// Die geladenen Plugins, nach Namen
    /// </summary>
    public interface IColorManagerPlugins
    {
        /// <summary>
        /// Each collection maps a plugin name to its Type, not to an instance.
        /// </summary>
        PluginCollection<string, Type> Editors { get; }
        PluginCollection<string, Type> Converter { get; }
        PluginCollection<string, Type> Extensions { get; }
        PluginCollection<string, Type> Addons { get; }
        PluginCollection<string, Type> ColorModels { get; }
    }

    /// <summary>
    /// Fenster, das im rechten Bereich der Hauptanwendung angezeigt wird
    /// </summary>
    public interface IColorManagerControl
    {
        void CloseForm();
        UserControl Control { get; }
    }

    public interface IColorManagerDef
    {
        Color Color { get; set; }
        ColorConvert.lab Lab { get; set; }
    }

    public interface IColorManagerSet
    {
        List<IColorManagerDef> Colors { get; }
        string Name { get; set; }
    }

    public interface IColorManagerConverter
    {
        string Name { get; }
        string ConvertColor(ColorConvert.lab color);
    }

    public interface IColorManagerColorModel
    {
        string Name { get; }
        List<string> ValueNames { get; }
        /// <summary>
        /// ConvertToLab and ConvertLab convert in opposite directions between the model's own
        /// values and Lab.
        /// </summary>
        ColorConvert.lab ConvertToLab(ColorManagerColor color);
        ColorManagerColor ConvertLab(ColorConvert.lab color);
        ColorManagerColor DisplayValues(ColorManagerColor color);
        ColorManagerColor ConvertValues(ColorManagerColor values);
    }

    public interface IColorManagerEditor
    {
        string Name { get; }
        UserControl Control { get; }
        /// <summary>
        /// Color and Data are set-only: the host pushes the current colour and stored data in, and
        /// the editor answers only through ColorChanged and DataChanged.
        /// </summary>
        ColorConvert.lab Color { set; }
        PluginCollection<string, byte[]> Data { set; }
        event ColorChangedDelegate ColorChanged;
        event DataChangedDelegate DataChanged;
    }

    public interface IColorManagerExtension
    {
        string Name { get; }
        Image Icon { get; }
        bool CanEdit { get; }
        bool TopMost { get; set; }
        bool Cancel { get; set; }
        /// <summary>
        /// Set-only, so an extension cannot hand the host back through this interface.
        /// </summary>
        IColorManager ColorManager { set; }
        IColorManagerSet Set { get; set; }
        IColorManagerDef Def { get; set; }
        event ColorChangedDelegate ColorChanged;
        void ShowDialog();
    }

    public interface IColorManagerAddon
    {
        string Name { get; }
        Image Icon { get; }
        bool CreateMenuItem { get; }
        /// <summary>
        /// Run takes no arguments, so an addon must keep what Init gives it in order to use it in
        /// Run.
        /// </summary>
        void Init(IColorManager colorManager, IColorManagerPlugins plugins);
        void Run();
    }
}
