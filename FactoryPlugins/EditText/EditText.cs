/*
 * Shows the plugin data's "Info" entry as editable multiline text and reports edits back. Setting
 * Data decodes the bytes with the system default encoding into the text box. Each user edit
 * re-encodes the whole text and raises DataChanged under the same key. The Updating flag keeps the
 * load itself from being reported as an edit, and colour input is ignored.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace EditText
{
    public partial class EditText : UserControl, ColorManager.IColorManagerEditor
    {
        public EditText()
        {
            InitializeComponent();
        }

        public event ColorManager.DataChangedDelegate DataChanged { add { dataChanged += value; } remove { dataChanged -= value; } }
        /// <summary>
        /// Set only while the Data setter fills the text box, so the TextChanged event that this
        /// raises is not sent back out as a change.
        /// </summary>
        private bool Updating = false;
        private ColorManager.DataChangedDelegate dataChanged;
        private void OnDataChanged(string key, byte[] text)
        {
            if (dataChanged != null)
                dataChanged(key, text);
        }

        ColorManager.ColorConvert.lab ColorManager.IColorManagerEditor.Color { set { } }

        event ColorManager.ColorChangedDelegate ColorManager.IColorManagerEditor.ColorChanged { add { } remove { } }

        /// <summary>
        /// Shares the dataChanged field with the public event, so a handler added through either
        /// one is called by OnDataChanged.
        /// </summary>
        event ColorManager.DataChangedDelegate ColorManager.IColorManagerEditor.DataChanged { add { dataChanged += value; } remove { dataChanged -= value; } }

        string ColorManager.IColorManagerEditor.Name
        {
            get
            {
                return "Info";
            }
        }

        System.Windows.Forms.UserControl ColorManager.IColorManagerEditor.Control
        {
            get
            {
                return this;
            }
        }

        ColorManager.PluginCollection<string, byte[]> ColorManager.IColorManagerEditor.Data
        {
            set
            {
                Updating = true;
                // When the entry is null, the text box keeps whatever text it already had.
                if (value["Info"] != null)
                    iText.Text = Encoding.Default.GetString(value["Info"]);

                Updating = false;
            }
        }

        private void iText_TextChanged(object sender, EventArgs e)
        {
            if (Updating)
                return;
            
            OnDataChanged("Info", Encoding.Default.GetBytes(iText.Text));
        }
    }
}
