/*
 * Runs the main window of a color set editor. It holds one ColorFile (CF) and shows its sets as
 * child nodes of a "root" node in Tree, with one editor control at a time (CurrentControl) in the
 * right panel. Selecting a set node opens a ColorSetOptions list, and adding or editing a color
 * swaps in a ColorDefOptions whose Closing event leads back to the list. Each change clears the
 * Saved flag, which SavedTimer shows as a star in the title and SaveBefore checks before open, new
 * and exit. The form also loads extension, addon, converter and color model plugins and serves
 * them through IColorManager, keeps recent files and window layout in an INI file, imports colors
 * from several sources, and spreads printing over successive PrintPage calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using LZO;
using Microsoft.Win32;

namespace ColorManager
{
	public partial class GUI : Form, IColorManager, IColorManagerPlugins
	{
		// Variablen
		private bool Saved = true;										// Gespeichert?
		/// <summary>
		/// Replaced as a whole by InitGUI and Open; each new instance needs its Status handler
		/// attached again, which both places do.
		/// </summary>
		private ColorFile CF = new ColorFile();							// Geladene Farbdefinitionsdatei
		/// <summary>
		/// Settings store for recent files, window layout, icon size, default converter and the
		/// color models to print; it is written to disk in FormClosing and after the print options
		/// change.
		/// </summary>
		private IniFile INI = new IniFile("ColorManager.ini", true);	// INI-Datei
		/// <summary>
		/// Addon instances are created once in the constructor and kept for the form's lifetime,
		/// keyed like Plugins.Addons so RunAddon can find one again from a menu item name.
		/// </summary>
		private PluginCollection<string, IColorManagerAddon> AddOns =
			new PluginCollection<string, IColorManagerAddon>();			// Geladene Addons
		/// <summary>
		/// The one control docked in Content.Panel2, or null when the panel is empty; the SetEditor
		/// and DefEditor properties below are derived from its concrete type.
		/// </summary>
		private UserControl CurrentControl;								// Angezeigtes Fenster
		/// <summary>
		/// Also used as the vertical gap below set titles and between rows of colors.
		/// </summary>
		private static int PRINTCOLORSPACE = 20;						// Horizontaler Abstand zwischen zu druckenden Farben
		/// <summary>
		/// Print cursor kept across PrintPage calls: PrintColorSet is the index of the set being
		/// printed, PrintColor how many of its colors are done, CurrentPage the page counter and
		/// ColorWidth the width of one color cell.
		/// </summary>
		private int PrintColorSet, PrintColor, CurrentPage, ColorWidth;	// Variablen für den Druck
		/// <summary>
		/// PrintAllSets prints every set in the file; PrintAllColors prints a set's full list
		/// instead of only the selected colors.
		/// </summary>
		private bool PrintAllSets, PrintAllColors;
		/// <summary>
		/// Top-left corner of the next item to draw on the page.
		/// </summary>
		private Point CurrentPrintLocation = new Point();
		/// <summary>
		/// Keeps the page setup choices between print jobs; Paper_QueryPageSettings applies it to
		/// each page.
		/// </summary>
		private System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
		/// <summary>
		/// Printer choice handed to the page setup and print dialogs as their starting value.
		/// </summary>
		private System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
		/// <summary>
		/// Shares the Paper document with printing, so preview and print run the same BeginPrint
		/// and PrintPage handlers.
		/// </summary>
		private PrintPreviewDialog PrintPreview = new PrintPreviewDialog();
		/// <summary>
		/// Created once in the constructor and reused for every printed page.
		/// </summary>
		private Font TitleFont, HeaderFont, TextFont;					// Zu verwendende Schriften beim Druck

		// Funktionen/Methoden
		#region Initialisation

		/// <summary>
		/// Konstruktor
		/// </summary>
		public GUI()
		{
			// Must run first, because everything below uses the designer's controls.
			InitializeComponent();
			// Auf Autostart prüfen
			RegistryKey RK = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", false);
			// Checked only when the Run value equals exactly the quoted full path of
			// ColorManagerTray.exe in the working directory followed by /tray;
			// M_X_Tray_Autorun_Click builds the same string for its comparison.
			M_X_Tray_Autorun.Checked = (string)RK.GetValue("ColorManager 4 Tray") == "\"" + Path.Combine(Path.GetFullPath(".\\"), "ColorManagerTray.exe") + "\" /tray";
			RK.Close();
			// Plugins addieren
			IColorManagerExtension Extension;
			// Each extension is created here only to read its name and icon for a toolbar button
			// and is disposed right after; RunExtension creates a fresh instance for every click.
			ToolStripItem I;
			foreach (string ExtensionKey in Plugins.Extensions.Keys)
			{
				// The concrete type comes from the Plugins catalog, and the cast throws if it does
				// not implement IColorManagerExtension.
				Extension = (IColorManagerExtension)Activator.CreateInstance(Plugins.Extensions[ExtensionKey]);
				Extension.ColorManager = this;
				I = ButtonBar.Items.Add(Extension.Name, Extension.Icon, RunExtension);
				// The name "Extension " plus the key is how SetButtons and RunExtension find the
				// plugin again; RunExtension splits at the first space only, so a key may itself
				// contain spaces.
				I.Name = "Extension " + ExtensionKey;
				I.DisplayStyle = ToolStripItemDisplayStyle.Image;
				// Starts disabled; SetButtons enables the extension buttons only while a set is
				// selected.
				I.Enabled = false;
				if (Extension is IDisposable)
				{
					((IDisposable)Extension).Dispose();
				}
			}
			IColorManagerAddon Addon;
			ToolStripItem J;
			foreach (string AddonKey in Plugins.Addons.Keys)
			{
				// Unlike extensions, each addon instance is stored and lives as long as the form.
				Addon = (IColorManagerAddon)Activator.CreateInstance(Plugins.Addons[AddonKey]);
				AddOns[AddonKey] = Addon;
				// The addon gets this form twice, once as IColorManager and once as
				// IColorManagerPlugins.
				Addon.Init(this, this);
				if (Addon.CreateMenuItem)
				{
					// Only addons that ask for a menu item get one; RunAddon parses the key back
					// out of the name "Addon " plus key.
					J = M_Add.DropDownItems.Add(Addon.Name, Addon.Icon, RunAddon);
					J.Name = "Addon " + AddonKey;
				}
			}
			// The Addons menu stays disabled when no addon created an item.
			M_Add.Enabled = M_Add.DropDownItems.Count > 0;
			// Schema Generator vorhanden?
			M_X_Scheme.Enabled = File.Exists("Schema.exe");
			// Both tool menus are enabled only when their executables exist relative to the
			// working directory.
			M_X_Tray.Enabled = File.Exists("ColorManagerTray.exe");
			// Druckanstoß vorbereiten
			TitleFont = new Font("Segoe UI", 20, FontStyle.Bold);
			HeaderFont = new Font("Segoe UI", 12, FontStyle.Bold | FontStyle.Italic);
			TextFont = new Font("Calibri", 12, FontStyle.Regular);
			// Hooking the preview to Paper means it calls Paper_BeginPrint and Paper_PrintPage
			// just as real printing does.
			PrintPreview.Document = Paper;
			PrintPreview.ShowIcon = false;
			// LZO Events
			MiniLZO.Status += new LZO.StatusEvent(MiniLZO_Status);
			// Liste des Letzten initialisieren
			AddRecent(null);
			// Initialisieren
			InitGUI();
		}

		#endregion

		#region GUI

		/// <summary>
		/// Forminitialisierung
		/// </summary>
		private void InitGUI()
		{
			// The selection is cleared before CF is replaced, so no selection handler reads a node
			// that belongs to the old file.
			Tree.SelectedNode = null;
			CF = new ColorFile();
			// Progress of loading and saving this file is routed into the status bar.
			CF.Status += new ColorFile.StatusDelegate(CF_Status);
			RedrawTree();
			// Adds a default empty set, so a fresh document has one set at index 0, which the next
			// line opens.
			bAddSet_Click(null, null);
			SelectColorSet(CF.ColorSets[0]);
			// bAddSet_Click cleared Saved; an untouched new document must not trigger the save
			// prompt.
			Saved = true;
		}

		/// <summary>
		/// LZO, the color file and the set editor all feed the same progress bar; the text argument
		/// is ignored.
		/// </summary>
		private void MiniLZO_Status(int total, int current, string text)
		{
			UpdateStatus(total, current);
		}
		private void CF_Status(int total, int current)
		{
			UpdateStatus(total, current);
		}
		private void c_Status(int total, int current)
		{
			UpdateStatus(total, current);
		}

		/// <summary>
		/// Zeigt den Balken für den Fortschritt an
		/// </summary>
		/// <param name="text">Text in der linken Spalte</param>
		private void ShowStatus(string text)
		{
			// Setting the label and resetting the bar before showing it means a new task does not
			// start at the old percentage.
			lStatus.Text = text;
			pStatus.Value = 0;
			Status.Visible = true;
		}

		/// <summary>
		/// Aktualisiert den Fortschrittsbalken
		/// </summary>
		/// <param name="total">Gesamtanzahl der Ereignisse</param>
		/// <param name="current">Aktuelle Ereignisnummer</param>
		private void UpdateStatus(int total, int current)
		{
			// Hides the bar on the last step, on zero and on negative counts; for example 10 of 10
			// hides the bar instead of showing 100%.
			if (total <= current || total < 1 || current < 1)
			{
				HideStatus();
				return;
			}
			if (!Status.Visible)
			{
				// The first report of a task shows the bar itself, so callers need not call
				// ShowStatus beforehand.
				ShowStatus("Fortschritt");
			}
			// Decimal math avoids integer division: total 3 and current 2 give 2 / 0.03 = 66.67,
			// floored to 66, whereas int 2/3 would be 0; since current < total here, the result
			// stays below 100.
			int Percent = (int)Math.Floor((decimal)current / ((decimal)total / 100));
			if (pStatus.Value != Percent)
			{
				pStatus.Value = Percent;
				// Repaints only when the percentage changes, and repaints at once, because the
				// loops that report progress run on the UI thread.
				Status.Refresh();
			}
		}

		/// <summary>
		/// Versteckt den Fortschrittsbalken
		/// </summary>
		private void HideStatus()
		{
			Status.Visible = false;
			lStatus.Text = "";
		}

		/// <summary>
		/// Aktuelle(s) Farbset(s) aus der Navigationsleiste laden
		/// </summary>
		private ColorSet Set
		{
			get
			{
				// Only a set node under the current root counts: Mono keeps a node of an earlier,
				// cleared tree selected, and selects one again when the tree gets the focus.
				if (Tree.SelectedNode == null || Tree.SelectedNode.Parent != Tree.Nodes["root"])
				{
					return null;
				}
				else
				{
					// Child node names hold the set's index in CF.ColorSets as text (see
					// RedrawTree), so parsing the name maps a node back to its set; after changes
					// to ColorSets, names stay in step only once RedrawTree runs.
					return CF.ColorSets[int.Parse(Tree.SelectedNode.Name)];
				}
			}
		}

		/// <summary>
		/// Null unless the shown control is a ColorSetOptions.
		/// </summary>
		private ColorSetOptions SetEditor
		{
			get
			{
				if (CurrentControl == null)
				{
					return null;
				}
				else
				{
					return CurrentControl as ColorSetOptions;
				}
			}
		}

		/// <summary>
		/// The color open in the definition editor; plugins see it as IColorManager.CurrentDef.
		/// </summary>
		private ColorDef Def
		{
			get
			{
				ColorDefOptions CDO = DefEditor;
				if (CDO == null)
				{
					return null;
				}
				else
				{
					return CDO.Color;
				}
			}
		}

		private ColorDefOptions DefEditor
		{
			get
			{
				if (CurrentControl == null)
				{
					return null;
				}
				else
				{
					return CurrentControl as ColorDefOptions;
				}
			}
		}

		/// <summary>
		/// Null while the definition editor is shown, since only the set list has a selection.
		/// </summary>
		private ColorDef SelectedColor
		{
			get
			{
				if (SetEditor == null)
				{
					return null;
				}
				else
				{
					return SetEditor.SelectedColor;
				}
			}
		}

		private ColorDef[] SelectedColors
		{
			get
			{
				if (SetEditor == null)
				{
					// An empty array instead of null, so callers can test Length without a null
					// check.
					return new ColorDef[] { };
				}
				else
				{
					return SetEditor.SelectedColors;
				}
			}
		}

		/// <summary>
		/// Prefers the color selected in the set list, then the live color of the definition
		/// editor; otherwise it returns Color.Empty.
		/// </summary>
		private Color CurrentColor
		{
			get
			{
				if (CurrentControl == null)
				{
					return Color.Empty;
				}
				else if (SetEditor == null && DefEditor == null)
				{
					return Color.Empty;
				}
				else if (SelectedColor != null)
				{
					return SelectedColor.Color;
				}
				else if (DefEditor != null)
				{
					return DefEditor.CurrentColor;
				}
				else
				{
					return Color.Empty;
				}
			}
		}

		/// <summary>
		/// Same order as CurrentColor; the editor's color is converted from RGB to Lab through
		/// ColorConvert.
		/// </summary>
		private ColorConvert.lab CurrentLab
		{
			get
			{
				if (CurrentControl == null)
				{
					return null;
				}
				else if (SetEditor == null && DefEditor == null)
				{
					return null;
				}
				else if (SelectedColor != null)
				{
					return SelectedColor.Lab;
				}
				else if (DefEditor != null)
				{
					return ColorConvert.rgb2lab(ColorConvert.Color2RGB(DefEditor.CurrentColor));
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Anzeigetimer: Zeigt gegebenenfalls das Sternchen hinter dem Titel an
		/// </summary>
		private void SavedTimer_Tick(object sender, EventArgs e)
		{
			// The timer pauses while it works and restarts afterwards; the title is written only
			// when it differs, for example gaining " *" once Saved turns false.
			SavedTimer.Stop();
			string Title = "ColorManager " + Application.ProductVersion;
			if (!Saved)
			{
				Title += " *";
			}
			if (Title != this.Text)
			{
				this.Text = Title;
			}
			SavedTimer.Start();
		}

		/// <summary>
		/// Hauptmenü Datei>Öffnen
		/// </summary>
		private void M_File_Open_Click(object sender, EventArgs e)
		{
			Open();
		}

		/// <summary>
		/// Hautpmenü Datei>Speichern
		/// </summary>
		private void M_File_Save_Click(object sender, EventArgs e)
		{
			Save(false);
		}

		/// <summary>
		/// Hauptmenü Datei>Speichern unter...
		/// </summary>
		private void M_File_SaveAs_Click(object sender, EventArgs e)
		{
			Save(true);
		}

		/// <summary>
		/// Hauptmenü Datei>Schließen (Neu)
		/// </summary>
		private void M_File_Close_Click(object sender, EventArgs e)
		{
			New();
		}

		/// <summary>
		/// Hauptmenü Datei>Beenden
		/// </summary>
		private void M_File_Exit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Hauptmenü Bearbeiten
		/// </summary>
		private void M_Edit_DropDownOpening(object sender, EventArgs e)
		{
			// Clipboard commands work only in the set list view; cut and copy need a selection,
			// and paste needs clipboard data under the ColorSet type name that c_PasteColors
			// reads.
			if (CurrentControl == null)
			{
				M_Edit_Copy.Enabled = M_Edit_Cut.Enabled = M_Edit_Paste.Enabled = false;
				return;
			}
			else if (SetEditor == null)
			{
				M_Edit_Copy.Enabled = M_Edit_Cut.Enabled = M_Edit_Paste.Enabled = false;
				return;
			}
			M_Edit_Cut.Enabled = M_Edit_Copy.Enabled = SelectedColors.Length > 0;
			M_Edit_Paste.Enabled = Clipboard.ContainsData(typeof(ColorSet).ToString());
		}

		/// <summary>
		/// Auswahlkopie
		/// </summary>
		private void M_Edit_Copy_Click(object sender, EventArgs e)
		{
			if (SetEditor == null)
			{
				return;
			}
			SetEditor.CopyColors();
		}

		/// <summary>
		/// Auswahl ausschneiden
		/// </summary>
		private void M_Edit_Cut_Click(object sender, EventArgs e)
		{
			if (SetEditor == null)
			{
				return;
			}
			// Deletes only after a successful copy; bDelColor_Click still asks for confirmation
			// first.
			if (SetEditor.CopyColors())
			{
				bDelColor_Click(null, null);
			}
		}

		/// <summary>
		/// Farben einfügen
		/// </summary>
		private void M_Edit_Paste_Click(object sender, EventArgs e)
		{
			if (SetEditor == null)
			{
				return;
			}
			c_PasteColors();
		}

		/// <summary>
		/// Hilfe
		/// </summary>
		private void M_Help_Help_Click(object sender, EventArgs e)
		{
			Tools.RunProcess("ColorManager.pdf");
		}

		/// <summary>
		/// Info-Menue
		/// </summary>
		private void M_Help_Info_Click(object sender, EventArgs e)
		{
			MessageBox.Show("©2007 Jonas Beispiel (colortools.example)\n\n" +
				"E-Mail: info@colortools.example\n\n" +
				"Freeware von http://colortools.example/", "ColorManager " + Application.ProductVersion,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Website anzeigen
		/// </summary>
		private void M_Help_Online_Click(object sender, EventArgs e)
		{
			Tools.RunProcess("http://colortools.example/");
		}

		/// <summary>
		/// Aktionsgetriebene Buttonliste setzen
		/// </summary>
		private void SetButtons()
		{
			// Each set-dependent command follows whether a set node is selected.
			bool HasSets = Set != null;
			if (HasSets)
			{
				M_Edit_Delset.Enabled = bDelSet.Enabled =
					M_Edit_Addcolor.Enabled = bAddColor.Enabled = true;
				M_X_Import.Enabled = true;
				// Delete applies to a list selection or to the color open in the definition
				// editor, matching the two branches of bDelColor_Click.
				M_Edit_Delcolor.Enabled = bDelColor.Enabled =
					SelectedColors.Length > 0 || DefEditor != null;
				foreach (string Extension in Plugins.Extensions.Keys)
				{
					ButtonBar.Items["Extension " + Extension].Enabled = true;
				}
				// With no control shown, the copy and edit buttons keep whatever state they had.
				if (CurrentControl != null)
				{
					if (SetEditor != null)
					{
						// Editing and the value copy buttons need exactly one selected color; with
						// two selected both are disabled.
						bool Selected = SelectedColors.Length == 1;
						bCopyR.Enabled = bCopyG.Enabled = bCopyB.Enabled = bCopyColor.Enabled =
							M_Edit_Editcolor.Enabled = bEditColor.Enabled = Selected;
					}
					else if (DefEditor != null)
					{
						// In the definition editor the copy buttons show the edited color (kept
						// current by c_ColorChanged), while opening the editor again makes no
						// sense.
						bCopyR.Enabled = bCopyG.Enabled = bCopyB.Enabled =
							bCopyColor.Enabled = true;
						M_Edit_Editcolor.Enabled = bEditColor.Enabled = false;
					}
					else
					{
						bCopyR.Enabled = bCopyG.Enabled = bCopyB.Enabled =
							bCopyColor.Enabled = false;
						M_Edit_Editcolor.Enabled = bEditColor.Enabled = false;
					}
				}
			}
			else
			{
				M_Edit_Delset.Enabled = bDelSet.Enabled =
					M_Edit_Addcolor.Enabled = bAddColor.Enabled = M_X_Import.Enabled =
					M_Edit_Editcolor.Enabled = bEditColor.Enabled =
					M_Edit_Delcolor.Enabled = bDelColor.Enabled = false;
				foreach (string Extension in Plugins.Extensions.Keys)
				{
					ButtonBar.Items["Extension " + Extension].Enabled = false;
				}
			}
		}

		#endregion

		#region Datei

		/// <summary>
		/// Ungespeicherte Änderungen prüfen
		/// </summary>
		/// <returns>Resultat des Prüfungsdialoges</returns>
		private DialogResult SaveBefore()
		{
			// No prompt when nothing changed or the file has no sets.
			if (Saved || CF.ColorSets.Count == 0)
			{
				return DialogResult.OK;
			}
			else
			{
				DialogResult R = MessageBox.Show("Möchten Sie die geänderte Datei" +
					" vorher speichern?", "Vorher speichern?", MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question);
				// Yes runs a normal save, which may first ask for a file name.
				if (R == DialogResult.Yes && Save(false) == DialogResult.Cancel)
				{
					return DialogResult.Cancel;
				}
				// This returns the dialog's own result: Yes after a save, No to discard, and
				// Cancel to stop the caller, also when the save was cancelled or aborted.
				return R;
			}
		}

		/// <summary>
		/// Datei öffnen
		/// </summary>
		private void Open()
		{
			// Datei wählen
			if (ofd.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			// Picking the file that is already loaded skips the prompt, so the reload replaces the
			// sets in memory with the file's contents.
			if (ofd.FileName != CF.FileName && SaveBefore() == DialogResult.Cancel)
			{
				return;
			}
			Open(ofd.FileName);
		}

		/// <summary>
		/// Datei direkt öffnen
		/// </summary>
		/// <param name="fileName">Zu öffnende Datei</param>
		private void Open(string fileName)
		{
			if (!File.Exists(fileName))
			{
				MessageBox.Show("Die Datei \"" + fileName + "\" ist nicht vorhanden.",
					"Datei nicht vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try
			{
				// Loads into a separate ColorFile first, so a failing Load throws before the
				// current document is touched.
				ColorFile NewCF = new ColorFile();
				NewCF.Status += new ColorFile.StatusDelegate(CF_Status);
				ShowStatus("Öffnen");
				NewCF.Load(fileName);
				HideStatus();
				// InitGUI resets the view and the Saved flag before the loaded file takes over CF.
				InitGUI();
				CloseControl(true);
				CF = NewCF;
				CF.Status += new ColorFile.StatusDelegate(CF_Status);
				RedrawTree();
				// A file with no sets leaves nothing selected and the panel empty.
				if (CF.ColorSets.Count > 0)
				{
					SelectColorSet(CF.ColorSets[0]);
				}
				Tree.Nodes["root"].ToolTipText = fileName;
				// Only a file that opened without error goes into the recent list.
				AddRecent(fileName);
			}catch (Exception ex){
				MessageBox.Show("Die Datei konnte nicht geöffnet werden:\n\n" + ex.Message,
					"Fehler beim Öffnen der Datei", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}finally{
				// Also hides the bar when Load threw part way.
				HideStatus();
			}
		}

		/// <summary>
		/// Neue Datei beginnen
		/// </summary>
		private void New()
		{
			if (SaveBefore() == DialogResult.Cancel)
			{
				return;
			}
			InitGUI();
		}

		/// <summary>
		/// Datei speichern
		/// </summary>
		/// <param name="selectFile">Dateinamen vor dem Speichern erfragen?</param>
		private DialogResult Save(bool selectFile)
		{
			// Asks for a name on Save As or when the file was never saved; cancelling returns
			// Cancel, which SaveBefore passes on to its caller.
			if (selectFile || CF.FileName == "")
			{
				if (sfd.ShowDialog() == DialogResult.Cancel)
				{
					return DialogResult.Cancel;
				}
				// The name is taken before writing, so it stays even when the save then fails.
				CF.FileName = sfd.FileName;
			}
			// Repeats only when the user picks Retry; the finally block hides the bar after each
			// attempt.
			while (true)
			{
				try
				{
					ShowStatus("Speichern");
					CF.Save();
					HideStatus();
					Saved = true;
					// Root node text and tooltip follow the new file name.
					Tree.Nodes["root"].Text = Path.GetFileNameWithoutExtension(CF.FileName);
					Tree.Nodes["root"].ToolTipText = CF.FileName;
					AddRecent(CF.FileName);
					return DialogResult.OK;
				}
				catch (Exception ex)
				{
					DialogResult R = MessageBox.Show(ex.Message, "Fehler beim Speichern",
						MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
					switch (R)
					{
						case DialogResult.Abort:
							// Abort reports Cancel, so a pending open, new or exit is stopped.
							return DialogResult.Cancel;
						case DialogResult.Ignore:
							// Ignore marks the document as saved although writing failed, and
							// returns Yes.
							Saved = true;
							Tree.Nodes["root"].Text = Path.GetFileNameWithoutExtension(CF.FileName);
							return DialogResult.Yes;
					}
				}
				finally
				{
					HideStatus();
				}
			}
		}

		#endregion

		#region Kürzlich geöffnete Dateien

		/// <summary>
		/// Kürzlich geöffnete Dateien hinzufügen
		/// </summary>
		/// <param name="fileName">Dateiname (NULL = Liste (neu) laden)</param>
		private void AddRecent(string fileName)
		{
			// Rebuilds the list from INI slots Recent0 to Recent8: it keeps paths that still exist
			// and differ from fileName, clears every slot, then writes the list back densely from
			// slot 0; for example slots a, b, c and opening b give b, a, c.
			List<string> Found = new List<string>();
			// Dateipfade laden
			for (int i = 0; i < 9; i++)
			{
				// Empty slots are skipped; the comparison with fileName is an exact string match.
				if (INI["Recent" + i] != "")
				{
					string Wanted = INI["Recent" + i];
					if (Wanted != fileName && File.Exists(Wanted))
					{
						Found.Add(Wanted);
					}
				}
				INI["Recent" + i] = "";
			}
			if (fileName != null)
			{
				// At most nine paths can be found, so dropping the last one keeps nine after the
				// insert.
				if (Found.Count == 9)
				{
					Found.RemoveAt(8);
				}
				Found.Insert(0, fileName);
			}
			M_File_Recent.DropDownItems.Clear();
			// Entry i gets Ctrl plus digit i+1; with at most nine entries, the index stays within
			// the array.
			Keys[] ShortCuts = new Keys[]
			{
				Keys.D1,
				Keys.D2,
				Keys.D3,
				Keys.D4,
				Keys.D5,
				Keys.D6,
				Keys.D7,
				Keys.D8,
				Keys.D9
			};
			for (int i = 0; i < Found.Count; i++)
			{
				INI["Recent" + i] = Found[i];
				ToolStripMenuItem item = (ToolStripMenuItem)M_File_Recent.DropDownItems.Add(Path.GetFileNameWithoutExtension(Found[i]));
				// The full path is kept in the item name, which item_Click opens.
				item.Name = Found[i];
				item.ToolTipText = Found[i];
				item.ShortcutKeys = Keys.Control | ShortCuts[i];
				item.ShowShortcutKeys = true;
				item.Click += new EventHandler(item_Click);
			}
			M_File_Recent.Enabled = Found.Count > 0;
		}
		private void item_Click(object sender, EventArgs e)
		{
			// The save prompt appears even when the chosen entry is the file already loaded.
			if (SaveBefore() == DialogResult.Cancel)
			{
				return;
			}
			ToolStripItem I = sender as ToolStripItem;
			Open(I.Name);
		}

		#endregion

		#region Treeview

		/// <summary>
		/// Navigationsleiste neu zusammensetzen
		/// </summary>
		private void RedrawTree()
		{
			// Rebuilds the whole tree: a root node (image 2) named after the file, then one child
			// per set (image 0) keyed by its index; the selection is lost, so callers reselect
			// afterwards.
			ShowStatus("Init");
			Tree.SuspendLayout();
			Tree.Nodes.Clear();
			// "(Unbenannt)" is shown while the file has no name yet.
			Tree.Nodes.Add("root", CF.FileName == "" ? "(Unbenannt)" : Path.GetFileNameWithoutExtension(CF.FileName), 2, 2);
			for (int i = 0; i < CF.ColorSets.Count; i++)
			{
				UpdateStatus(CF.ColorSets.Count, i + 1);
				Tree.Nodes["root"].Nodes.Add(i.ToString(), CF.ColorSets[i].Name, 0, 0);
			}
			Tree.ExpandAll();
			Tree.ResumeLayout(true);
			// Runs with no node selected, so the set commands end up disabled until the caller
			// reselects.
			SetButtons();
			HideStatus();
		}

		/// <summary>
		/// Knoten wurde anvisiert
		/// </summary>
		private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// c_NameChanged raises this flag while it reselects the renamed set, so the open
			// editor is not replaced.
			if (NoTreeSelect)
			{
				return;
			}
			ViewColorSet();
		}

		#endregion

		#region Farbset

		/// <summary>
		/// Neues leeres Farbset addieren
		/// </summary>
		private void bAddSet_Click(object sender, EventArgs e)
		{
			// Finds a free name: the default ColorSet name, then "(1)", "(2)" and so on, scanning
			// all sets again after each clash; if sets "N" and "N (1)" exist, i ends at 2 and the
			// new set becomes "N (2)".
			CloseControl(true);
			ColorSet New = new ColorSet();
			int i = 0;
			bool OK = true;
			while (true)
			{
				foreach (ColorSet CS in CF.ColorSets)
				{
					if (CS.Name == New.Name + (i == 0 ? "" : " (" + i + ")"))
					{
						i++;
						OK = false;
						break;
					}
				}
				if (OK)
				{
					break;
				}
				else
				{
					OK = true;
				}
			}
			if (i > 0)
			{
				New.Name = New.Name + " (" + i + ")";
			}
			CF.ColorSets.Add(New);
			RedrawTree();
			Saved = false;
			Tree.Focus();
			// Selecting the new node fires AfterSelect, which opens it through ViewColorSet.
			SelectColorSet(New);
		}

		/// <summary>
		/// Farbset löschen
		/// </summary>
		private void bDelSet_Click(object sender, EventArgs e)
		{
			// Expects a selected set; SetButtons disables this command when there is none.
			if (MessageBox.Show("Möchten Sie das Farbset \"" + Set.Name +
				"\" wirklich unwiederruflich löschen?", "Farbset löschen",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			CloseControl(true);
			// The node name is the set's index; RedrawTree then renumbers the remaining nodes so
			// names match positions again.
			CF.ColorSets.RemoveAt(int.Parse(Tree.SelectedNode.Name));
			RedrawTree();
			Saved = false;
			SetButtons();
		}

		#endregion

		#region IColorManagerControl: ColorSetOptions

		/// <summary>
		/// Fenster ColorSetOptions: Schließen
		/// </summary>
		private void c_Closing()
		{
			ColorSetOptions C = CurrentControl as ColorSetOptions;
			// Remembers the icon size for the next ColorSetOptions.
			INI["LargeIcons"] = C.LargeIcons ? "1" : "0";
			// The selection is dropped here, so reopening the set requires selecting it again.
			Tree.SelectedNode = null;
			CloseControl(true);
			SetButtons();
		}

		/// <summary>
		/// Fenster ColorSetOptions: Set umbenennen
		/// </summary>
		private void c_NameChanged(string newName)
		{
			// The index is saved before RedrawTree rebuilds the nodes with the new name.
			string Index = Tree.SelectedNode.Name;
			NoTreeSelect = true;
			RedrawTree();
			Tree.SelectedNode = Tree.Nodes["root"].Nodes[Index];
			NoTreeSelect = false;
		}

		/// <summary>
		/// While true, Tree_AfterSelect ignores selection changes.
		/// </summary>
		private bool NoTreeSelect = false;

		/// <summary>
		/// Farbdefinitionsliste anzeigen
		/// </summary>
		private void ViewColorSet()
		{
			// The old editor is removed without CloseForm, then a fresh list is built for the
			// selected set; with the root or nothing selected, the panel stays empty.
			CloseControl(true);
			if (Set != null)
			{
				ColorSetOptions CSO = new ColorSetOptions(Set, INI["LargeIcons"] == "1");
				CurrentControl = CSO;
				CSO.Dock = DockStyle.Fill;
				CSO.Closing += new ColorSetOptions.ClosingDelegate(c_Closing);
				CSO.NameChanged += new ColorSetOptions.NameChangedDelegate(c_NameChanged);
				CSO.ColorSelected += new ColorSetOptions.ColorSelectedDelegate(c_ColorSelected);
				CSO.EditColor += new ColorSetOptions.EditColorDelegate(c_EditColor);
				CSO.DeleteColors += new ColorSetOptions.DeleteColorsDelegate(c_DeleteColors);
				CSO.PasteColors += new ColorSetOptions.PasteColorsDelegate(c_PasteColors);
				CSO.Status += new ColorSetOptions.StatusDelegate(c_Status);
				Content.Panel2.Controls.Add(CSO);
				CSO.Focus();
				SetButtons();
			}
			SetButtons();
		}

		#endregion

		#region Farbe

		/// <summary>
		/// Neue Farbe zum aktiven Farbset hinzufügen
		/// </summary>
		private void bAddColor_Click(object sender, EventArgs e)
		{
			// New colors start as red.
			AddColor(Color.Red);
		}
		/// <summary>
		/// Farbe zum aktiven Farbset hinzufügen
		/// </summary>
		/// <param name="color">Farbe</param>
		private void AddColor(Color color)
		{
			if (Set == null)
			{
				return;
			}
			AddColor(new ColorDef(color));
		}
		/// <summary>
		/// Farbe zum aktiven Farbset hinzufügen
		/// </summary>
		/// <param name="lab">Farbe</param>
		private void AddColor(ColorConvert.lab lab)
		{
			AddColor(new ColorDef(lab));
		}
		/// <summary>
		/// Farbe zum aktiven Farbset hinzufügen
		/// </summary>
		/// <param name="def">Farbe</param>
		private void AddColor(ColorDef def)
		{
			if (Set == null)
			{
				return;
			}
			// Layout is paused while editors are swapped; the color is added to the set before its
			// editor opens, so closing the editor keeps it.
			SuspendLayout();
			InitCopyButton(def.Lab);
			Saved = false;
			CloseControl(true);
			Set.Colors.Add(def);
			ColorDefOptions CDO = new ColorDefOptions(def, this);
			CurrentControl = CDO;
			CDO.Dock = DockStyle.Fill;
			CDO.Closing += new ColorDefOptions.ClosingDelegate(cd_Closing);
			CDO.ColorChanged += new ColorDefOptions.ColorChangedDelegate(c_ColorChanged);
            // Lets the editor put further colors into the same set; only new colors get this
            // handler, not bEditColor_Click.
            CDO.ColorAdded += new ColorDefOptions.ColorAddedDelegate(c_ColorAdded);
			Content.Panel2.Controls.Add(CDO);
			CDO.Focus();
			SetButtons();
			ResumeLayout(true);
		}

        /// <summary>
        /// Farbe wurde (aus einem Editor) hinzugefügt
        /// </summary>
        /// <param name="def">Farbe</param>
        private void c_ColorAdded(ColorDef def)
        {
            // The color goes to the set selected at the time of the event.
            if (Set == null)
            {
                return;
            }
            Saved = false;
            Set.Colors.Add(def);
        }

		/// <summary>
		/// Farbe geändert
		/// </summary>
		private void c_ColorChanged(ColorConvert.lab color)
		{
			InitCopyButton(color);
		}

		/// <summary>
		/// Editorfenster anzeigen
		/// </summary>
		private void c_EditColor(ColorDef color)
		{
			bEditColor_Click(null, null);
		}

		/// <summary>
		/// Anvisierte Farben ändern
		/// </summary>
		private void bEditColor_Click(object sender, EventArgs e)
		{
			SuspendLayout();
			// The color is read before CloseControl, because SelectedColor comes from the set
			// editor being removed.
			ColorDef Current = SelectedColor;
			CloseControl(true);
			ColorDefOptions CDO = new ColorDefOptions(Current, this);
			CurrentControl = CDO;
			CDO.Dock = DockStyle.Fill;
			// Edits mark the file unsaved through this event, whereas AddColor clears Saved up
			// front.
			CDO.DefChanged += new ColorDefOptions.DefChangedDelegate(c_DefChanged);
			CDO.Closing += new ColorDefOptions.ClosingDelegate(cd_Closing);
			CDO.ColorChanged += new ColorDefOptions.ColorChangedDelegate(c_ColorChanged);
			Content.Panel2.Controls.Add(CDO);
			CDO.Focus();
			SetButtons();
			ResumeLayout(true);
		}
		/// <summary>
		/// Farbdefinition wurde geändert
		/// </summary>
		private void c_DefChanged()
		{
			Saved = false;
		}
		/// <summary>
		/// Farbe wurde ausgewählt
		/// </summary>
		private void p_ColorChanged(ColorConvert.lab newColor)
		{
			InitCopyButton(newColor);
		}
		/// <summary>
		/// Fenster der Farbänderung wurde geschlossen
		/// </summary>
		private void cd_Closing()
		{
			// Rebuilds the list for the currently selected tree node.
			ViewColorSet();
		}

		/// <summary>
		/// Farbe(n) löschen
		/// </summary>
		private void c_DeleteColors()
		{
			bDelColor_Click(null, null);
		}
		private void bDelColor_Click(object sender, EventArgs e)
		{
			// Two modes: with a list selection every selected color is removed; otherwise the
			// color open in the definition editor is removed.
			if (SelectedColors.Length > 0)
			{
				if (MessageBox.Show("Möchten Sie diese " + SelectedColors.Length + " Farben wirklich unwiederruflich löschen?",
					"Farben löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
			}
			else
			{
				if (MessageBox.Show("Möchten Sie die Farbe wirklich unwiederruflich löschen?",
					"Farbe löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
			}
			Saved = false;
			if (SelectedColors.Length > 0)
			{
				foreach (ColorDef CD in SelectedColors)
				{
					Set.Colors.Remove(CD);
				}
			}
			else
			{
				Set.Colors.Remove(DefEditor.Color);
			}
			// The set is read before CloseControl; clearing the tree selection and reselecting
			// forces AfterSelect to rebuild the list without the deleted colors.
			ColorSet Select = Set;
			// The parameterless form asks the editor to close through CloseForm instead of
			// removing it directly.
			CloseControl();
			Tree.SelectedNode = null;
			SelectColorSet(Select);
		}

		/// <summary>
		/// Farbe wurde ausgewählt
		/// </summary>
		private void c_ColorSelected(ColorDef color)
		{
			if (color != null)
			{
				InitCopyButton(color.Lab);
			}
			SetButtons();
		}

		/// <summary>
		/// Kopierte Farben einfügen
		/// </summary>
		private void c_PasteColors()
		{
			if (Set == null)
			{
				return;
			}
			// Same clipboard format that M_Edit_DropDownOpening checks.
			if (!Clipboard.ContainsData(typeof(ColorSet).ToString()))
			{
				return;
			}
			// Farbset holen
			ColorSet New = (ColorSet)Clipboard.GetDataObject().GetData(typeof(ColorSet).ToString());
			if (New == null)
			{
				return;
			}
			ColorSet Existing = Set;
			CloseControl(true);
			Tree.SelectedNode = null;
			ShowStatus("Einfügen");
			int i = 0;
			bool Found;
			foreach (ColorDef CD in New.Colors)
			{
				i++;
				UpdateStatus(New.Colors.Count, i);
				Found = false;
				// Each pasted color is rebuilt from its Lab value, name and a copy of each Data
				// byte array, so the set shares no arrays with the clipboard object.
				ColorDef NewCD = new ColorDef(CD.Lab);
				NewCD.Name = CD.Name;
				foreach (string Key in CD.Data.Keys)
				{
					NewCD.Data[Key] = (byte[])CD.Data[Key].Clone();
				}
				foreach (ColorDef ExistingCD in Existing.Colors)
				{
					if (ExistingCD.Name == NewCD.Name)
					{
						Found = true;
						break;
					}
				}
				// On a name clash the first free suffix is used: if "Blue" and "Blue (1)" exist,
				// the paste becomes "Blue (2)"; since Existing grows during the loop, two pasted
				// colors with the same name also end up distinct.
				if (Found)
				{
					int j = 0;
					do
					{
						j++;
						Found = false;
						foreach (ColorDef ExistingCD in Existing.Colors)
						{
							if (ExistingCD.Name == NewCD.Name + " (" + j + ")")
							{
								Found = true;
								break;
							}
						}
					}
					while (Found);
					NewCD.Name = NewCD.Name + " (" + j + ")";
				}
				Existing.Colors.Add(NewCD);
			}
			Saved = false;
			HideStatus();
			// Reselecting rebuilds the list view with the pasted colors.
			SelectColorSet(Existing);
		}

		#endregion

		#region Fensterverwaltung

		/// <summary>
		/// Aktuelles Fenster schließen
		/// </summary>
		private void CloseControl()
		{
			CloseControl(false);
		}
		/// <summary>
		/// Aktuelles Fenster schließen
		/// </summary>
		/// <param name="noCloseMessage">Nicht "CloseForm" auslösen?</param>
		private void CloseControl(bool noCloseMessage)
		{
			// With false, the control is only asked to close through CloseForm and stays the
			// current control; with true, it is removed at once without being told.
			if (CurrentControl == null)
			{
				return;
			}
			if (!noCloseMessage)
			{
				// Assumes the shown control implements IColorManagerControl.
				IColorManagerControl CMC = CurrentControl as IColorManagerControl;
				CMC.CloseForm();
				return;
			}
			Content.Panel2.Controls.Remove(CurrentControl);
			CurrentControl = null;
		}

		#endregion

		#region Kopierbutton

		private void bCopyR_Click(object sender, EventArgs e)
		{
			// The button text holds the channel value written by InitCopyButton, so a click copies
			// for example "128".
			ToolStripButton Current = sender as ToolStripButton;
			CopyValue(Current.Text);
		}

		private void bCopyG_Click(object sender, EventArgs e)
		{
			ToolStripButton Current = sender as ToolStripButton;
			CopyValue(Current.Text);
		}

		private void bCopyB_Click(object sender, EventArgs e)
		{
			ToolStripButton Current = sender as ToolStripButton;
			CopyValue(Current.Text);
		}

		private void bCopyColor_ButtonClick(object sender, EventArgs e)
		{
			// Serves both the main split button and its drop-down items; the sender's Name is a
			// converter name and becomes the default.
			ToolStripItem Current = sender as ToolStripItem;
			INI["DefaultConverter"] = Current.Name;
			// Rebuilds the drop-down from the R, G and B button texts so the main button shows the
			// new default; the clicked item keeps its Text after the list is cleared.
			InitCopyButton(ColorConvert.rgb2lab(ColorConvert.Color2RGB(Color.FromArgb(int.Parse(bCopyR.Text), int.Parse(bCopyG.Text), int.Parse(bCopyB.Text)))));
			CopyValue(Current.Text);
		}

		private void CopyValue(string text)
		{
			// Up to five attempts 100 ms apart, since the clipboard can be held by another
			// process; after five failures it gives up without a message.
			for (int i = 1; i <= 5; i++)
			{
				try
				{
					// In Zwischenablage kopieren
					IDataObject Data = new DataObject();
					Data.SetData(DataFormats.Text, true, text);
					// The true flag keeps the text on the clipboard after the program exits.
					Clipboard.SetDataObject(Data, true);
					break;
				}
				catch (Exception)
				{
					System.Threading.Thread.Sleep(100);
					continue;
				}
			}
		}

		private void InitCopyButton(ColorConvert.lab color)
		{
			// Lab becomes RGB, and each channel is rounded with Math.Round's default to-even rule:
			// 127.6 gives "128", 126.5 gives "126".
			ColorConvert.rgb RGB = ColorConvert.lab2rgb(color);
			bCopyR.Text = Math.Round(RGB.r).ToString();
			bCopyG.Text = Math.Round(RGB.g).ToString();
			bCopyB.Text = Math.Round(RGB.b).ToString();
			bCopyColor.DropDownItems.Clear();
			bCopyColor.Text = "";
			// One drop-down item per converter plugin, showing its text for this color; a
			// converter that throws is skipped by the empty catch.
			foreach (Type T in Plugins.Converter.Values)
			{
				try
				{
					// Instanzierte Klasse vorhanden?
					IColorManagerConverter Converter = Activator.CreateInstance(T) as IColorManagerConverter;
					if (Converter != null)
					{
						// Neu initialisieren, wichtig für's Klonen!
						Converter = (IColorManagerConverter)Activator.CreateInstance(T);
						string ColorText = Converter.ConvertColor(color);
						ToolStripItem I = bCopyColor.DropDownItems.Add(ColorText);
						I.Click += bCopyColor_ButtonClick;
						I.Name = Converter.Name;
						I.ToolTipText = Converter.Name;
						// The converter named in INI "DefaultConverter" becomes the main button.
						if (Converter.Name == INI["DefaultConverter"])
						{
							bCopyColor.Text = ColorText;
							bCopyColor.Name = Converter.Name;
							bCopyColor.ToolTipText = Converter.Name;
						}
					}
				}
				catch { }
			}
			// Without a matching default, the first converter's item is used.
			if (bCopyColor.Text == "")
			{
				bCopyColor.Text = bCopyColor.DropDownItems[0].Text;
				bCopyColor.Name = bCopyColor.DropDownItems[0].Name;
				bCopyColor.ToolTipText = bCopyColor.DropDownItems[0].Name;
			}
		}

		#endregion

		#region Tools

		/// <summary>
		/// SysTray starten
		/// </summary>
		private void M_X_Tray_Run_Click(object sender, EventArgs e)
		{
			Tools.RunProcess("ColorManagerTray.exe");
		}

		/// <summary>
		/// SysTray Autostart schalten
		/// </summary>
		private void M_X_Tray_Autorun_Click(object sender, EventArgs e)
		{
			try
			{
				// The per-user Run key is opened writable.
				RegistryKey RK = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
				// Acts as a toggle: a matching value is deleted; a missing or different value is
				// overwritten with this installation's command.
				if ((string)RK.GetValue("ColorManager 4 Tray") == "\"" + Path.Combine(Path.GetFullPath(".\\"), "ColorManagerTray.exe") + "\" /tray")
				{
					RK.DeleteValue("ColorManager 4 Tray", false);
				}
				else
				{
					RK.SetValue("ColorManager 4 Tray", "\"" + Path.Combine(Path.GetFullPath(".\\"), "ColorManagerTray.exe") + "\" /tray");
				}
				// The check mark is read back from the registry, not assumed.
				M_X_Tray_Autorun.Checked = (string)RK.GetValue("ColorManager 4 Tray") == "\"" + Path.Combine(Path.GetFullPath(".\\"), "ColorManagerTray.exe") + "\" /tray";
				RK.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Es konnte nicht auf die Windows Registry zugegriffen werden:\n\n" + ex.Message + "\n\nMöglicherweise müssen Sie ColorManager mit Administrator-Rechten starten, bevor der Zugriff gewährleistet ist.",
					"Fehler bei Registry-Zugriff", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Schema Generator starten
		/// </summary>
		private void M_X_Scheme_Click(object sender, EventArgs e)
		{
			Tools.RunProcess("Schema.exe");
		}

		/// <summary>
		/// Hautpmenü Extras>Zwischenablage Import
		/// </summary>
		private void M_X_Import_Click(object sender, EventArgs e)
		{
			if (Set == null)
			{
				return;
			}
			// Matches exactly three groups of one to three digits, separated and surrounded by
			// non-digits; "rgb(12, 200, 7)" becomes "12,200,7", while four numbers or a four-digit
			// number do not match.
			Regex Value = new Regex("^[^\\d]*(\\d{1,3})[^\\d]+(\\d{1,3})[^\\d]+(\\d{1,3})[^\\d]*$");
			string Clip = (string)Clipboard.GetData(DataFormats.Text);
			Color NewColor = Color.Empty;
			if (Clip != null && Value.IsMatch(Clip))
			{
				Clip = Value.Replace(Clip, "$1,$2,$3");
				string[] Parts = Clip.Split(",".ToCharArray(), 3);
				// Values above 255, such as "300", are rejected by IsValidValue.
				if (Parts.Length == 3 && IsValidValue(Parts[0]) && IsValidValue(Parts[1]) && IsValidValue(Parts[2]))
				{
					NewColor = Color.FromArgb(int.Parse(Parts[0]), int.Parse(Parts[1]), int.Parse(Parts[2]));
				}
			}
			// Color.Empty marks "nothing found"; a parsed black 0,0,0 still differs from it, since
			// Color.Empty has alpha 0.
			if (NewColor == Color.Empty)
			{
				MessageBox.Show("Es konnte kein Farbwert in der Windows Zwischenablage gefunden werden.",
					"Import fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			AddColor(NewColor);
		}

		/// <summary>
		/// Farbschema importieren (muss von Schema Generator V2 erzeugt worden sein!)
		/// </summary>
		private void M_X_Schema_Click(object sender, EventArgs e)
		{
			OpenFileDialog OFD = new OpenFileDialog();
			OFD.AddExtension = true;
			OFD.CheckFileExists = true;
			OFD.CheckPathExists = true;
			OFD.DefaultExt = "schema";
			OFD.DereferenceLinks = true;
			OFD.Filter = "Schema Generator Farbschemen (*.schema)|*.schema";
			OFD.FilterIndex = 0;
			OFD.Multiselect = false;
			OFD.RestoreDirectory = true;
			OFD.Title = "Schema Generator Farbschema wählen";
			if (OFD.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			if (!File.Exists(OFD.FileName))
			{
				MessageBox.Show("Die Datei\n\n" + OFD.FileName + "\n\nwurde nicht gefunden.",
					"Datei nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// This local INI hides the settings field and reads the chosen schema file, whose
			// "Version" key must be "2".
			IniFile INI = new IniFile(OFD.FileName, true);
			if (INI["Version"] != "2")
			{
				MessageBox.Show("Es können nur Farbschemen importiert werden, die mit der aktuellen Version des Schema Generators gespeichert wurden." +
					"\n\nUm dieses Farbschema zu importieren, öffnen Sie es im aktuellen Schema Generator und speichern Sie es erneut.",
					"Alte Dateiversion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			string Name = Path.GetFileNameWithoutExtension(OFD.FileName);
			CloseControl(true);
			// With no selected set, or when the user declines, a new set named after the file gets
			// the colors; otherwise the current set does.
			bool New = Set == null;
			ColorSet Selected = Set;
			if (!New)
			{
				if (MessageBox.Show("Möchten Sie die Farben in das aktuelle Farbset importieren?",
					"Aktuelles Farbset verwenden", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					New = true;
				}
			}
			if (New)
			{
				Selected = new ColorSet();
				Selected.Name = Name;
				CF.ColorSets.Add(Selected);
			}
			else
			{
				Selected = Set;
			}
			int Done = 0;
			ShowStatus("Import");
			int i = 0;
			// Each key starting with "CRGB" is read as "r,g,b"; values that do not split into
			// three parts or fail to parse or convert are skipped and not counted.
			foreach (string Key in INI.Keys)
			{
				i++;
				// Progress counts every key in the file, including non-color keys.
				UpdateStatus(INI.Keys.Length, i);
				if (Key.StartsWith("CRGB"))
				{
					try
					{
						string[] RGB = INI[Key].Split(",".ToCharArray(), 3);
						if (RGB.Length != 3)
						{
							continue;
						}
						ColorDef CD = new ColorDef(Color.FromArgb(int.Parse(RGB[0]), int.Parse(RGB[1]), int.Parse(RGB[2])));
						// A new set uses the key as the color name; merging into an existing set
						// prefixes it with the file name.
						CD.Name = New ? Key : Name + " " + Key;
						Selected.Colors.Add(CD);
						Done++;
					}
					catch { }
				}
			}
			HideStatus();
			RedrawTree();
			SelectColorSet(Selected);
			Saved = false;
			MessageBox.Show("Es wurden " + Done + " Farbwerte importiert.", "Farmschema erfolgreich importiert", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Farbsets importieren
		/// </summary>
		private void M_X_CMImport_Click(object sender, EventArgs e)
		{
			ColorManagerImport CMI = new ColorManagerImport();
			CMI.ShowDialog();
			if (CMI.Cancel)
			{
				return;
			}
			if (CMI.SelectedSets.Length < 1)
			{
				MessageBox.Show("Es wurden keine zu importierenden Farbsets gewählt.",
					"Import nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The selection is saved because RedrawTree clears it.
			ColorSet Selected = Set;
			// Import
			int i = 0;
			ShowStatus("Import");
			foreach (ColorSet CS in CMI.SelectedSets)
			{
				i++;
				UpdateStatus(CMI.SelectedSets.Length, i);
				// Sets are added as returned by the dialog, without name checks.
				CF.ColorSets.Add(CS);
			}
			HideStatus();
			RedrawTree();
			if (Selected != null)
			{
				SelectColorSet(Selected);
			}
			Saved = false;
			// i equals the number of sets added.
			MessageBox.Show("Es wurden " + i + " neue Farbsets importiert.",
				"Farbsets erfolgreich importiert", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Gadget installieren
		/// </summary>
		private void M_X_Gadget_Click(object sender, EventArgs e)
		{
			// Runs a local gadget file when present, otherwise opens the program's website.
			if (File.Exists("ColorPicker.Gadget"))
			{
				Tools.RunProcess("ColorPicker.Gadget");
				return;
			}
			Tools.RunProcess("http://colortools.example/");
		}

		/// <summary>
		/// Auf USB Stick installieren
		/// </summary>
		private void M_X_USB_Click(object sender, EventArgs e)
		{
			try
			{
				// The form is disabled while the copy runs; the finally block enables and
				// activates it again, also after a cancel.
				this.Enabled = false;
				if (fbd.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				string Target = null;
				// A "ColorManager 4" subfolder is offered only when the chosen path does not
				// already contain "colormanager" in any case; declining installs straight into the
				// chosen folder.
				if (fbd.SelectedPath.ToLower().IndexOf("colormanager") < 0)
				{
					if (MessageBox.Show("Möchten Sie, dass das Programmverzeichnis\n\n" +
						Path.Combine(fbd.SelectedPath, "ColorManager 4") + "\n\nerzeugt wird?",
						"In eigenem Programmverzeichnis installieren", MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Target = Path.Combine(fbd.SelectedPath, "ColorManager 4");
					}
				}
				if (Target == null)
				{
					Target = fbd.SelectedPath;
				}
				using (StatusDialog SD = new StatusDialog("ColorManager 4 wird installiert..."))
				{
					SD.Show();
					// Copies the whole working directory.
					copyDirectory(Path.GetFullPath(".\\"), Target);
					SD.CloseWin = true;
					SD.Close();
				}
                MessageBox.Show("ColorManager 4 wurde erfolgreich im angegebenen Verzeichnis installiert.", "Installation erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler beim Kopieren",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Enabled = true;
				Activate();
			}
		}
		private void copyDirectory(string src, string dst)
		{
			// A trailing separator lets file names be appended directly.
			if (dst[dst.Length - 1] != Path.DirectorySeparatorChar)
			{
				dst += Path.DirectorySeparatorChar;
			}
			if (!Directory.Exists(dst))
			{
				Directory.CreateDirectory(dst);
			}
			string[] fileEntries = Directory.GetFileSystemEntries(src);
			foreach (string file in fileEntries)
			{
				if (Directory.Exists(file))
				{
					// Subfolders are copied recursively and existing files overwritten; files
					// named ColorPicker.Gadget in any case are skipped at every level.
					copyDirectory(file, dst + Path.GetFileName(file));
				}
				else
				{
					if (Path.GetFileName(file).ToLower() != "colorpicker.gadget")
					{
						File.Copy(file, dst + Path.GetFileName(file), true);
					}
				}
			}
		}

		#endregion

		#region Drag&Drop

		/// <summary>
		/// Drop-Prüfung
		/// </summary>
		private void Tree_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts only a List<ColorDef> payload.
			e.Effect = e.Data.GetData(typeof(List<ColorDef>)) is List<ColorDef> ?
				DragDropEffects.Move : DragDropEffects.None;
		}
		/// <summary>
		/// Drop im Navigationsbereich
		/// </summary>
		private void Tree_DragDrop(object sender, DragEventArgs e)
		{
			List<ColorDef> Selected = e.Data.GetData(typeof(List<ColorDef>)) as List<ColorDef>;
			TreeNode Target = Tree.GetNodeAt(Tree.PointToClient(new System.Drawing.Point(e.X, e.Y)));
			// Drops onto empty space, the root or the set already selected are refused.
			if (Selected == null || Target == null || Target == Tree.SelectedNode || Target == Tree.Nodes["root"])
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			// KeyState 4 is the Shift flag alone, so only Shift-dropping moves; Shift with Ctrl
			// gives 12 and copies.
			bool Move = e.KeyState == 4;
			ColorSet Source = Set;
			ColorSet Destination = CF.ColorSets[int.Parse(Target.Name)];
			if (Move)
			{
				// On a move the editor is asked to close before the source list changes.
				CloseControl();
			}
			ShowStatus("Einfügen");
			int i = 0;
			foreach (ColorDef CD in Selected)
			{
				i++;
				UpdateStatus(Selected.Count, i);
				if (Move && Source.Colors.Contains(CD))
				{
					Source.Colors.Remove(CD);
				}
				// The target gets copies with cloned Data arrays; a move removes an original only
				// if the source still holds it.
				ColorDef New = new ColorDef(CD.Lab);
				New.Name = CD.Name;
				foreach (string Key in CD.Data.Keys)
				{
					New.Data[Key] = (byte[])CD.Data[Key].Clone();
				}
				Destination.Colors.Add(New);
			}
			HideStatus();
			if (Move)
			{
				// After a move, reselecting the source refreshes its list; after a copy the view
				// is left unchanged.
				SelectColorSet(Source);
			}
			Saved = false;
		}

		#endregion

		#region IColorManager: Methoden

		/// <summary>
		/// Aktuelles Fenster schließen
		/// </summary>
		/// <param name="sendClose">"CloseForm" auslösen?</param>
		void IColorManager.CloseControl(bool sendClose)
		{
			// The meaning is inverted: sendClose true leads to CloseForm.
			CloseControl(!sendClose);
		}

		/// <summary>
		/// Neue Farbdefinition erstellen
		/// </summary>
		IColorManagerDef IColorManager.CreateDef(ColorConvert.lab color)
		{
			return new ColorDef(color);
		}

		/// <summary>
		/// Neues Farbset erstellen
		/// </summary>
		IColorManagerSet IColorManager.CreateSet()
		{
			return new ColorSet();
		}

		/// <summary>
		/// Alle Farbsets der geladenen Datei
		/// </summary>
		List<IColorManagerSet> IColorManager.ColorSets
		{
			get
			{
				// A new list on every call; adding to it does not change the file, so plugins use
				// AddSet.
				List<IColorManagerSet> Sets = new List<IColorManagerSet>();
				foreach (ColorSet CS in CF.ColorSets)
				{
					Sets.Add(CS);
				}
				return Sets;
			}
		}

		/// <summary>
		/// Gewähltes Farbset ermitteln (NULL wenn keins)
		/// </summary>
		IColorManagerSet IColorManager.CurrentSet
		{
			get
			{
				return Set;
			}
		}

		/// <summary>
		/// Ausgewählte Farbdefinition ermitteln (NULL wenn keine)
		/// </summary>
		IColorManagerDef IColorManager.CurrentDef
		{
			get
			{
				return Def;
			}
		}

		/// <summary>
		/// Ausgewählte Farbe ermitteln (NULL wenn keine)
		/// </summary>
		IColorManagerDef IColorManager.SelectedColor
		{
			get
			{
				return SelectedColor;
			}
		}

		/// <summary>
		/// Ausgewählte Farben ermitteln
		/// </summary>
		IColorManagerDef[] IColorManager.SelectedColors
		{
			get
			{
				return SelectedColors;
			}
		}

		/// <summary>
		/// Gewählte Farbe ermitteln
		/// </summary>
		Color IColorManager.CurrentColor
		{
			get
			{
				return CurrentColor;
			}
		}

		/// <summary>
		/// Gewählte Farbe ermitteln
		/// </summary>
		ColorConvert.lab IColorManager.CurrentLab
		{
			get
			{
				return CurrentLab;
			}
		}

		/// <summary>
		/// Farbset in der Navigationsleiste auswählen
		/// </summary>
		void IColorManager.SelectSet(IColorManagerSet set)
		{
			SelectColorSet(set as ColorSet);
		}

		/// <summary>
		/// Navigationsleiste neu zusammensetzen
		/// </summary>
		void IColorManager.RefreshView()
		{
			string Node = null;
			if (Tree.SelectedNode != null)
			{
				Node = Tree.SelectedNode.Name;
			}
			RedrawTree();
			// Reselects the node with the same index key, which after sets were removed may be a
			// different set.
			if (Tree.Nodes["root"].Nodes[Node] != null)
			{
				Tree.SelectedNode = Tree.Nodes["root"].Nodes[Node];
			}
		}

		/// <summary>
		/// Button-Status aktualisieren
		/// </summary>
		void IColorManager.SetButtons()
		{
			SetButtons();
		}

		/// <summary>
		/// Fortschrittsbalken anzeigen
		/// </summary>
		/// <param name="text">Text im linken Teil der Statuszeile</param>
		void IColorManager.ShowStatus(string text)
		{
			ShowStatus(text);
		}

		/// <summary>
		/// Fortschrittsbalken aktualisieren
		/// </summary>
		/// <param name="total">Gesamtzahl der Elemente</param>
		/// <param name="current">Aktuelles Element</param>
		void IColorManager.UpdateStatus(int total, int current)
		{
			UpdateStatus(total, current);
		}

		/// <summary>
		/// Fortschrittsbalken ausblende
		/// </summary>
		void IColorManager.HideStatus()
		{
			HideStatus();
		}

		/// <summary>
		/// Fenster anzeigen
		/// </summary>
		/// <param name="control">Anzuzeigendes Fenster</param>
		void IColorManager.ShowControl(IColorManagerControl control)
		{
			// Plugin controls replace the current one; there is no docking and no SetButtons call
			// here, and CurrentControl becomes null if the control is not a UserControl.
			CloseControl(true);
			CurrentControl = control as UserControl;
			Content.Panel2.Controls.Add(control.Control);
		}

		/// <summary>
		/// Eventuell geladener ColorManager Dialog (NULL wenn keiner)
		/// </summary>
		IColorManagerControl IColorManager.CurentControl
		{
			get
			{
				return CurrentControl as IColorManagerControl;
			}
		}

		/// <summary>
		/// Neues Farbset hinzufügen
		/// </summary>
		void IColorManager.AddSet(IColorManagerSet set)
		{
			// The tree is not redrawn; plugins call RefreshView afterwards.
			Saved = false;
			CF.ColorSets.Add(set as ColorSet);
		}

		/// <summary>
		/// Neue Farbe hinzufügen
		/// </summary>
		/// <param name="def">Farbdefinition</param>
		void IColorManager.AddDef(IColorManagerSet set, IColorManagerDef def)
		{
			// Neither this nor RemoveDef refreshes any view.
			Saved = false;
			((ColorSet)set).Colors.Add(def as ColorDef);
		}

		/// <summary>
		/// Farbset löschen
		/// </summary>
		/// <param name="set">Set</param>
		void IColorManager.RemoveSet(IColorManagerSet set)
		{
			Saved = false;
			CF.ColorSets.Remove(set as ColorSet);
		}

		/// <summary>
		/// Farbdefinition loeschen
		/// </summary>
		/// <param name="set">Farbset</param>
		/// <param name="def">Farbe</param>
		void IColorManager.RemoveDef(IColorManagerSet set, IColorManagerDef def)
		{
			Saved = false;
			((ColorSet)set).Colors.Remove(def as ColorDef);
		}

		#endregion

		#region IColorManagerPlugins

		/// <summary>
		/// These properties pass on the shared plugin catalogs unchanged.
		/// </summary>
		PluginCollection<string, Type> IColorManagerPlugins.Editors
		{
			get
			{
				return Plugins.Editors;
			}
		}
		PluginCollection<string, Type> IColorManagerPlugins.Converter
		{
			get
			{
				return Plugins.Converter;
			}
		}
		PluginCollection<string, Type> IColorManagerPlugins.Extensions
		{
			get
			{
				return Plugins.Extensions;
			}
		}
		PluginCollection<string, Type> IColorManagerPlugins.Addons
		{
			get
			{
				return Plugins.Addons;
			}
		}
		PluginCollection<string, Type> IColorManagerPlugins.ColorModels
		{
			get
			{
				return Plugins.ColorModels;
			}
		}

		#endregion

		#region Extensions

		private void RunExtension(object sender, EventArgs e)
		{
			ToolStripItem I = sender as ToolStripItem;
			// The key follows the first space of the item name set in the constructor.
			string[] Parts = I.Name.Split(" ".ToCharArray(), 2);
			IColorManagerExtension Extension = null;
			try
			{
				// A fresh instance per run sees this form, the current set and a red default Def;
				// ColorChanged updates the copy buttons while its dialog is open.
				Extension = (IColorManagerExtension)Activator.CreateInstance(Plugins.Extensions[Parts[1]]);
				Extension.ColorManager = this;
				Extension.Set = Set;
				Extension.Def = new ColorDef(Color.Red);
				Extension.ColorChanged += new ColorChangedDelegate(p_ColorChanged);
				Extension.ShowDialog();
			}
			catch (Exception ex)
			{
				// An exception is shown with its full text, and no color is added.
				MessageBox.Show("Die Extension hat einen unbehandeleten Ausnahmefehler verursacht:\n\n" + ex, "Unbehandeleter Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				if (Extension is IDisposable)
				{
					((IDisposable)Extension).Dispose();
				}
			}
			// Unless cancelled, the Def the extension left behind is added to the current set and
			// opened through AddColor.
			if (Extension.Cancel)
			{
				return;
			}
			AddColor(Extension.Def as ColorDef);
		}

		#endregion

		#region Addons

		private void RunAddon(object sender, EventArgs e)
		{
			ToolStripItem Item = sender as ToolStripItem;
			string[] Parts = Item.Name.Split(" ".ToCharArray(), 2);
			try
			{
				// Uses the instance created in the constructor, so addon state carries over
				// between runs.
				IColorManagerAddon Addon = AddOns[Parts[1]];
				Addon.Run();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Das Addon hat einen unbehandeleten Ausnahmefehler verursacht:\n\n" + ex.ToString(), "Unbehandeleter Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region Druck

		/// <summary>
		/// Druck initialisieren
		/// </summary>
		private void Paper_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Cancels the job with a message when there is nothing to print.
			if (CF.ColorSets.Count == 0)
			{
				MessageBox.Show("Definieren Sie zunächst die zu druckenden Farbsets.",
					"Keine Farbsets vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
				return;
			}
			CurrentPage = 0;
			Paper.DocumentName = Tree.Nodes["root"].Text;
			// Nothing selected means every set from index 0 with all colors; a selected set prints
			// alone, fully when fewer than two colors are selected, else only the selection, so 3
			// selected of 10 prints 3.
			if (Set == null)
			{
				PrintAllSets = true;
				PrintColorSet = 0;
				PrintAllColors = true;
				PrintColor = 0;
			}
			else
			{
				PrintAllSets = false;
				PrintColorSet = CF.ColorSets.IndexOf(Set);
				if (SelectedColors != null)
				{
					PrintAllColors = SelectedColors.Length < 2;
				}
				else
				{
					PrintAllColors = true;
				}
				PrintColor = 0;
			}
			// Each color cell is 250 units wide.
			ColorWidth = 250;
		}

		/// <summary>
		/// Zu druckende Seite erzeugen
		/// </summary>
		private void Paper_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Called once per page; drawing resumes where PrintColorSet and PrintColor stopped.
			CurrentPage++;
			if (CurrentPage == 1)
			{
				// Only the first page starts from the margins here; later pages start from the
				// position reset before HasMorePages was set.
				CurrentPrintLocation = new Point(e.MarginBounds.X, e.MarginBounds.Y);
			}
			// Seitenzahl
			string Text = "Seite " + CurrentPage + " - Erstellt mit ColorManager 4 (http://colortools.example)";
			SizeF Size = e.Graphics.MeasureString(Text, TextFont);
			e.Graphics.DrawString(Text, TextFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), (e.PageBounds.Width - Size.Width) / 2, e.MarginBounds.Y);
			CurrentPrintLocation.Y += (int)Math.Floor(Size.Height) + 8;
			// Name Farbset
			if (PrintColor == 0)
			{
				// The set title is printed only when a set starts, not on its continuation pages.
				Size = e.Graphics.MeasureString(CF.ColorSets[PrintColorSet].Name, TitleFont, e.MarginBounds.Width);
				e.Graphics.DrawString(CF.ColorSets[PrintColorSet].Name, TitleFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), new RectangleF(CurrentPrintLocation.X, CurrentPrintLocation.Y, Size.Width, Size.Height));
				CurrentPrintLocation.Y += (int)Math.Floor(Size.Height) + PRINTCOLORSPACE;
			}
			// Sind keine Farben vorhanden?
			if (CF.ColorSets[PrintColorSet].Colors.Count == 0)
			{
				Size = e.Graphics.MeasureString("(Es sind keine Farben in diesem Farbset definiert)", TextFont, e.MarginBounds.Width);
				e.Graphics.DrawString("(Es sind keine Farben in diesem Farbset definiert)", TextFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), new RectangleF(CurrentPrintLocation.X, CurrentPrintLocation.Y, Size.Width, Size.Height));
				CurrentPrintLocation.Y += (int)Math.Floor(Size.Height) + PRINTCOLORSPACE;
			}
			else
			{
				int LargestY = 0;
				// Number of colors to go through for this set.
				int CC = PrintAllColors ? CF.ColorSets[PrintColorSet].Colors.Count : SelectedColors.Length;
				for (int i = PrintColor; i < CC; i++)
				{
					PrintColor++;
					ColorDef Current = PrintAllColors ? CF.ColorSets[PrintColorSet].Colors[PrintColor - 1] : SelectedColors[PrintColor - 1];
					// Text ermitteln/darstellen
					string ColorText = "";
					int MaxY = 0;
					// For each color model enabled in the print options (INI "PrintColorValues"
					// plus name equals "1"), one line "Name: A~1/B~2" is built and its trailing
					// slash removed.
					foreach (Type T in Plugins.ColorModels.Values)
					{
						IColorManagerColorModel Model = (IColorManagerColorModel)Activator.CreateInstance(T);
						if (INI["PrintColorValues" + Model.Name] == "1")
						{
							if (ColorText != "")
							{
								ColorText += "\n";
							}
							ColorText += Model.Name + ": ";
							ColorManagerColor CMC = Model.DisplayValues(Model.ConvertLab(Current.Lab));
							foreach (string Key in Model.ValueNames)
							{
								ColorText += Key + "~" + CMC[Key] + "/";
							}
							ColorText = ColorText.Substring(0, ColorText.Length - 1);
						}
					}
					SizeF TextSize = e.Graphics.MeasureString(ColorText, TextFont, ColorWidth);
					MaxY = (int)Math.Floor(TextSize.Height);
					// Starts a new row when the cell would pass MarginBounds.Width, below the
					// row's tallest text plus the 32-unit swatch, 8-unit gap and PRINTCOLORSPACE.
					if (CurrentPrintLocation.X + ColorWidth > e.MarginBounds.Width)
					{
						CurrentPrintLocation = new System.Drawing.Point(e.MarginBounds.X, CurrentPrintLocation.Y + LargestY + PRINTCOLORSPACE + 32 + 8);
						LargestY = 0;
					}
					// If the text would pass MarginBounds.Height the page ends, and PrintColor
					// steps back so this color is redone on the next page.
					if (CurrentPrintLocation.Y + MaxY > e.MarginBounds.Height)
					{
						// Neue Seite
						CurrentPrintLocation = new System.Drawing.Point(e.MarginBounds.X, e.MarginBounds.Y);
						e.HasMorePages = true;
						PrintColor--;
						return;
					}
					// 32x32-Quadrat
					e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Current.Color), new System.Drawing.Rectangle(CurrentPrintLocation.X, CurrentPrintLocation.Y, 32, 32));
					// Black frame around the 32x32 swatch.
					e.Graphics.DrawRectangle(new Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Black)), new System.Drawing.Rectangle(CurrentPrintLocation.X, CurrentPrintLocation.Y, 32, 32));
					// Farbname
					e.Graphics.DrawString(Current.Name, HeaderFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), new RectangleF(CurrentPrintLocation.X + 32 + 8, CurrentPrintLocation.Y, ColorWidth - 32 - 8, 32));
					// The value text goes below the swatch, limited to the cell width.
					e.Graphics.DrawString(ColorText, TextFont, new System.Drawing.SolidBrush(System.Drawing.Color.Black), new RectangleF(CurrentPrintLocation.X, CurrentPrintLocation.Y + 32 + 8, ColorWidth, MaxY));
					// Position setzen
					CurrentPrintLocation.X = CurrentPrintLocation.X + ColorWidth + PRINTCOLORSPACE;
					// LargestY tracks the tallest text in the current row for the next row break.
					if (LargestY < MaxY)
					{
						LargestY = MaxY;
					}
				}
			}
			// In all-sets mode each set starts on a new page: once the set's colors are done
			// PrintColor resets and PrintColorSet advances, and after the last set HasMorePages is
			// cleared.
			if (PrintAllSets && PrintColorSet != CF.ColorSets.Count)
			{
				e.HasMorePages = true;
				CurrentPrintLocation = new Point(e.MarginBounds.X, e.MarginBounds.Y);
                if (PrintAllColors && PrintColor == CF.ColorSets[PrintColorSet].Colors.Count || PrintColor == SelectedColors.Length)
				{
					PrintColor = 0;
					if (PrintColorSet < CF.ColorSets.Count - 1)
					{
						PrintColorSet++;
					}
					else
					{
						e.HasMorePages = false;
					}
				}
				return;
			}
			else{
				// A single set ends with this page unless a page break returned earlier.
				e.HasMorePages = false;
			}
		}

		private void M_File_PrintOptions_Click(object sender, EventArgs e)
		{
			// The dialog reads the current flags from INI; each known model then gets "1" or "0",
			// and the file is saved at once, with failures only warned about.
			PrintOptions PO = new PrintOptions(INI);
			PO.ShowDialog();
			if (PO.Cancel)
			{
				return;
			}
			List<string> Selected = PO.SelectedModels;
			foreach (string Model in Plugins.ColorModels.Keys)
			{
				INI["PrintColorValues" + Model] = Selected.Contains(Model) ? "1" : "0";
			}
			try
			{
				INI.Save();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler beim Speichern der Einstellungen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Seiteneinstellungen
		/// </summary>
		private void M_File_Pagesettings_Click(object sender, EventArgs e)
		{
			// The dialog edits the stored settings, which are kept only when the user confirms.
			PageSetup.PageSettings = pageSettings;
			PageSetup.PrinterSettings = printerSettings;
			if (PageSetup.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			pageSettings = PageSetup.PageSettings;
			printerSettings = PageSetup.PrinterSettings;
		}

		/// <summary>
		/// Druckseiten-Einstellungen anwenden
		/// </summary>
		private void Paper_QueryPageSettings(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{
			// Applies the stored page setup to every page.
			e.PageSettings = pageSettings;
		}

		/// <summary>
		/// Druckvorschau
		/// </summary>
		private void M_File_PrintPreview_Click(object sender, EventArgs e)
		{
			PrintPreview.ShowDialog();
		}

		/// <summary>
		/// Drucken
		/// </summary>
		private void M_File_Print_Click(object sender, EventArgs e)
		{
			// The print dialog starts from the stored printer, and its choice is used for this
			// job.
			Printer.PrinterSettings = printerSettings;
			if (Printer.ShowDialog() == DialogResult.OK)
			{
				Paper.PrinterSettings = Printer.PrinterSettings;
				Paper.Print();
			}
		}

		#endregion

		#region General

		/// <summary>
		/// Kann Result in einen 0-255 Integer umgewandelt werden?
		/// </summary>
		private bool IsValidValue(string text)
		{
			// Accepts 0 to 255 only; "256", "" and "abc" all give false.
			try
			{
				int Value = int.Parse(text);
				return Value >= 0 && Value <= 255;
			}
			catch
			{
				return false;
			}
		}

		#endregion

		#region Form

		/// <summary>
		/// Zu öffnende Datei ermitteln
		/// </summary>
		private void ColorManager_Load(object sender, EventArgs e)
		{
			// Window layout is restored only when MainW is stored; a bad value stops the rest
			// without a message, so a bad MainX leaves the size set but the position and splitter
			// unchanged.
			if (INI["MainW"] != "")
			{
				try
				{
					Size = new Size(int.Parse(INI["MainW"]), int.Parse(INI["MainH"]));
					Location = new Point(int.Parse(INI["MainX"]), int.Parse(INI["MainY"]));
					if (INI["MainMax"] == "1")
					{
						WindowState = FormWindowState.Maximized;
					}
					Content.SplitterDistance = int.Parse(INI["Splitter"]);
				}
				catch { }
			}
			// With "/open" among the arguments, the first argument ending in ".col" in any case is
			// opened.
			if (Program.Args.Contains("/open"))
			{
				foreach (string Arg in Program.Args)
				{
					if (Arg.ToLower().EndsWith(".col"))
					{
						Open(Arg);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Fenstergröße und Ähnliches speichern
		/// </summary>
		private void ColorManager_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The editor is asked to close before the save prompt; Cancel keeps the window open.
			CloseControl();
			if (SaveBefore() == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			INI["MainMax"] = WindowState == FormWindowState.Maximized ? "1" : "0";
			INI["MainX"] = Location.X.ToString();
			INI["MainY"] = Location.Y.ToString();
			INI["MainW"] = Width.ToString();
			INI["MainH"] = Height.ToString();
			INI["Splitter"] = Content.SplitterDistance.ToString();
            // Retries on Yes; No closes the window without saving settings.
            while (!INI.Save())
            {
                if (MessageBox.Show("Die Einstellungen konnte nicht gespeichert werden!\n\nMöchten Sie, dass ColorManager noch einmal versucht die Einstellungen zu speichern?",
                    "Fehler beim Speichern der Einstellungen", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                {
                    return;
                }
            }
		}

		#endregion

		#region Taskowner

		private void CosmeticsTimer_Tick(object sender, EventArgs e)
		{
			// Once a second the timer pauses, flushes memory and restarts.
			CosmeticsTimer.Stop();
			Cosmetics.MemoryManagement.FlushMemory();
			CosmeticsTimer.Start();
		}

		#endregion

		#region Tools

		/// <summary>
		/// Farbset in der Navigationsleiste auswählen
		/// </summary>
		/// <param name="set">Farbset</param>
		private void SelectColorSet(ColorSet set)
		{
			// Clearing first makes AfterSelect fire even if the set is already selected, so its
			// view is rebuilt; a set not in CF gives the key "-1", no node, and leaves nothing
			// selected.
			Tree.SelectedNode = null;
			Tree.SelectedNode = Tree.Nodes["root"].Nodes[CF.ColorSets.IndexOf(set).ToString()];
		}

		#endregion
	}
}
