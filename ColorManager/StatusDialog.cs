/*
 * Shows a status message in a fixed dialog that cancels every close attempt until CloseWin is
 * true.
 */
using System.Windows.Forms;

namespace ColorManager
{
	public partial class StatusDialog : Form
	{
		public StatusDialog(string status)
		{
			InitializeComponent();
			lStatus.Text = status;
		}

		public bool CloseWin = false;

		private void StatusDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!CloseWin)
				e.Cancel = true;
		}
	}
}
