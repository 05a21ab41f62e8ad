namespace ColorManager
{
	partial class GUI
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI));
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.M_File = new System.Windows.Forms.ToolStripMenuItem();
			this.aktuelleDateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_Recent = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_Save = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_Close = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_PrintOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_Pagesettings = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.programmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit = new System.Windows.Forms.ToolStripMenuItem();
			this.farbdefinitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Addset = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Delset = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.farbeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Addcolor = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Editcolor = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Edit_Delcolor = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_Tray = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_Tray_Run = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_Tray_Autorun = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_Scheme = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.farbimportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_Schema = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_Import = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.sonstigesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_Gadget = new System.Windows.Forms.ToolStripMenuItem();
			this.M_X_USB = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Add = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Help_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Help_Info = new System.Windows.Forms.ToolStripMenuItem();
			this.M_Help_Online = new System.Windows.Forms.ToolStripMenuItem();
			this.ButtonBar = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.bAddSet = new System.Windows.Forms.ToolStripButton();
			this.bDelSet = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.bAddColor = new System.Windows.Forms.ToolStripButton();
			this.bEditColor = new System.Windows.Forms.ToolStripButton();
			this.bDelColor = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.bCopyR = new System.Windows.Forms.ToolStripButton();
			this.bCopyG = new System.Windows.Forms.ToolStripButton();
			this.bCopyB = new System.Windows.Forms.ToolStripButton();
			this.bCopyColor = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.Content = new System.Windows.Forms.SplitContainer();
			this.Tree = new System.Windows.Forms.TreeView();
			this.TreeImages = new System.Windows.Forms.ImageList(this.components);
			this.Status = new System.Windows.Forms.StatusStrip();
			this.lStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.pStatus = new System.Windows.Forms.ToolStripProgressBar();
			this.SavedTimer = new System.Windows.Forms.Timer(this.components);
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.CD = new System.Windows.Forms.ColorDialog();
			this.CosmeticsTimer = new System.Windows.Forms.Timer(this.components);
			this.fbd = new System.Windows.Forms.FolderBrowserDialog();
			this.Paper = new System.Drawing.Printing.PrintDocument();
			this.Printer = new System.Windows.Forms.PrintDialog();
			this.PageSetup = new System.Windows.Forms.PageSetupDialog();
			this.M_X_CMImport = new System.Windows.Forms.ToolStripMenuItem();
			this.MainMenu.SuspendLayout();
			this.ButtonBar.SuspendLayout();
			this.Content.Panel1.SuspendLayout();
			this.Content.SuspendLayout();
			this.Status.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.M_File,
			this.M_Edit,
			this.M_X,
			this.M_Add,
			this.M_Help});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Size = new System.Drawing.Size(592, 24);
			this.MainMenu.TabIndex = 0;
			// 
			// M_File
			// 
			this.M_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aktuelleDateiToolStripMenuItem,
			this.M_File_Open,
			this.M_File_Recent,
			this.M_File_Save,
			this.M_File_SaveAs,
			this.M_File_Close,
			this.toolStripMenuItem4,
			this.druckenToolStripMenuItem,
			this.M_File_PrintOptions,
			this.M_File_Pagesettings,
			this.M_File_PrintPreview,
			this.M_File_Print,
			this.toolStripMenuItem1,
			this.programmToolStripMenuItem,
			this.M_File_Exit});
			this.M_File.Name = "M_File";
			this.M_File.Size = new System.Drawing.Size(46, 20);
			this.M_File.Text = "&Datei";
			// 
			// aktuelleDateiToolStripMenuItem
			// 
			this.aktuelleDateiToolStripMenuItem.Enabled = false;
			this.aktuelleDateiToolStripMenuItem.Name = "aktuelleDateiToolStripMenuItem";
			this.aktuelleDateiToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.aktuelleDateiToolStripMenuItem.Text = "Aktuelle Datei";
			// 
			// M_File_Open
			// 
			this.M_File_Open.Image = global::ColorManager.Properties.Resources.folder;
			this.M_File_Open.Name = "M_File_Open";
			this.M_File_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.M_File_Open.Size = new System.Drawing.Size(203, 22);
			this.M_File_Open.Text = "&Öffnen";
			this.M_File_Open.Click += new System.EventHandler(this.M_File_Open_Click);
			// 
			// M_File_Recent
			// 
			this.M_File_Recent.Enabled = false;
			this.M_File_Recent.Name = "M_File_Recent";
			this.M_File_Recent.Size = new System.Drawing.Size(203, 22);
			this.M_File_Recent.Text = "Zuletzt geöffnet";
			// 
			// M_File_Save
			// 
			this.M_File_Save.Image = global::ColorManager.Properties.Resources.disk_blue;
			this.M_File_Save.Name = "M_File_Save";
			this.M_File_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.M_File_Save.Size = new System.Drawing.Size(203, 22);
			this.M_File_Save.Text = "&Speichern";
			this.M_File_Save.Click += new System.EventHandler(this.M_File_Save_Click);
			// 
			// M_File_SaveAs
			// 
			this.M_File_SaveAs.Name = "M_File_SaveAs";
			this.M_File_SaveAs.Size = new System.Drawing.Size(203, 22);
			this.M_File_SaveAs.Text = "Speichern &als...";
			this.M_File_SaveAs.Click += new System.EventHandler(this.M_File_SaveAs_Click);
			// 
			// M_File_Close
			// 
			this.M_File_Close.Name = "M_File_Close";
			this.M_File_Close.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.M_File_Close.Size = new System.Drawing.Size(203, 22);
			this.M_File_Close.Text = "Schließen (&Neu)";
			this.M_File_Close.Click += new System.EventHandler(this.M_File_Close_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(200, 6);
			// 
			// druckenToolStripMenuItem
			// 
			this.druckenToolStripMenuItem.Enabled = false;
			this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
			this.druckenToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.druckenToolStripMenuItem.Text = "Drucken";
			// 
			// M_File_PrintOptions
			// 
			this.M_File_PrintOptions.Image = global::ColorManager.Properties.Resources.printer_preferences;
			this.M_File_PrintOptions.Name = "M_File_PrintOptions";
			this.M_File_PrintOptions.Size = new System.Drawing.Size(203, 22);
			this.M_File_PrintOptions.Text = "Druckop&tionen";
			this.M_File_PrintOptions.Click += new System.EventHandler(this.M_File_PrintOptions_Click);
			// 
			// M_File_Pagesettings
			// 
			this.M_File_Pagesettings.Name = "M_File_Pagesettings";
			this.M_File_Pagesettings.Size = new System.Drawing.Size(203, 22);
			this.M_File_Pagesettings.Text = "Seiteneinstellungen";
			this.M_File_Pagesettings.Click += new System.EventHandler(this.M_File_Pagesettings_Click);
			// 
			// M_File_PrintPreview
			// 
			this.M_File_PrintPreview.Image = global::ColorManager.Properties.Resources.printer_view;
			this.M_File_PrintPreview.Name = "M_File_PrintPreview";
			this.M_File_PrintPreview.Size = new System.Drawing.Size(203, 22);
			this.M_File_PrintPreview.Text = "Druck&vorschau";
			this.M_File_PrintPreview.Click += new System.EventHandler(this.M_File_PrintPreview_Click);
			// 
			// M_File_Print
			// 
			this.M_File_Print.Image = global::ColorManager.Properties.Resources.printer;
			this.M_File_Print.Name = "M_File_Print";
			this.M_File_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.M_File_Print.Size = new System.Drawing.Size(203, 22);
			this.M_File_Print.Text = "&Drucken";
			this.M_File_Print.Click += new System.EventHandler(this.M_File_Print_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(200, 6);
			// 
			// programmToolStripMenuItem
			// 
			this.programmToolStripMenuItem.Enabled = false;
			this.programmToolStripMenuItem.Name = "programmToolStripMenuItem";
			this.programmToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.programmToolStripMenuItem.Text = "Programm";
			// 
			// M_File_Exit
			// 
			this.M_File_Exit.Image = global::ColorManager.Properties.Resources.delete2;
			this.M_File_Exit.Name = "M_File_Exit";
			this.M_File_Exit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.M_File_Exit.Size = new System.Drawing.Size(203, 22);
			this.M_File_Exit.Text = "B&eenden";
			this.M_File_Exit.Click += new System.EventHandler(this.M_File_Exit_Click);
			// 
			// M_Edit
			// 
			this.M_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.farbdefinitionToolStripMenuItem,
			this.M_Edit_Copy,
			this.M_Edit_Cut,
			this.M_Edit_Paste,
			this.toolStripMenuItem5,
			this.setToolStripMenuItem,
			this.M_Edit_Addset,
			this.M_Edit_Delset,
			this.toolStripMenuItem6,
			this.farbeToolStripMenuItem,
			this.M_Edit_Addcolor,
			this.M_Edit_Editcolor,
			this.M_Edit_Delcolor});
			this.M_Edit.Name = "M_Edit";
			this.M_Edit.Size = new System.Drawing.Size(75, 20);
			this.M_Edit.Text = "B&earbeiten";
			this.M_Edit.DropDownOpening += new System.EventHandler(this.M_Edit_DropDownOpening);
			// 
			// farbdefinitionToolStripMenuItem
			// 
			this.farbdefinitionToolStripMenuItem.Enabled = false;
			this.farbdefinitionToolStripMenuItem.Name = "farbdefinitionToolStripMenuItem";
			this.farbdefinitionToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.farbdefinitionToolStripMenuItem.Text = "Farbdefinition";
			// 
			// M_Edit_Copy
			// 
			this.M_Edit_Copy.Image = global::ColorManager.Properties.Resources.copy;
			this.M_Edit_Copy.Name = "M_Edit_Copy";
			this.M_Edit_Copy.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Copy.Text = "Kopieren";
			this.M_Edit_Copy.Click += new System.EventHandler(this.M_Edit_Copy_Click);
			// 
			// M_Edit_Cut
			// 
			this.M_Edit_Cut.Image = global::ColorManager.Properties.Resources.cut;
			this.M_Edit_Cut.Name = "M_Edit_Cut";
			this.M_Edit_Cut.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Cut.Text = "Ausschneiden";
			this.M_Edit_Cut.Click += new System.EventHandler(this.M_Edit_Cut_Click);
			// 
			// M_Edit_Paste
			// 
			this.M_Edit_Paste.Image = global::ColorManager.Properties.Resources.paste;
			this.M_Edit_Paste.Name = "M_Edit_Paste";
			this.M_Edit_Paste.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Paste.Text = "Einfügen";
			this.M_Edit_Paste.Click += new System.EventHandler(this.M_Edit_Paste_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(159, 6);
			// 
			// setToolStripMenuItem
			// 
			this.setToolStripMenuItem.Enabled = false;
			this.setToolStripMenuItem.Name = "setToolStripMenuItem";
			this.setToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.setToolStripMenuItem.Text = "Set";
			// 
			// M_Edit_Addset
			// 
			this.M_Edit_Addset.Image = global::ColorManager.Properties.Resources.document_add;
			this.M_Edit_Addset.Name = "M_Edit_Addset";
			this.M_Edit_Addset.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Addset.Text = "Neues Set";
			this.M_Edit_Addset.Click += new System.EventHandler(this.bAddSet_Click);
			// 
			// M_Edit_Delset
			// 
			this.M_Edit_Delset.Image = global::ColorManager.Properties.Resources.document_delete;
			this.M_Edit_Delset.Name = "M_Edit_Delset";
			this.M_Edit_Delset.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Delset.Text = "Set löschen";
			this.M_Edit_Delset.Click += new System.EventHandler(this.bDelSet_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(159, 6);
			// 
			// farbeToolStripMenuItem
			// 
			this.farbeToolStripMenuItem.Enabled = false;
			this.farbeToolStripMenuItem.Name = "farbeToolStripMenuItem";
			this.farbeToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.farbeToolStripMenuItem.Text = "Farbe";
			// 
			// M_Edit_Addcolor
			// 
			this.M_Edit_Addcolor.Image = global::ColorManager.Properties.Resources.add;
			this.M_Edit_Addcolor.Name = "M_Edit_Addcolor";
			this.M_Edit_Addcolor.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Addcolor.Text = "Neue Farbe";
			this.M_Edit_Addcolor.Click += new System.EventHandler(this.bAddColor_Click);
			// 
			// M_Edit_Editcolor
			// 
			this.M_Edit_Editcolor.Image = global::ColorManager.Properties.Resources.edit;
			this.M_Edit_Editcolor.Name = "M_Edit_Editcolor";
			this.M_Edit_Editcolor.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Editcolor.Text = "Farbe bearbeiten";
			this.M_Edit_Editcolor.Click += new System.EventHandler(this.bEditColor_Click);
			// 
			// M_Edit_Delcolor
			// 
			this.M_Edit_Delcolor.Image = global::ColorManager.Properties.Resources.delete;
			this.M_Edit_Delcolor.Name = "M_Edit_Delcolor";
			this.M_Edit_Delcolor.Size = new System.Drawing.Size(162, 22);
			this.M_Edit_Delcolor.Text = "Farbe(n) löschen";
			this.M_Edit_Delcolor.Click += new System.EventHandler(this.bDelColor_Click);
			// 
			// M_X
			// 
			this.M_X.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolsToolStripMenuItem,
			this.M_X_Tray,
			this.M_X_Scheme,
			this.toolStripMenuItem2,
			this.farbimportToolStripMenuItem,
			this.M_X_Schema,
			this.M_X_Import,
			this.M_X_CMImport,
			this.toolStripMenuItem3,
			this.sonstigesToolStripMenuItem,
			this.M_X_Gadget,
			this.M_X_USB});
			this.M_X.Name = "M_X";
			this.M_X.Size = new System.Drawing.Size(49, 20);
			this.M_X.Text = "&Extras";
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.Enabled = false;
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// M_X_Tray
			// 
			this.M_X_Tray.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.M_X_Tray_Run,
			this.M_X_Tray_Autorun});
			this.M_X_Tray.Image = global::ColorManager.Properties.Resources.colors;
			this.M_X_Tray.Name = "M_X_Tray";
			this.M_X_Tray.Size = new System.Drawing.Size(301, 22);
			this.M_X_Tray.Text = "Systray Tool";
			// 
			// M_X_Tray_Run
			// 
			this.M_X_Tray_Run.Name = "M_X_Tray_Run";
			this.M_X_Tray_Run.Size = new System.Drawing.Size(123, 22);
			this.M_X_Tray_Run.Text = "Starten";
			this.M_X_Tray_Run.Click += new System.EventHandler(this.M_X_Tray_Run_Click);
			// 
			// M_X_Tray_Autorun
			// 
			this.M_X_Tray_Autorun.Name = "M_X_Tray_Autorun";
			this.M_X_Tray_Autorun.Size = new System.Drawing.Size(123, 22);
			this.M_X_Tray_Autorun.Text = "Autostart";
			this.M_X_Tray_Autorun.Click += new System.EventHandler(this.M_X_Tray_Autorun_Click);
			// 
			// M_X_Scheme
			// 
			this.M_X_Scheme.Image = global::ColorManager.Properties.Resources.window_colors;
			this.M_X_Scheme.Name = "M_X_Scheme";
			this.M_X_Scheme.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.M_X_Scheme.Size = new System.Drawing.Size(301, 22);
			this.M_X_Scheme.Text = "Schema Generator starten";
			this.M_X_Scheme.Click += new System.EventHandler(this.M_X_Scheme_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(298, 6);
			// 
			// farbimportToolStripMenuItem
			// 
			this.farbimportToolStripMenuItem.Enabled = false;
			this.farbimportToolStripMenuItem.Name = "farbimportToolStripMenuItem";
			this.farbimportToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
			this.farbimportToolStripMenuItem.Text = "Farbimport";
			// 
			// M_X_Schema
			// 
			this.M_X_Schema.Name = "M_X_Schema";
			this.M_X_Schema.Size = new System.Drawing.Size(301, 22);
			this.M_X_Schema.Text = "Farbschema importieren";
			this.M_X_Schema.Click += new System.EventHandler(this.M_X_Schema_Click);
			// 
			// M_X_Import
			// 
			this.M_X_Import.Image = global::ColorManager.Properties.Resources.import1;
			this.M_X_Import.Name = "M_X_Import";
			this.M_X_Import.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.M_X_Import.Size = new System.Drawing.Size(301, 22);
			this.M_X_Import.Text = "Zwischenablage Import (RGB)";
			this.M_X_Import.Click += new System.EventHandler(this.M_X_Import_Click);
			// 
			// M_X_CMImport
			// 
			this.M_X_CMImport.Name = "M_X_CMImport";
			this.M_X_CMImport.Size = new System.Drawing.Size(301, 22);
			this.M_X_CMImport.Text = "ColorManager Farbsets importieren";
			this.M_X_CMImport.Click += new System.EventHandler(this.M_X_CMImport_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(298, 6);
			// 
			// sonstigesToolStripMenuItem
			// 
			this.sonstigesToolStripMenuItem.Enabled = false;
			this.sonstigesToolStripMenuItem.Name = "sonstigesToolStripMenuItem";
			this.sonstigesToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
			this.sonstigesToolStripMenuItem.Text = "Sonstiges";
			// 
			// M_X_Gadget
			// 
			this.M_X_Gadget.Name = "M_X_Gadget";
			this.M_X_Gadget.Size = new System.Drawing.Size(301, 22);
			this.M_X_Gadget.Text = "ColorPicker Gadget (Vista 32Bit) installieren";
			this.M_X_Gadget.Click += new System.EventHandler(this.M_X_Gadget_Click);
			// 
			// M_X_USB
			// 
			this.M_X_USB.Image = global::ColorManager.Properties.Resources.cpu;
			this.M_X_USB.Name = "M_X_USB";
			this.M_X_USB.Size = new System.Drawing.Size(301, 22);
			this.M_X_USB.Text = "Auf USB Stick installieren";
			this.M_X_USB.Click += new System.EventHandler(this.M_X_USB_Click);
			// 
			// M_Add
			// 
			this.M_Add.Enabled = false;
			this.M_Add.Name = "M_Add";
			this.M_Add.Size = new System.Drawing.Size(60, 20);
			this.M_Add.Text = "Addons";
			// 
			// M_Help
			// 
			this.M_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.M_Help_Help,
			this.M_Help_Info,
			this.M_Help_Online});
			this.M_Help.Name = "M_Help";
			this.M_Help.Size = new System.Drawing.Size(24, 20);
			this.M_Help.Text = "&?";
			// 
			// M_Help_Help
			// 
			this.M_Help_Help.Image = global::ColorManager.Properties.Resources.help;
			this.M_Help_Help.Name = "M_Help_Help";
			this.M_Help_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.M_Help_Help.Size = new System.Drawing.Size(160, 22);
			this.M_Help_Help.Text = "&Hilfe";
			this.M_Help_Help.Click += new System.EventHandler(this.M_Help_Help_Click);
			// 
			// M_Help_Info
			// 
			this.M_Help_Info.Image = global::ColorManager.Properties.Resources.about;
			this.M_Help_Info.Name = "M_Help_Info";
			this.M_Help_Info.Size = new System.Drawing.Size(160, 22);
			this.M_Help_Info.Text = "&Info";
			this.M_Help_Info.Click += new System.EventHandler(this.M_Help_Info_Click);
			// 
			// M_Help_Online
			// 
			this.M_Help_Online.Image = global::ColorManager.Properties.Resources.earth1;
			this.M_Help_Online.Name = "M_Help_Online";
			this.M_Help_Online.Size = new System.Drawing.Size(160, 22);
			this.M_Help_Online.Text = "colortools.example online";
			this.M_Help_Online.Click += new System.EventHandler(this.M_Help_Online_Click);
			// 
			// ButtonBar
			// 
			this.ButtonBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel1,
			this.bAddSet,
			this.bDelSet,
			this.toolStripSeparator1,
			this.toolStripLabel2,
			this.bAddColor,
			this.bEditColor,
			this.bDelColor,
			this.toolStripSeparator2,
			this.toolStripLabel3,
			this.bCopyR,
			this.bCopyG,
			this.bCopyB,
			this.bCopyColor,
			this.toolStripSeparator3,
			this.toolStripLabel4});
			this.ButtonBar.Location = new System.Drawing.Point(0, 24);
			this.ButtonBar.Name = "ButtonBar";
			this.ButtonBar.Size = new System.Drawing.Size(592, 25);
			this.ButtonBar.TabIndex = 1;
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Enabled = false;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(23, 22);
			this.toolStripLabel1.Text = "Set";
			// 
			// bAddSet
			// 
			this.bAddSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bAddSet.Image = global::ColorManager.Properties.Resources.document_add;
			this.bAddSet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bAddSet.Name = "bAddSet";
			this.bAddSet.Size = new System.Drawing.Size(23, 22);
			this.bAddSet.ToolTipText = "Neu";
			this.bAddSet.Click += new System.EventHandler(this.bAddSet_Click);
			// 
			// bDelSet
			// 
			this.bDelSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bDelSet.Enabled = false;
			this.bDelSet.Image = global::ColorManager.Properties.Resources.document_delete;
			this.bDelSet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDelSet.Name = "bDelSet";
			this.bDelSet.Size = new System.Drawing.Size(23, 22);
			this.bDelSet.ToolTipText = "Löschen";
			this.bDelSet.Click += new System.EventHandler(this.bDelSet_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Enabled = false;
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(36, 22);
			this.toolStripLabel2.Text = "Farbe";
			// 
			// bAddColor
			// 
			this.bAddColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bAddColor.Enabled = false;
			this.bAddColor.Image = global::ColorManager.Properties.Resources.add;
			this.bAddColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bAddColor.Name = "bAddColor";
			this.bAddColor.Size = new System.Drawing.Size(23, 22);
			this.bAddColor.ToolTipText = "Neu";
			this.bAddColor.Click += new System.EventHandler(this.bAddColor_Click);
			// 
			// bEditColor
			// 
			this.bEditColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bEditColor.Enabled = false;
			this.bEditColor.Image = global::ColorManager.Properties.Resources.edit;
			this.bEditColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bEditColor.Name = "bEditColor";
			this.bEditColor.Size = new System.Drawing.Size(23, 22);
			this.bEditColor.ToolTipText = "Bearbeiten";
			this.bEditColor.Click += new System.EventHandler(this.bEditColor_Click);
			// 
			// bDelColor
			// 
			this.bDelColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bDelColor.Enabled = false;
			this.bDelColor.Image = global::ColorManager.Properties.Resources.delete;
			this.bDelColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bDelColor.Name = "bDelColor";
			this.bDelColor.Size = new System.Drawing.Size(23, 22);
			this.bDelColor.ToolTipText = "Löschen";
			this.bDelColor.Click += new System.EventHandler(this.bDelColor_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Enabled = false;
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(54, 22);
			this.toolStripLabel3.Text = "Kopieren";
			// 
			// bCopyR
			// 
			this.bCopyR.Enabled = false;
			this.bCopyR.Image = global::ColorManager.Properties.Resources.r;
			this.bCopyR.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bCopyR.Name = "bCopyR";
			this.bCopyR.Size = new System.Drawing.Size(23, 22);
			this.bCopyR.ToolTipText = "Rot-Wert kopieren";
			this.bCopyR.Click += new System.EventHandler(this.bCopyR_Click);
			// 
			// bCopyG
			// 
			this.bCopyG.Enabled = false;
			this.bCopyG.Image = global::ColorManager.Properties.Resources.g;
			this.bCopyG.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bCopyG.Name = "bCopyG";
			this.bCopyG.Size = new System.Drawing.Size(23, 22);
			this.bCopyG.ToolTipText = "Grün-Wert kopieren";
			this.bCopyG.Click += new System.EventHandler(this.bCopyG_Click);
			// 
			// bCopyB
			// 
			this.bCopyB.Enabled = false;
			this.bCopyB.Image = global::ColorManager.Properties.Resources.b;
			this.bCopyB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bCopyB.Name = "bCopyB";
			this.bCopyB.Size = new System.Drawing.Size(23, 22);
			this.bCopyB.ToolTipText = "Blau-Wert kopieren";
			this.bCopyB.Click += new System.EventHandler(this.bCopyB_Click);
			// 
			// bCopyColor
			// 
			this.bCopyColor.Enabled = false;
			this.bCopyColor.Image = global::ColorManager.Properties.Resources.copy;
			this.bCopyColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bCopyColor.Name = "bCopyColor";
			this.bCopyColor.Size = new System.Drawing.Size(32, 22);
			this.bCopyColor.ToolTipText = "Farbwerte formatiert kopieren";
			this.bCopyColor.ButtonClick += new System.EventHandler(this.bCopyColor_ButtonClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Enabled = false;
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(36, 22);
			this.toolStripLabel4.Text = "Tools";
			// 
			// Content
			// 
			this.Content.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Content.Location = new System.Drawing.Point(0, 49);
			this.Content.Name = "Content";
			// 
			// Content.Panel1
			// 
			this.Content.Panel1.Controls.Add(this.Tree);
			this.Content.Panel1.Controls.Add(this.Status);
			// 
			// Content.Panel2
			// 
			this.Content.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.Content.Panel2.BackgroundImage = global::ColorManager.Properties.Resources.Hintergrund;
			this.Content.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Content.Size = new System.Drawing.Size(592, 322);
			this.Content.SplitterDistance = 196;
			this.Content.TabIndex = 2;
			// 
			// Tree
			// 
			this.Tree.AllowDrop = true;
			this.Tree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tree.FullRowSelect = true;
			this.Tree.HideSelection = false;
			this.Tree.ImageIndex = 0;
			this.Tree.ImageList = this.TreeImages;
			this.Tree.Location = new System.Drawing.Point(0, 0);
			this.Tree.Name = "Tree";
			this.Tree.SelectedImageIndex = 0;
			this.Tree.ShowNodeToolTips = true;
			this.Tree.ShowRootLines = false;
			this.Tree.Size = new System.Drawing.Size(196, 322);
			this.Tree.TabIndex = 0;
			this.Tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tree_DragDrop);
			this.Tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Tree_AfterSelect);
			this.Tree.DragEnter += new System.Windows.Forms.DragEventHandler(this.Tree_DragEnter);
			// 
			// TreeImages
			// 
			this.TreeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeImages.ImageStream")));
			this.TreeImages.TransparentColor = System.Drawing.Color.Transparent;
			this.TreeImages.Images.SetKeyName(0, "colors.png");
			this.TreeImages.Images.SetKeyName(1, "folder.png");
			this.TreeImages.Images.SetKeyName(2, "disk_blue.png");
			// 
			// Status
			// 
			this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lStatus,
			this.pStatus});
			this.Status.Location = new System.Drawing.Point(0, 293);
			this.Status.Name = "Status";
			this.Status.ShowItemToolTips = true;
			this.Status.Size = new System.Drawing.Size(194, 22);
			this.Status.SizingGrip = false;
			this.Status.TabIndex = 1;
			this.Status.Visible = false;
			// 
			// lStatus
			// 
			this.lStatus.Name = "lStatus";
			this.lStatus.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.lStatus.Size = new System.Drawing.Size(0, 17);
			// 
			// pStatus
			// 
			this.pStatus.Name = "pStatus";
			this.pStatus.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.pStatus.Size = new System.Drawing.Size(100, 16);
			this.pStatus.ToolTipText = "Fortschritt";
			// 
			// SavedTimer
			// 
			this.SavedTimer.Enabled = true;
			this.SavedTimer.Interval = 500;
			this.SavedTimer.Tick += new System.EventHandler(this.SavedTimer_Tick);
			// 
			// ofd
			// 
			this.ofd.DefaultExt = "col";
			this.ofd.Filter = "ColorManager Dateien (*.col)|*.col";
			this.ofd.RestoreDirectory = true;
			this.ofd.Title = "Datei öffnen";
			// 
			// sfd
			// 
			this.sfd.DefaultExt = "col";
			this.sfd.Filter = "ColorManager Dateien (*.col)|*.col";
			this.sfd.RestoreDirectory = true;
			this.sfd.Title = "Datei speichern unter...";
			// 
			// CD
			// 
			this.CD.AnyColor = true;
			this.CD.FullOpen = true;
			// 
			// CosmeticsTimer
			// 
			this.CosmeticsTimer.Enabled = true;
			this.CosmeticsTimer.Interval = 1000;
			this.CosmeticsTimer.Tick += new System.EventHandler(this.CosmeticsTimer_Tick);
			// 
			// fbd
			// 
			this.fbd.Description = "Zielverzeichnis wählen";
			// 
			// Paper
			// 
			this.Paper.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Paper_PrintPage);
			this.Paper.QueryPageSettings += new System.Drawing.Printing.QueryPageSettingsEventHandler(this.Paper_QueryPageSettings);
			this.Paper.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.Paper_BeginPrint);
			// 
			// Printer
			// 
			this.Printer.Document = this.Paper;
			this.Printer.UseEXDialog = true;
			// 
			// PageSetup
			// 
			this.PageSetup.Document = this.Paper;
			this.PageSetup.EnableMetric = true;
			// 
			// GUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 371);
			this.Controls.Add(this.Content);
			this.Controls.Add(this.ButtonBar);
			this.Controls.Add(this.MainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.MainMenu;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "GUI";
			this.Text = "ColorManager 4";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColorManager_FormClosing);
			this.Load += new System.EventHandler(this.ColorManager_Load);
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.ButtonBar.ResumeLayout(false);
			this.ButtonBar.PerformLayout();
			this.Content.Panel1.ResumeLayout(false);
			this.Content.Panel1.PerformLayout();
			this.Content.ResumeLayout(false);
			this.Status.ResumeLayout(false);
			this.Status.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStrip ButtonBar;
		private System.Windows.Forms.SplitContainer Content;
		private System.Windows.Forms.TreeView Tree;
		private System.Windows.Forms.ToolStripMenuItem M_File;
		private System.Windows.Forms.ToolStripMenuItem M_File_Open;
		private System.Windows.Forms.ToolStripMenuItem M_File_Save;
		private System.Windows.Forms.ToolStripMenuItem M_File_SaveAs;
		private System.Windows.Forms.ToolStripMenuItem M_File_Close;
		private System.Windows.Forms.ToolStripMenuItem M_File_Exit;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem M_Help;
		private System.Windows.Forms.ToolStripMenuItem M_Help_Help;
		private System.Windows.Forms.ToolStripMenuItem M_Help_Info;
		private System.Windows.Forms.ImageList TreeImages;
		private System.Windows.Forms.Timer SavedTimer;
		private System.Windows.Forms.OpenFileDialog ofd;
		private System.Windows.Forms.SaveFileDialog sfd;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripButton bAddSet;
		private System.Windows.Forms.ToolStripButton bDelSet;
		private System.Windows.Forms.ToolStripButton bAddColor;
		private System.Windows.Forms.ToolStripButton bEditColor;
		private System.Windows.Forms.ToolStripButton bDelColor;
		private System.Windows.Forms.ToolStripMenuItem M_File_Recent;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton bCopyR;
		private System.Windows.Forms.ToolStripButton bCopyG;
		private System.Windows.Forms.ToolStripButton bCopyB;
		private System.Windows.Forms.ToolStripSplitButton bCopyColor;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel4;
		private System.Windows.Forms.ColorDialog CD;
		private System.Windows.Forms.Timer CosmeticsTimer;
		private System.Windows.Forms.ToolStripMenuItem M_X;
		private System.Windows.Forms.ToolStripMenuItem M_X_Tray;
		private System.Windows.Forms.ToolStripMenuItem M_X_Import;
		private System.Windows.Forms.ToolStripMenuItem M_X_Scheme;
		private System.Windows.Forms.ToolStripMenuItem M_X_Tray_Run;
		private System.Windows.Forms.ToolStripMenuItem M_X_Tray_Autorun;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem M_X_Gadget;
		private System.Windows.Forms.ToolStripMenuItem M_Help_Online;
		private System.Windows.Forms.ToolStripMenuItem M_X_USB;
		private System.Windows.Forms.FolderBrowserDialog fbd;
		private System.Windows.Forms.ToolStripMenuItem M_X_Schema;
		private System.Windows.Forms.ToolStripMenuItem M_Edit;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Copy;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Cut;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Paste;
		private System.Windows.Forms.StatusStrip Status;
		private System.Windows.Forms.ToolStripStatusLabel lStatus;
		private System.Windows.Forms.ToolStripProgressBar pStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem setToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Addset;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Delset;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem farbeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Addcolor;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Editcolor;
		private System.Windows.Forms.ToolStripMenuItem M_Edit_Delcolor;
		private System.Windows.Forms.ToolStripMenuItem farbdefinitionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem farbimportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sonstigesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem M_Add;
		private System.Drawing.Printing.PrintDocument Paper;
		private System.Windows.Forms.PrintDialog Printer;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem M_File_PrintOptions;
		private System.Windows.Forms.ToolStripMenuItem M_File_PrintPreview;
		private System.Windows.Forms.ToolStripMenuItem M_File_Print;
		private System.Windows.Forms.ToolStripMenuItem aktuelleDateiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem programmToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem M_File_Pagesettings;
		private System.Windows.Forms.PageSetupDialog PageSetup;
		private System.Windows.Forms.ToolStripMenuItem M_X_CMImport;
	}
}
