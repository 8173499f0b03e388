namespace n_squared
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel tsslCurrentDatabase;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbDeleteNote;
        private System.Windows.Forms.ToolStripButton tsbCloseTab;
        private System.Windows.Forms.ToolStripButton addTab;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbPrintCurrentNote;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiFindNote;
        private System.Windows.Forms.ToolStripMenuItem tsmiFindText;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripDropDownButton userSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.TabControl tcNotesPane;
        private System.Windows.Forms.ToolStripButton tsbSaveAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutNSquaredToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitNoteSakeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem openNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem favoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNoteToFavoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator favoritesMenuSeperator1;
        private System.Windows.Forms.ToolStripMenuItem wordWrapToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsbNewNote;
        private System.Windows.Forms.ToolStripMenuItem newNoteInNewTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem saveNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inNewTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem saveAllToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem encryptToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripDropDownButton tsbEncryptNote;
        private System.Windows.Forms.ToolStripMenuItem encryptNoteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem decryptNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem encryptNoteToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem decryptNoteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem viewAsDataGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tssbOpenNote;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.MenuItem cutMenuItem;
        private System.Windows.Forms.MenuItem copyMenuItem;
        private System.Windows.Forms.MenuItem pasteMenuItem;
        private System.Windows.Forms.ContextMenu editorContextMenu;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem decryptDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem noteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem quickNewNoteInNewTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsbSaveNote;
        private System.Windows.Forms.ToolStripMenuItem saveNoteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem saveNoteToFileSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator languagesSeperator;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findInFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findNextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tsbBulletPoints;
        private System.Windows.Forms.ContextMenuStrip favoritesDeleteMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inNewTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.databaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.quickNewNoteInNewTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.openNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.databaseToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.saveNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitNoteSakeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findInFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languagesSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNoteToFavoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesMenuSeperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptNoteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.decryptNoteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decryptDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.viewAsDataGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutNSquaredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslCurrentDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewNote = new System.Windows.Forms.ToolStripDropDownButton();
            this.newNoteInNewTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tssbOpenNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveNote = new System.Windows.Forms.ToolStripDropDownButton();
            this.saveNoteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.saveNoteToFileSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSaveAll = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.userSearch = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiFindText = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFindNote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintCurrentNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addTab = new System.Windows.Forms.ToolStripButton();
            this.tsbCloseTab = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEncryptNote = new System.Windows.Forms.ToolStripDropDownButton();
            this.encryptNoteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.decryptNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBulletPoints = new System.Windows.Forms.ToolStripButton();
            this.tcNotesPane = new System.Windows.Forms.TabControl();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.favoritesDeleteMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.favoritesDeleteMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.languagesToolStripMenuItem,
            this.favoritesToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(771, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newNoteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.openNoteToolStripMenuItem,
            this.toolStripMenuItem9,
            this.saveNoteToolStripMenuItem,
            this.saveAllToolStripMenuItem,
            this.toolStripMenuItem2,
            this.closeNoteToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.toolStripMenuItem11,
            this.printToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitNoteSakeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newNoteToolStripMenuItem
            // 
            this.newNoteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inNewTabToolStripMenuItem,
            this.toolStripSeparator7,
            this.databaseToolStripMenuItem1,
            this.quickNewNoteInNewTabToolStripMenuItem});
            this.newNoteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newNoteToolStripMenuItem.Image")));
            this.newNoteToolStripMenuItem.Name = "newNoteToolStripMenuItem";
            this.newNoteToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.newNoteToolStripMenuItem.Text = "New";
            // 
            // inNewTabToolStripMenuItem
            // 
            this.inNewTabToolStripMenuItem.Name = "inNewTabToolStripMenuItem";
            this.inNewTabToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.inNewTabToolStripMenuItem.Text = "In New Tab";
            this.inNewTabToolStripMenuItem.Click += new System.EventHandler(this.inNewTabToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(254, 6);
            // 
            // databaseToolStripMenuItem1
            // 
            this.databaseToolStripMenuItem1.Name = "databaseToolStripMenuItem1";
            this.databaseToolStripMenuItem1.Size = new System.Drawing.Size(257, 22);
            this.databaseToolStripMenuItem1.Text = "Database";
            this.databaseToolStripMenuItem1.Click += new System.EventHandler(this.databaseToolStripMenuItem1_Click);
            // 
            // quickNewNoteInNewTabToolStripMenuItem
            // 
            this.quickNewNoteInNewTabToolStripMenuItem.Name = "quickNewNoteInNewTabToolStripMenuItem";
            this.quickNewNoteInNewTabToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.quickNewNoteInNewTabToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.quickNewNoteInNewTabToolStripMenuItem.Text = "Quick New Note In New Tab";
            this.quickNewNoteInNewTabToolStripMenuItem.Visible = false;
            this.quickNewNoteInNewTabToolStripMenuItem.Click += new System.EventHandler(this.quickNewNoteInNewTabToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(198, 6);
            // 
            // openNoteToolStripMenuItem
            // 
            this.openNoteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noteToolStripMenuItem1,
            this.toolStripSeparator8,
            this.databaseToolStripMenuItem2});
            this.openNoteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openNoteToolStripMenuItem.Image")));
            this.openNoteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openNoteToolStripMenuItem.Name = "openNoteToolStripMenuItem";
            this.openNoteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openNoteToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.openNoteToolStripMenuItem.Text = "Open";
            // 
            // noteToolStripMenuItem1
            // 
            this.noteToolStripMenuItem1.Name = "noteToolStripMenuItem1";
            this.noteToolStripMenuItem1.Size = new System.Drawing.Size(131, 22);
            this.noteToolStripMenuItem1.Text = "Note";
            this.noteToolStripMenuItem1.Click += new System.EventHandler(this.tssbOpenNote_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(128, 6);
            // 
            // databaseToolStripMenuItem2
            // 
            this.databaseToolStripMenuItem2.Name = "databaseToolStripMenuItem2";
            this.databaseToolStripMenuItem2.Size = new System.Drawing.Size(131, 22);
            this.databaseToolStripMenuItem2.Text = "Database";
            this.databaseToolStripMenuItem2.Click += new System.EventHandler(this.databaseToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(198, 6);
            // 
            // saveNoteToolStripMenuItem
            // 
            this.saveNoteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveNoteToolStripMenuItem.Image")));
            this.saveNoteToolStripMenuItem.Name = "saveNoteToolStripMenuItem";
            this.saveNoteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveNoteToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.saveNoteToolStripMenuItem.Text = "Save Note";
            this.saveNoteToolStripMenuItem.Click += new System.EventHandler(this.saveNoteToolStripMenuItem_Click);
            // 
            // saveAllToolStripMenuItem
            // 
            this.saveAllToolStripMenuItem.Enabled = false;
            this.saveAllToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAllToolStripMenuItem.Image")));
            this.saveAllToolStripMenuItem.Name = "saveAllToolStripMenuItem";
            this.saveAllToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.saveAllToolStripMenuItem.Text = "Save All";
            this.saveAllToolStripMenuItem.Click += new System.EventHandler(this.tsbSaveAll_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 6);
            // 
            // closeNoteToolStripMenuItem
            // 
            this.closeNoteToolStripMenuItem.Enabled = false;
            this.closeNoteToolStripMenuItem.Name = "closeNoteToolStripMenuItem";
            this.closeNoteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.closeNoteToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.closeNoteToolStripMenuItem.Text = "Close Note/Tab";
            this.closeNoteToolStripMenuItem.Click += new System.EventHandler(this.tsbCloseTab_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.closeAllToolStripMenuItem.Text = "Close All";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(198, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(198, 6);
            // 
            // exitNoteSakeToolStripMenuItem
            // 
            this.exitNoteSakeToolStripMenuItem.Name = "exitNoteSakeToolStripMenuItem";
            this.exitNoteSakeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.exitNoteSakeToolStripMenuItem.Text = "Exit";
            this.exitNoteSakeToolStripMenuItem.Click += new System.EventHandler(this.exitNoteSakeToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wordWrapToolStripMenuItem,
            this.undoToolStripMenuItem,
            this.toolStripMenuItem4,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem5,
            this.findToolStripMenuItem,
            this.findNextToolStripMenuItem,
            this.findInFilesToolStripMenuItem,
            this.replaceToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // wordWrapToolStripMenuItem
            // 
            this.wordWrapToolStripMenuItem.CheckOnClick = true;
            this.wordWrapToolStripMenuItem.Name = "wordWrapToolStripMenuItem";
            this.wordWrapToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.wordWrapToolStripMenuItem.Text = "Word Wrap";
            this.wordWrapToolStripMenuItem.Click += new System.EventHandler(this.wordWrapToolStripMenuItem_Click);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Enabled = false;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(159, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Enabled = false;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(159, 6);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("findToolStripMenuItem.Image")));
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.findToolStripMenuItem.Text = "Find";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // findNextToolStripMenuItem
            // 
            this.findNextToolStripMenuItem.Name = "findNextToolStripMenuItem";
            this.findNextToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.findNextToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.findNextToolStripMenuItem.Text = "Find Next";
            this.findNextToolStripMenuItem.Click += new System.EventHandler(this.findNextToolStripMenuItem_Click);
            // 
            // findInFilesToolStripMenuItem
            // 
            this.findInFilesToolStripMenuItem.Name = "findInFilesToolStripMenuItem";
            this.findInFilesToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.findInFilesToolStripMenuItem.Text = "Find In Files";
            this.findInFilesToolStripMenuItem.Click += new System.EventHandler(this.findInFilesToolStripMenuItem_Click);
            // 
            // replaceToolStripMenuItem
            // 
            this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
            this.replaceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.replaceToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.replaceToolStripMenuItem.Text = "Replace";
            this.replaceToolStripMenuItem.Click += new System.EventHandler(this.replaceToolStripMenuItem_Click);
            // 
            // languagesToolStripMenuItem
            // 
            this.languagesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewToolStripMenuItem,
            this.languagesSeperator,
            this.noneToolStripMenuItem});
            this.languagesToolStripMenuItem.Name = "languagesToolStripMenuItem";
            this.languagesToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.languagesToolStripMenuItem.Text = "Languages";
            // 
            // addNewToolStripMenuItem
            // 
            this.addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            this.addNewToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.addNewToolStripMenuItem.Text = "Edit Languages";
            this.addNewToolStripMenuItem.Click += new System.EventHandler(this.addNewToolStripMenuItem_Click);
            // 
            // languagesSeperator
            // 
            this.languagesSeperator.Name = "languagesSeperator";
            this.languagesSeperator.Size = new System.Drawing.Size(155, 6);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Checked = true;
            this.noneToolStripMenuItem.CheckOnClick = true;
            this.noneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.LanguageMenuItem_Click);
            // 
            // favoritesToolStripMenuItem
            // 
            this.favoritesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNoteToFavoritesToolStripMenuItem,
            this.favoritesMenuSeperator1});
            this.favoritesToolStripMenuItem.Name = "favoritesToolStripMenuItem";
            this.favoritesToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.favoritesToolStripMenuItem.Text = "Favorites";
            // 
            // addNoteToFavoritesToolStripMenuItem
            // 
            this.addNoteToFavoritesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addNoteToFavoritesToolStripMenuItem.Image")));
            this.addNoteToFavoritesToolStripMenuItem.Name = "addNoteToFavoritesToolStripMenuItem";
            this.addNoteToFavoritesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.addNoteToFavoritesToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.addNoteToFavoritesToolStripMenuItem.Text = "Add Note To Favorites";
            this.addNoteToFavoritesToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FavoriteMenuItem_MouseUp);
            this.addNoteToFavoritesToolStripMenuItem.Click += new System.EventHandler(this.addNoteToFavoritesToolStripMenuItem_Click);
            // 
            // favoritesMenuSeperator1
            // 
            this.favoritesMenuSeperator1.Name = "favoritesMenuSeperator1";
            this.favoritesMenuSeperator1.Size = new System.Drawing.Size(228, 6);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encryptToolStripMenuItem,
            this.toolStripMenuItem10,
            this.viewAsDataGridToolStripMenuItem,
            this.toolStripMenuItem14,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // encryptToolStripMenuItem
            // 
            this.encryptToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encryptNoteToolStripMenuItem2,
            this.decryptNoteToolStripMenuItem1,
            this.toolStripMenuItem13,
            this.databaseToolStripMenuItem,
            this.decryptDatabaseToolStripMenuItem});
            this.encryptToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("encryptToolStripMenuItem.Image")));
            this.encryptToolStripMenuItem.Name = "encryptToolStripMenuItem";
            this.encryptToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.encryptToolStripMenuItem.Text = "Encrypt/Decrypt";
            // 
            // encryptNoteToolStripMenuItem2
            // 
            this.encryptNoteToolStripMenuItem2.Name = "encryptNoteToolStripMenuItem2";
            this.encryptNoteToolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
            this.encryptNoteToolStripMenuItem2.Text = "Encrypt Note";
            this.encryptNoteToolStripMenuItem2.Click += new System.EventHandler(this.encryptNoteToolStripMenuItem1_Click);
            // 
            // decryptNoteToolStripMenuItem1
            // 
            this.decryptNoteToolStripMenuItem1.Name = "decryptNoteToolStripMenuItem1";
            this.decryptNoteToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.decryptNoteToolStripMenuItem1.Text = "Decrypt Note";
            this.decryptNoteToolStripMenuItem1.Click += new System.EventHandler(this.decryptNoteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(169, 6);
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.databaseToolStripMenuItem.Text = "Encrypt Database";
            // 
            // decryptDatabaseToolStripMenuItem
            // 
            this.decryptDatabaseToolStripMenuItem.Name = "decryptDatabaseToolStripMenuItem";
            this.decryptDatabaseToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.decryptDatabaseToolStripMenuItem.Text = "Decrypt Database";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(163, 6);
            // 
            // viewAsDataGridToolStripMenuItem
            // 
            this.viewAsDataGridToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewAsDataGridToolStripMenuItem.Image")));
            this.viewAsDataGridToolStripMenuItem.Name = "viewAsDataGridToolStripMenuItem";
            this.viewAsDataGridToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.viewAsDataGridToolStripMenuItem.Text = "View as DataGrid";
            this.viewAsDataGridToolStripMenuItem.Click += new System.EventHandler(this.viewAsDataGridToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(163, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutNSquaredToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutNSquaredToolStripMenuItem
            // 
            this.aboutNSquaredToolStripMenuItem.Name = "aboutNSquaredToolStripMenuItem";
            this.aboutNSquaredToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.aboutNSquaredToolStripMenuItem.Text = "About n-squared";
            this.aboutNSquaredToolStripMenuItem.Click += new System.EventHandler(this.aboutNoteSakeToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslCurrentDatabase,
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 427);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(771, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslCurrentDatabase
            // 
            this.tsslCurrentDatabase.Name = "tsslCurrentDatabase";
            this.tsslCurrentDatabase.Size = new System.Drawing.Size(54, 17);
            this.tsslCurrentDatabase.Text = "New Note";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(702, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewNote,
            this.toolStripSeparator1,
            this.tssbOpenNote,
            this.toolStripSeparator6,
            this.tsbSaveNote,
            this.tsbSaveAll,
            this.tsbDeleteNote,
            this.toolStripSeparator2,
            this.userSearch,
            this.toolStripSeparator3,
            this.tsbPrintCurrentNote,
            this.toolStripSeparator4,
            this.addTab,
            this.tsbCloseTab,
            this.toolStripSeparator5,
            this.tsbEncryptNote,
            this.toolStripSeparator10,
            this.tsbBulletPoints});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(771, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewNote
            // 
            this.tsbNewNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNewNote.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newNoteInNewTabToolStripMenuItem});
            this.tsbNewNote.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewNote.Image")));
            this.tsbNewNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewNote.Name = "tsbNewNote";
            this.tsbNewNote.Size = new System.Drawing.Size(29, 22);
            this.tsbNewNote.Text = "toolStripButton1";
            this.tsbNewNote.ToolTipText = "New Note";
            // 
            // newNoteInNewTabToolStripMenuItem
            // 
            this.newNoteInNewTabToolStripMenuItem.Name = "newNoteInNewTabToolStripMenuItem";
            this.newNoteInNewTabToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.newNoteInNewTabToolStripMenuItem.Text = "New Note in New Tab";
            this.newNoteInNewTabToolStripMenuItem.Click += new System.EventHandler(this.newNoteInNewTabToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tssbOpenNote
            // 
            this.tssbOpenNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssbOpenNote.Image = ((System.Drawing.Image)(resources.GetObject("tssbOpenNote.Image")));
            this.tssbOpenNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbOpenNote.Name = "tssbOpenNote";
            this.tssbOpenNote.Size = new System.Drawing.Size(23, 22);
            this.tssbOpenNote.Text = "Open Note";
            this.tssbOpenNote.Click += new System.EventHandler(this.tssbOpenNote_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSaveNote
            // 
            this.tsbSaveNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveNote.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveNoteToolStripMenuItem1,
            this.toolStripSeparator9,
            this.saveNoteToFileSystemToolStripMenuItem});
            this.tsbSaveNote.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveNote.Image")));
            this.tsbSaveNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveNote.Name = "tsbSaveNote";
            this.tsbSaveNote.Size = new System.Drawing.Size(29, 22);
            this.tsbSaveNote.Text = "toolStripButton1";
            this.tsbSaveNote.ToolTipText = "Save Current Note";
            // 
            // saveNoteToolStripMenuItem1
            // 
            this.saveNoteToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("saveNoteToolStripMenuItem1.Image")));
            this.saveNoteToolStripMenuItem1.Name = "saveNoteToolStripMenuItem1";
            this.saveNoteToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveNoteToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            this.saveNoteToolStripMenuItem1.Text = "Save Note To Database";
            this.saveNoteToolStripMenuItem1.Click += new System.EventHandler(this.saveNoteToolStripMenuItem1_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(234, 6);
            // 
            // saveNoteToFileSystemToolStripMenuItem
            // 
            this.saveNoteToFileSystemToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveNoteToFileSystemToolStripMenuItem.Image")));
            this.saveNoteToFileSystemToolStripMenuItem.Name = "saveNoteToFileSystemToolStripMenuItem";
            this.saveNoteToFileSystemToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.saveNoteToFileSystemToolStripMenuItem.Text = "Save Note To File System";
            this.saveNoteToFileSystemToolStripMenuItem.Click += new System.EventHandler(this.saveNoteToFileSystemToolStripMenuItem_Click);
            // 
            // tsbSaveAll
            // 
            this.tsbSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveAll.Enabled = false;
            this.tsbSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveAll.Image")));
            this.tsbSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveAll.Name = "tsbSaveAll";
            this.tsbSaveAll.Size = new System.Drawing.Size(23, 22);
            this.tsbSaveAll.Text = "toolStripButton2";
            this.tsbSaveAll.ToolTipText = "Save All Open notes";
            this.tsbSaveAll.Click += new System.EventHandler(this.tsbSaveAll_Click);
            // 
            // tsbDeleteNote
            // 
            this.tsbDeleteNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteNote.Enabled = false;
            this.tsbDeleteNote.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteNote.Image")));
            this.tsbDeleteNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteNote.Name = "tsbDeleteNote";
            this.tsbDeleteNote.Size = new System.Drawing.Size(23, 22);
            this.tsbDeleteNote.Text = "toolStripButton1";
            this.tsbDeleteNote.ToolTipText = "Delete the current note";
            this.tsbDeleteNote.Click += new System.EventHandler(this.tsbDeleteNote_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // userSearch
            // 
            this.userSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.userSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFindText,
            this.toolStripMenuItem6,
            this.tsmiFindNote});
            this.userSearch.Image = ((System.Drawing.Image)(resources.GetObject("userSearch.Image")));
            this.userSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.userSearch.Name = "userSearch";
            this.userSearch.Size = new System.Drawing.Size(29, 22);
            this.userSearch.Text = "toolStripDropDownButton1";
            this.userSearch.ToolTipText = "Find text or notes";
            this.userSearch.Click += new System.EventHandler(this.userSearch_Click);
            // 
            // tsmiFindText
            // 
            this.tsmiFindText.Image = ((System.Drawing.Image)(resources.GetObject("tsmiFindText.Image")));
            this.tsmiFindText.Name = "tsmiFindText";
            this.tsmiFindText.Size = new System.Drawing.Size(108, 22);
            this.tsmiFindText.Text = "Text";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(105, 6);
            // 
            // tsmiFindNote
            // 
            this.tsmiFindNote.Image = ((System.Drawing.Image)(resources.GetObject("tsmiFindNote.Image")));
            this.tsmiFindNote.Name = "tsmiFindNote";
            this.tsmiFindNote.Size = new System.Drawing.Size(108, 22);
            this.tsmiFindNote.Text = "Note";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPrintCurrentNote
            // 
            this.tsbPrintCurrentNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintCurrentNote.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrintCurrentNote.Image")));
            this.tsbPrintCurrentNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintCurrentNote.Name = "tsbPrintCurrentNote";
            this.tsbPrintCurrentNote.Size = new System.Drawing.Size(23, 22);
            this.tsbPrintCurrentNote.Text = "toolStripButton1";
            this.tsbPrintCurrentNote.ToolTipText = "Print Current Note";
            this.tsbPrintCurrentNote.Click += new System.EventHandler(this.tsbPrintCurrentNote_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // addTab
            // 
            this.addTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addTab.Image = ((System.Drawing.Image)(resources.GetObject("addTab.Image")));
            this.addTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addTab.Name = "addTab";
            this.addTab.Size = new System.Drawing.Size(23, 22);
            this.addTab.Text = "toolStripButton2";
            this.addTab.ToolTipText = "New Tab";
            this.addTab.Click += new System.EventHandler(this.addTab_Click);
            // 
            // tsbCloseTab
            // 
            this.tsbCloseTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCloseTab.Enabled = false;
            this.tsbCloseTab.Image = ((System.Drawing.Image)(resources.GetObject("tsbCloseTab.Image")));
            this.tsbCloseTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCloseTab.Name = "tsbCloseTab";
            this.tsbCloseTab.Size = new System.Drawing.Size(23, 22);
            this.tsbCloseTab.Text = "toolStripButton3";
            this.tsbCloseTab.ToolTipText = "Close Current Tab";
            this.tsbCloseTab.Click += new System.EventHandler(this.tsbCloseTab_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbEncryptNote
            // 
            this.tsbEncryptNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEncryptNote.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.encryptNoteToolStripMenuItem1,
            this.toolStripMenuItem12,
            this.decryptNoteToolStripMenuItem});
            this.tsbEncryptNote.Image = ((System.Drawing.Image)(resources.GetObject("tsbEncryptNote.Image")));
            this.tsbEncryptNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEncryptNote.Name = "tsbEncryptNote";
            this.tsbEncryptNote.Size = new System.Drawing.Size(29, 22);
            this.tsbEncryptNote.ToolTipText = "Encrypt This Note";
            // 
            // encryptNoteToolStripMenuItem1
            // 
            this.encryptNoteToolStripMenuItem1.Name = "encryptNoteToolStripMenuItem1";
            this.encryptNoteToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.encryptNoteToolStripMenuItem1.Text = "Encrypt Note";
            this.encryptNoteToolStripMenuItem1.Click += new System.EventHandler(this.encryptNoteToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(146, 6);
            // 
            // decryptNoteToolStripMenuItem
            // 
            this.decryptNoteToolStripMenuItem.Name = "decryptNoteToolStripMenuItem";
            this.decryptNoteToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.decryptNoteToolStripMenuItem.Text = "Decrypt Note";
            this.decryptNoteToolStripMenuItem.Click += new System.EventHandler(this.decryptNoteToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBulletPoints
            // 
            this.tsbBulletPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBulletPoints.Image = ((System.Drawing.Image)(resources.GetObject("tsbBulletPoints.Image")));
            this.tsbBulletPoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBulletPoints.Name = "tsbBulletPoints";
            this.tsbBulletPoints.Size = new System.Drawing.Size(23, 22);
            this.tsbBulletPoints.ToolTipText = "Bullet Points";
            this.tsbBulletPoints.Click += new System.EventHandler(this.tsbBulletPoints_Click);
            // 
            // tcNotesPane
            // 
            this.tcNotesPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcNotesPane.HotTrack = true;
            this.tcNotesPane.Location = new System.Drawing.Point(0, 49);
            this.tcNotesPane.Name = "tcNotesPane";
            this.tcNotesPane.SelectedIndex = 0;
            this.tcNotesPane.Size = new System.Drawing.Size(771, 378);
            this.tcNotesPane.TabIndex = 3;
            this.tcNotesPane.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tcNotesPane_ControlAdded);
            this.tcNotesPane.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tcNotesPane_ControlRemoved);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // favoritesDeleteMenu
            // 
            this.favoritesDeleteMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.favoritesDeleteMenu.Name = "favoritesDeleteMenu";
            this.favoritesDeleteMenu.Size = new System.Drawing.Size(160, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.deleteToolStripMenuItem.Text = "Delete Favorite";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 449);
            this.Controls.Add(this.tcNotesPane);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "n-squared";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.favoritesDeleteMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
