/*
 * Runs the main window of a tabbed note editor. Each tab page keeps its Note in Tag and a
 * SyntaxProcessorTextBox as its first control, and nearly every handler reaches the current note
 * and editor through tcNotesPane.SelectedTab. Notes are read and saved through m_DataLayer, a
 * NoteDataAccess opened on the database file named in m_Settings. Favorites and languages are
 * loaded into menus at OnLoad, and favorites are reloaded whenever the database changes. Saving
 * runs through TakeEditorContent, CheckSaveNote, SaveNote and StoreNote, and switching database or
 * closing the form with open tabs goes through CloseAllNotes first. Find and Find Next share
 * textToFind and the two location fields, while printing carries m_PrintedLength from page to
 * page.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace n_squared
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Data layer for the current database. The constructor opens it, OpenDatabase replaces it
        /// when another file is chosen, and OnClosing closes it.
        /// </summary>
        ns.dataaccess.NoteDataAccess m_DataLayer;
        /// <summary>
        /// True while AddTabPage fills a new editor, so richTextBox_TextChanged does not mark the
        /// freshly loaded tab as edited.
        /// </summary>
        bool m_IsLoading;
        /// <summary>
        /// Holds the current database file name and the encryption algorithm. Changes to the
        /// database name are written back with Save so the next start reopens the same file.
        /// </summary>
        nsquaredSettings m_Settings = new nsquaredSettings();
        /// <summary>
        /// Text of the last Find, reused by Find Next, which does nothing while this is null or
        /// empty.
        /// </summary>
        string textToFind = string.Empty;
        /// <summary>
        /// Where Find located textToFind in the editor, or -1 when it was absent; Find Next starts
        /// after it.
        /// </summary>
        int firstFindLocation;
        /// <summary>
        /// Where Find Next last located the text; 0 tells Find Next to start after
        /// firstFindLocation instead.
        /// </summary>
        int continueFindLocation;
        /// <summary>
        /// Count of the selected tab's characters already printed. printDocument1_PrintPage
        /// advances it page by page and sets it back to 0 after the last page.
        /// </summary>
        int m_PrintedLength;

        /// <summary>
        /// Builds the editor context menu and the Favorites and Languages menus before the base
        /// class raises Load. OnDatabaseChanged then shows the database the constructor opened in
        /// the status bar.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ConfigureEditorContextMenu();
            ConfigureFavoritesMenu();
            ConfigureLanguagesMenu();
            OnDatabaseChanged();

            base.OnLoad(e);
        }

        /// <summary>
        /// Asks before closing while tabs are open. Yes offers each note for saving and closes it;
        /// No cancels the close.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {

            if (tcNotesPane.TabCount > 0)
            {
                if (MessageBox.Show("This will close all open notes, continue?",
                    "Close Open Notes",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CloseAllNotes();
                }

                else
                {
                    // Cancelling keeps the form and every tab open, and the check below then
                    // leaves the data layer open as well.
                    e.Cancel = true;
                }
            }

            // The data layer is closed only after CloseAllNotes, because saving a note on
            // close goes through it, and also when no notes were open.
            if (!e.Cancel && m_DataLayer != null)
            {
                m_DataLayer.Close();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Opens the data layer on the saved database name. When that file is missing, the user is
        /// told and the setting falls back to default1.nsdb before the data layer is created.
        /// </summary>
        public MainForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            if (!File.Exists(m_Settings.DefaultDatabaseName))
            {
                MessageBox.Show(
                    "The previously opened database is no longer available.  The file may have been deleted or the drive may no longer be accessible",
                    "Cannot Find Database",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // The fallback name is saved at once, so the next start looks for it rather than
                // for the missing file.
                m_Settings.DefaultDatabaseName = "default1.nsdb";
                m_Settings.Save();
            }

            m_DataLayer = new ns.dataaccess.NoteDataAccess(m_Settings.DefaultDatabaseName);

        }

        /// <summary>
        /// Opens each named note in its own tab after the parameterless constructor has set up the
        /// data layer. Names for which m_DataLayer.Get returns null are skipped without a message.
        /// </summary>
        public MainForm(string[] notes)
            : this()
        {
            ns.businessobjects.Note loadingNote;
            foreach (string noteName in notes)
            {
                loadingNote = m_DataLayer.Get(noteName);
                if (loadingNote != null)
                {
                    AddTabPage(loadingNote);
                }
            }
        }

        /// <summary>
        /// Fills the Languages menu from every syntax setting the language store returns.
        /// </summary>
        void ConfigureLanguagesMenu()
        {
            ConfigureLanguagesMenu(ns.dataaccess.LanguageSupportDataAccess.Instance.GetAll());
        }

        /// <summary>
        /// Appends one checkable item per setting after the items already in the menu, with the
        /// setting in Tag for LanguageMenuItem_Click. Nothing is removed here, so
        /// addNewToolStripMenuItem_Click clears the earlier items before calling it.
        /// </summary>
        void ConfigureLanguagesMenu(baselogic.BusinessObjectCollection<ns.businessobjects.SyntaxSettings> settingsCollection)
        {
            ToolStripMenuItem menuItem;
            foreach (ns.businessobjects.SyntaxSettings settings in settingsCollection)
            {
                menuItem = new ToolStripMenuItem(settings.LanguageName);
                menuItem.Tag = settings;
                menuItem.CheckOnClick = true;
                menuItem.Click += LanguageMenuItem_Click;

                languagesToolStripMenuItem.DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Rebuilds the Favorites menu from the current database. Clear removes every item, so the
        /// Add item and the separator are put back first, then one item per favorite with the
        /// Favorite in Tag.
        /// </summary>
        void ConfigureFavoritesMenu()
        {
            favoritesToolStripMenuItem.DropDownItems.Clear();
            favoritesToolStripMenuItem.DropDownItems.Add(addNoteToFavoritesToolStripMenuItem);
            favoritesToolStripMenuItem.DropDownItems.Add(favoritesMenuSeperator1);

            // A FavoriteDataAccess is made per call on the database name from settings, which
            // OpenDatabase updates together with m_DataLayer.
            var favoritesDa = new ns.dataaccess.FavoriteDataAccess(m_Settings.DefaultDatabaseName);
            var favorites = favoritesDa.GetAll();
            ToolStripMenuItem childMenuItem;
            foreach (ns.businessobjects.Favorite favorite in favorites)
            {
                childMenuItem = new ToolStripMenuItem(favorite.Name);
                childMenuItem.Tag = favorite;
                // Clicking the item opens the favorite's note in a new tab; a favorite whose Note
                // is null opens nothing.
                childMenuItem.Click += (favSender, favE) =>
                {
                    ns.businessobjects.Note favoriteNote = ((favSender as ToolStripMenuItem).Tag as ns.businessobjects.Favorite).Note;
                    if (favoriteNote != null)
                    {
                        TabPage tabPage = AddTabPage(favoriteNote);
                        tabPage.Tag = favoriteNote;
                    }
                };

                // Right-clicking the item offers Delete Favorite through FavoriteMenuItem_MouseUp.
                childMenuItem.MouseUp += new MouseEventHandler(FavoriteMenuItem_MouseUp);

                favoritesToolStripMenuItem.DropDownItems.Add(childMenuItem);
            }
        }

        /// <summary>
        /// On a right-click over a favorite item, remembers that item and shows favoritesDeleteMenu
        /// at the pointer. The Add Note To Favorites item also has this handler but is excluded,
        /// since it holds no favorite.
        /// </summary>
        void FavoriteMenuItem_MouseUp(object sender, MouseEventArgs e)
        {
            if (object.ReferenceEquals(addNoteToFavoritesToolStripMenuItem, sender))
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // deleteToolStripMenuItem_Click reads this Tag back to learn which favorite to
                // delete.
                this.deleteToolStripMenuItem.Tag = sender;
                favoritesDeleteMenu.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// After confirmation, deletes the remembered favorite from the database and removes its
        /// menu item. An item whose Tag holds no Favorite is still removed from the menu, but
        /// nothing is deleted from the database.
        /// </summary>
        void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Really delete this favorite?  This operation cannot be undone",
                    "Really Delete Favorite?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                
                var menu = this.deleteToolStripMenuItem.Tag as ToolStripMenuItem;
                if (menu != null)
                {
                    var fave = menu.Tag as ns.businessobjects.Favorite;
                    if (fave != null)
                    {
                        var fda = new ns.dataaccess.FavoriteDataAccess(m_Settings.DefaultDatabaseName);
                        fda.Delete(fave);
                    }

                    this.favoritesToolStripMenuItem.DropDownItems.Remove(menu);
                }
            }
        }
        /// <summary>
        /// Builds the Cut/Copy/Paste menu that AddTabPage gives to every editor; Cut and Copy start
        /// disabled until a selection exists.
        /// </summary>
        void ConfigureEditorContextMenu()
        {
            //context menu for the editor panel
            cutMenuItem = new MenuItem("Cut", cutMenuItem_Click);
            cutMenuItem.Enabled = false;

            copyMenuItem = new MenuItem("Copy", copyMenuItem_Click);
            copyMenuItem.Enabled = false;

            pasteMenuItem = new MenuItem("Paste", pasteMenuItem_Click);
            
            editorContextMenu = new ContextMenu(new MenuItem[]{cutMenuItem, copyMenuItem, pasteMenuItem});
            
            // Refreshes the items each time the menu opens. Paste is enabled when the clipboard
            // holds text, and Cut and Copy when the selected tab's editor has a selection of at
            // least one character.
            this.editorContextMenu.Popup += (sender, e) =>
            {
                this.pasteMenuItem.Enabled = Clipboard.ContainsText();
                this.copyMenuItem.Enabled = this.cutMenuItem.Enabled = ((tcNotesPane.SelectedTab.Controls[0] as RichTextBox).SelectionLength > 0);
            };
        }

        /// <summary>
        /// Passed to GetUserInput as a regular expression: a character class, so a name holding any
        /// one of these characters matches. Every character is escaped so none of them acts as a
        /// regex operator.
        /// </summary>
        string UnsupportedFileCharacters
        {
            get
            {
                // For example "my:note" matches on the colon and "a/b" on the slash, while "notes
                // 1" matches nothing.
                return "[\\\\/\\:\\*\\?\\\"\\<\\>\\|]";
            }
        }

        /// <summary>
        /// Makes the clicked language the only checked item, then applies it to the editor and note
        /// of the selected tab.
        /// </summary>
        void LanguageMenuItem_Click(object sender, EventArgs e)
        {
            //uncheck all the other languages, only one language can be checked at a time
            foreach (ToolStripItem item in languagesToolStripMenuItem.DropDownItems)
            {
                if (item is ToolStripMenuItem && !object.ReferenceEquals(item, sender))
                {
                    (item as ToolStripMenuItem).Checked = false;
                }
            }

            // With no tab open, only the check marks change.
            if (tcNotesPane.TabCount > 0)
            {
                SyntaxProcessorTextBox rtb = tcNotesPane.SelectedTab.Controls[0] as SyntaxProcessorTextBox;

                // None clears the colouring and gives the note an empty SyntaxSettings rather than
                // null, so AddTabPage still applies settings on reopening.
                if (object.ReferenceEquals(sender, noneToolStripMenuItem))
                {
                    rtb.RemoveHighlighting();
                    GetCurrentNote().LanguageSettings = new ns.businessobjects.SyntaxSettings();
                }

                else if (rtb != null)
                {
                    // Tag holds the SyntaxSettings that ConfigureLanguagesMenu stored on the item.
                    rtb.Settings = (sender as ToolStripMenuItem).Tag as ns.businessobjects.SyntaxSettings;
                    // The note keeps its language, so saving stores it and opening colours it again.
                    GetCurrentNote().LanguageSettings = rtb.Settings;
                    // Keywords are compiled from the new settings before every line is recoloured
                    // with them.
                    rtb.CompileKeywords();
                    rtb.ProcessAllLines();
                }
            }
        }

        void TsbNewNoteClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Applies the menu's check state to the selected tab's editor. CheckOnClick has already
        /// flipped Checked by the time Click runs.
        /// </summary>
        void wordWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                SyntaxProcessorTextBox rtb = tcNotesPane.SelectedTab.Controls[0] as SyntaxProcessorTextBox;
                //had to store the RTF in a variable because the wordwrap configuration barfed on me at runtime
                string rtf = rtb.Rtf;

                rtb.WordWrap = this.wordWrapToolStripMenuItem.Checked;
                rtb.Rtf = rtf;
            }
        }

        /// <summary>
        /// Appends "*" to the tab title on the first edit only. CheckSaveNote looks for this star,
        /// and saving to the database resets the title.
        /// </summary>
        void richTextBox_TextChanged(object sender, EventArgs e)
        {
            // Parent is the tab page, whose Text is the tab title.
            if (!m_IsLoading && !(sender as RichTextBox).Parent.Text.EndsWith("*"))
            {
                (sender as RichTextBox).Parent.Text += "*";
            }
        }

        /// <summary>
        /// On a right-click, sets the context menu items by the same rules as the menu's Popup
        /// handler: Cut and Copy need a selection, Paste needs clipboard text.
        /// </summary>
        void richTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (((RichTextBox)sender).SelectionLength == 0)
                {
                    copyMenuItem.Enabled = cutMenuItem.Enabled = false;
                }
                else
                {
                    copyMenuItem.Enabled = cutMenuItem.Enabled = true;
                }
                if (Clipboard.ContainsText())
                {
                    pasteMenuItem.Enabled = true;
                }
                else
                {
                    pasteMenuItem.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Each handler acts on the selected tab's first control, the editor that AddTabPage added;
        /// a grid added later by the DataGrid view comes after it.
        /// </summary>
        void cutMenuItem_Click(object sender, EventArgs e)
        {
            ((RichTextBox)tcNotesPane.SelectedTab.Controls[0]).Cut();
        }

        void copyMenuItem_Click(object sender, EventArgs e)
        {
            ((RichTextBox)tcNotesPane.SelectedTab.Controls[0]).Copy();
        }

        void pasteMenuItem_Click(object sender, EventArgs e)
        {
            ((RichTextBox)tcNotesPane.SelectedTab.Controls[0]).Paste();
        }

        /// <summary>
        /// The File menu's Save Note saves to the database, the same as the toolbar's Save Note To
        /// Database item.
        /// </summary>
        void saveNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveNoteToolStripMenuItem1_Click(sender, e);
        }

        /// <summary>
        /// Returns the selected tab's note, or null when no tab is open or the Tag holds no Note.
        /// </summary>
        ns.businessobjects.Note GetCurrentNote()
        {
            if (tcNotesPane.TabCount > 0)
            {
                return tcNotesPane.SelectedTab.Tag as ns.businessobjects.Note;
            }

            return null;
        }

        /// <summary>
        /// Shows the note picker modally; the chosen notes come back to LoadNotes through the
        /// ReturnSelectedNotes delegate.
        /// </summary>
        void openNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOpenNote f = new frmOpenNote(m_DataLayer);
            f.ReturnSelectedNotes = new frmOpenNote.ReturnNoteCollection(LoadNotes);

            f.ShowDialog();
        }

        /// <summary>
        /// Opens each note in its own tab. A note that throws while loading is reported by name,
        /// and the rest still load.
        /// </summary>
        void LoadNotes(baselogic.BusinessObjectCollection<ns.businessobjects.Note> notes)
        {
            TabPage tabPage;
            foreach (ns.businessobjects.Note n in notes)
            {
                try
                {
                    tabPage = AddTabPage(n);
                    tabPage.Tag = n;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error occured loading " + n.Name + " into a tab; Description:" + ex.Message);
                }
            }
        }

        TabPage AddTabPage(ns.businessobjects.Note a_Note)
        {
            //this flag prevents the modified check when creating and binding the tab page
            m_IsLoading = true;
            string rtbName = a_Note.Name.Replace(".", "_");
            var newTab = AddTabPage(rtbName, a_Note.Name, "rt" + rtbName, a_Note.Body);
            newTab.Tag = a_Note;
            var rtb = newTab.Controls[0] as SyntaxProcessorTextBox;

            //since setting a content on the richtextbox via RTF changes the markup 
            //i need to update the note to match the new markup to keep in synch
            a_Note.Body = rtb.Rtf;
            // Cleared after the Body write-back, so a note counts as unchanged right after
            // opening.
            a_Note.HasChanges = false;    

            // Binds the editor's Rtf to the note's Body. With the default update mode, the note
            // takes the editor's Rtf when the editor is validated.
            rtb.DataBindings.Add(
                "Rtf",
                a_Note,
                "Body");

            // A language saved with the note is applied again, so it opens coloured.
            if (a_Note.LanguageSettings != null)
            {
                rtb.Settings = a_Note.LanguageSettings;
                rtb.CompileKeywords();
                rtb.ProcessAllLines();
            }
            
            // Edits from here on mark the tab with a star.
            m_IsLoading = false;

            return newTab;
        }

      

        /// <summary>
        /// Creates a tab titled TabText and fills it with a new editor holding RTBText.
        /// </summary>
        TabPage AddTabPage(string TabName, string TabText, string RTBName, string RTBText)
        {
            TabPage t = AddTabPage(TabName, TabText);
            
            var rtb = new SyntaxProcessorTextBox();
            
            //make certain new tabs are editable
            rtb.AcceptsTab = true;
            rtb.Name = RTBName;
            rtb.Dock = DockStyle.Fill;
            // Same font and size as printDocument1_PrintPage prints with.
            rtb.Font = new Font("Times New Roman", 12);
            rtb.ContextMenu = editorContextMenu;
            // New editors follow the current Word Wrap menu state.
            rtb.WordWrap = this.wordWrapToolStripMenuItem.Checked;
            
            // A body may be plain text, such as a note read from a file. The Rtf setter throws
            // ArgumentException for text that is not RTF, and the text then goes in as plain text.
            try
            {
                rtb.Rtf = RTBText;
            }
            catch (ArgumentException)
            {
                rtb.Text = RTBText;
            }

            // The handlers are attached after the content is set, so filling the editor here
            // leaves the tab unmarked; later writes during loading are covered by m_IsLoading.
            rtb.TextChanged += new EventHandler(richTextBox_TextChanged);
            rtb.MouseDown += new MouseEventHandler(richTextBox_MouseDown);
            rtb.Focus();

            t.Controls.Add(rtb);

            return t;
        }

        TabPage AddTabPage(string TabName, string TabText)
        {
            // TabName becomes the page's key and TabText its visible title.
            tcNotesPane.TabPages.Add(
                TabName,
                TabText
                );

            // The page just added is the last one and becomes the selected tab; several pages may
            // share a name.
            tcNotesPane.SelectedIndex = tcNotesPane.TabCount - 1;
            return tcNotesPane.SelectedTab;
        }

        /// <summary>
        /// Asks for a name, validated against UnsupportedFileCharacters, and opens an empty note of
        /// that name in a new tab. The note stays unsaved until a save command stores it.
        /// </summary>
        void newNoteInNewTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string response;
            DialogResult diagResult = GetUserInput("Note Name:", 
                "Please enter a name for the new note", 
                "Enter New Note Name", 
                UnsupportedFileCharacters, 
                "The name you have entered for the note cannot be saved to the file system.",
                out response);

            if (diagResult == System.Windows.Forms.DialogResult.OK)
            {
                ns.businessobjects.Note n = new ns.businessobjects.Note(response);
                var tabPage = AddTabPage(n);
                tabPage.Tag = n;
            }
        }

        /// <summary>
        /// Wraps InputBox.Get with a validator that tests the current input against the given
        /// pattern.
        /// </summary>
        DialogResult GetUserInput(
            string prompt,
            string info,
            string title,
            string regEx_Expression,
            string validationFailPrompt,
            out string userInput)
        {
            // The pattern is compiled once per prompt and reused on each check of the input.
            Regex regEx = new Regex(regEx_Expression);
            
            return InputBox.Get(prompt,
                info,
                title,
                validationFailPrompt,
                delegate(string currentInput)
                {
                    return regEx.IsMatch(currentInput);
                },
                out userInput);
        }

        void inNewTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.newNoteInNewTabToolStripMenuItem_Click(sender, e);
        }

        nsquaredSettings CurrentSettings
        {
            get { return m_Settings; }
        }

        void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cutMenuItem_Click(sender, e);
        }

        void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.copyMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Paste is routed only when a tab is open; Cut and Copy are routed directly.
        /// </summary>
        void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                this.pasteMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Any added page enables the commands that need a tab; tcNotesPane_ControlRemoved disables
        /// them again once no tab is left.
        /// </summary>
        void tcNotesPane_ControlAdded(object sender, ControlEventArgs e)
        {
            tsbCloseTab.Enabled = closeNoteToolStripMenuItem.Enabled =
                tsbDeleteNote.Enabled = tsbSaveAll.Enabled = true;
        }

        /// <summary>
        /// Saves only a note with changes. A note never persisted first gets a name from the user,
        /// and cancelling that prompt leaves the note unsaved.
        /// </summary>
        void SaveNote(ns.businessobjects.Note currentNote)
        {
            if (currentNote != null && currentNote.HasChanges)
            {
                bool saveNote = true;
                if (!currentNote.IsPersisted)
                {
                    saveNote = (GetUnsavedNoteName(currentNote) == DialogResult.OK);
                }

                if(saveNote)
                {
                    StoreNote(currentNote);
                }
            }
        }

        /// <summary>
        /// Saves through the data layer; a failure is shown and false returned, and the note stays
        /// changed.
        /// </summary>
        bool StoreNote(ns.businessobjects.Note a_Note)
        {
            try
            {
                m_DataLayer.Save(a_Note);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Saving the note failed; Description:" + ex.Message,
                    "Save Note Failed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The note of the selected tab takes the editor's content: a note file its plain text, a
        /// note kept in the database its Rtf, so its formatting is saved.
        /// </summary>
        void TakeEditorContent(ns.businessobjects.Note a_Note)
        {
            // Assumes the note belongs to the selected tab; CloseAllNotes and tsbSaveAll_Click
            // select each page before calling.
            RichTextBox rtb = tcNotesPane.SelectedTab.Controls[0] as RichTextBox;
            a_Note.Body = a_Note.StoreLocation == ns.businessobjects.NoteStorageLocations.FileSystem ? rtb.Text : rtb.Rtf;
        }

        /// <summary>
        /// Only Yes returns true. No and Cancel both return false, so callers close the tab either
        /// way. The note's tab is the selected one; when it is marked edited, the note first takes
        /// the editor's content the way Save All gives it.
        /// </summary>
        bool CheckSaveNote(ns.businessobjects.Note currentNote)
        {
            bool save = false;

            if (currentNote != null && tcNotesPane.SelectedTab.Text.EndsWith("*"))
            {
                TakeEditorContent(currentNote);
            }

            if (currentNote != null && currentNote.HasChanges)
            {
                if (MessageBox.Show("The current note has unsaved changes, would you like to save them now?",
                "Save Changes?",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    save = true;
                }
            }

            return save;
        }

        /// <summary>
        /// Asks for a name for a note not yet saved and renames the note only on OK. The tab title
        /// is left for the caller to update.
        /// </summary>
        DialogResult GetUnsavedNoteName(ns.businessobjects.Note a_Note)
        {
            string name;
            DialogResult diagResult = GetUserInput("Note Name:",
                 "Please enter the name for the unsaved note",
                 "Note Name",
                 UnsupportedFileCharacters,
                 "The name of the note you have entered for the note cannot be saved to the file system",
                 out name);

            if (diagResult == System.Windows.Forms.DialogResult.OK)
            {
                a_Note.Name = name;
            }

            return diagResult;
        }

        /// <summary>
        /// Removes the selected tab without a save prompt. Callers that want the prompt go through
        /// tsbCloseTab_Click or CloseAllNotes.
        /// </summary>
        void closeNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Focus leaves the editor first: under Mono, removing the page that holds the focus
            // selects the emptied tab control, which then fails.
            tcNotesPane.Focus();
            tcNotesPane.TabPages.Remove(tcNotesPane.SelectedTab);
        }

        /// <summary>
        /// After confirmation, deletes the current note and every favorite pointing to it, then
        /// closes its tab and reloads the Favorites menu.
        /// </summary>
        void tsbDeleteNote_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Really delete this note?  This operation cannot be undone", 
                "Delete Note", 
                MessageBoxButtons.OKCancel, 
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                ns.businessobjects.Note currentNote = GetCurrentNote();
                // Found by scanning the Favorites menu, so only favorites shown there are deleted
                // with the note.
                var favoritesReferringToCurrentNote = GetReferringFavorites(currentNote);
                if (favoritesReferringToCurrentNote.Count > 0)
                {
                    //delete all the favorites so that the favorite and note ids aren't null in the database
                    var fda = new ns.dataaccess.FavoriteDataAccess(m_Settings.DefaultDatabaseName);
                    foreach (var f in favoritesReferringToCurrentNote)
                    {
                        fda.Delete(f);
                    }
                }

                m_DataLayer.Delete(currentNote);

                this.closeNoteToolStripMenuItem_Click(sender,e);
                // Reloaded so the deleted favorites no longer appear.
                ConfigureFavoritesMenu();
            }
        }

        /// <summary>
        /// Collects the favorites, from menu items that carry a Tag, whose Note equals the given
        /// note as Note.Equals defines it.
        /// </summary>
        private baselogic.BusinessObjectCollection<ns.businessobjects.Favorite> GetReferringFavorites(ns.businessobjects.Note note)
        {
            baselogic.BusinessObjectCollection<ns.businessobjects.Favorite> noteReferralFavorite = new baselogic.BusinessObjectCollection<ns.businessobjects.Favorite>();

            ns.businessobjects.Favorite favoriteNote;
            foreach (ToolStripItem t in this.favoritesToolStripMenuItem.DropDownItems)
            {
                if (t.Tag != null)
                {
                    favoriteNote = t.Tag as ns.businessobjects.Favorite;
                    if (favoriteNote.Note.Equals(note))
                    {
                        noteReferralFavorite.Add(favoriteNote);
                    }
                }
            }

            return noteReferralFavorite;
        }

        void addTab_Click(object sender, EventArgs e)
        {
            // The number is the tab count plus one: with two tabs open the new note is
            // "text3.txt".
            ns.businessobjects.Note n = new ns.businessobjects.Note("text" + (tcNotesPane.TabCount + 1).ToString() + ".txt");
            var tabPage = AddTabPage(n);
            tabPage.Tag = n;

            (tabPage.Controls[0] as RichTextBox).Focus();
        }

        /// <summary>
        /// Offers to save the selected tab's note, then closes the tab. The tab closes even when
        /// saving fails or the name prompt is cancelled.
        /// </summary>
        void tsbCloseTab_Click(object sender, EventArgs e)
        {
            ns.businessobjects.Note noteToClose = tcNotesPane.SelectedTab.Tag  as ns.businessobjects.Note;
            if (CheckSaveNote(noteToClose))
            {
                SaveNote(noteToClose);
            }

            closeNoteToolStripMenuItem_Click(sender, e);
        }

        void aboutNoteSakeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The page is read from a Resources folder under the current working directory, not
            // under the executable's folder.
            webBrowser aboutPage = new webBrowser(System.Environment.CurrentDirectory + "\\Resources\\aboutNSquared.htm");
            aboutPage.Text = "About n-squared";
            aboutPage.ShowDialog();
        }

        void exitNoteSakeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Asks for a favorite name, falling back to the note's name when left blank, saves the
        /// favorite to the current database and appends its menu item.
        /// </summary>
        void addNoteToFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name;
            if (tcNotesPane.TabCount > 0 &&
                InputBox.Get("Name:",
                "Please enter a name for the favorite (or leave blank to use the note name and hit 'OK')",
                "Favorite Name",
                out name) == DialogResult.OK)
            {
                var n = tcNotesPane.SelectedTab.Tag as ns.businessobjects.Note;

                if (string.IsNullOrEmpty(name))
                {
                    name = n.Name;
                }

                ns.businessobjects.Favorite newFavorite = new ns.businessobjects.Favorite(n);
                newFavorite.Name = name;

                var favoriteDataAccess = new ns.dataaccess.FavoriteDataAccess(m_Settings.DefaultDatabaseName);
                favoriteDataAccess.Save(newFavorite);

                ToolStripMenuItem favMenuItem = new ToolStripMenuItem(name);
                favMenuItem.Tag = newFavorite;
                // Clicking opens the favorite's note in a new tab.
                favMenuItem.Click += (sender1, e1) =>
                    {
                        ns.businessobjects.Favorite fav = (sender1 as ToolStripMenuItem).Tag as ns.businessobjects.Favorite;
                        ns.businessobjects.Note favNote = fav.Note;
                        AddTabPage(favNote);
                    };
                
                favoritesToolStripMenuItem.DropDownItems.Add(favMenuItem);
            }
        }

        void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOptions settingsForm = new frmOptions();
            settingsForm.ShowDialog();
        }

        /// <summary>
        /// Selects each page in turn, because TakeEditorContent reads the selected tab. Each note
        /// takes its editor content, and SaveNote stores those with changes; the last page stays
        /// selected afterwards.
        /// </summary>
        void tsbSaveAll_Click(object sender, EventArgs e)
        {
            foreach (TabPage page in tcNotesPane.TabPages)
            {
                tcNotesPane.SelectedTab = page;
                ns.businessobjects.Note currentNote = page.Tag as ns.businessobjects.Note;
                TakeEditorContent(currentNote);
                SaveNote(currentNote);
            }
        }

        /// <summary>
        /// Prints the selected tab's note on the printer chosen in the print dialog; cancelling the
        /// dialog prints nothing.
        /// </summary>
        void tsbPrintCurrentNote_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The tab title, star included, names the job in the print queue.
                    printDocument1.DocumentName = tcNotesPane.SelectedTab.Text;
                    printDocument1.PrinterSettings = printDialog1.PrinterSettings;
                    // Print raises PrintPage once per page until a page sets HasMorePages to
                    // false.
                    printDocument1.Print();
                }
            }
        }

        void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints the selected tab's plain text from (10, 0) in 12pt Times New Roman, without
            // formatting or highlighting, a page of whole lines at a time from where the last page
            // ended. The page is laid out in points, the unit Mono's printing always draws in; its
            // bounds come in hundredths of an inch.
            string printContent = tcNotesPane.SelectedTab.Controls[0].Text.Substring(m_PrintedLength);
            Font printFont = new Font("Times New Roman", 12);
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // The factor 0.72 turns hundredths of an inch into points: a Letter page 850 by 1100
            // gives an area 592 wide (612 less 20) and 792 high.
            RectangleF printArea = new RectangleF(10, 0, e.PageBounds.Width * 0.72f - 20, e.PageBounds.Height * 0.72f);
            // LineLimit keeps a cut-off last line off the page, so charactersOnPage counts only
            // whole lines.
            StringFormat wholeLines = new StringFormat(StringFormatFlags.LineLimit);
            int charactersOnPage, linesOnPage;
            e.Graphics.MeasureString(printContent, printFont, printArea.Size, wholeLines, out charactersOnPage, out linesOnPage);

            e.Graphics.DrawString(printContent.Substring(0, charactersOnPage), printFont, Brushes.Black, printArea, wholeLines);
            // Printing stops when the page took nothing or when all the remaining text fitted on
            // it.
            e.HasMorePages = charactersOnPage > 0 && charactersOnPage < printContent.Length;
            // For example, with 5000 characters and 3000 fitting on page one, page two starts at
            // 3000; the rest fits, so the count returns to 0 for the next print.
            m_PrintedLength = e.HasMorePages ? m_PrintedLength + charactersOnPage : 0;
        }

        void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbPrintCurrentNote_Click(sender, e);
        }

        void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloseAllNotes();
        }

        void CloseAllNotes()
        {
            //loop through a copy of the open tabpages and close the tab; the live collection shrinks
            //as tabs are removed.
            foreach (TabPage page in tcNotesPane.TabPages.Cast<TabPage>().ToList())
            {
                // Selected first, because CheckSaveNote and closeNoteToolStripMenuItem_Click both
                // act on the selected tab.
                tcNotesPane.SelectedTab = page;

                ns.businessobjects.Note noteToClose = page.Tag as ns.businessobjects.Note;
                if (this.CheckSaveNote(noteToClose))
                {
                    SaveNote(noteToClose);
                }

                // Closes the selected tab, which is this page.
                closeNoteToolStripMenuItem_Click(this, EventArgs.Empty);

            }
        }

        void tsbEncryptNote_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces the selected editor's plain text with its encryption, using the algorithm named
        /// in settings and a password from the user. Formatting is lost, because Text is set.
        /// </summary>
        void encryptNoteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                var crypto = veldevik.util.CryptoClassFactory.Create(m_Settings.DefaultEncryptionAlgorithm);
                
                string password;
                if (InputBox.Get("Encryption Password", 
                    "Enter the password to use for encryption", 
                    "Encrypt Note", 
                    true,
                    out password) == DialogResult.OK)
                {
                    var selectedTab = tcNotesPane.SelectedTab;
                    crypto.Password = password;
                    RichTextBox rtb = selectedTab.Controls[0] as RichTextBox;
                    // Empty text stays empty rather than being encrypted. Setting Text raises
                    // TextChanged, which marks the tab edited.
                    rtb.Text = rtb.Text.Length > 0 ? crypto.Encrypt(rtb.Text) : string.Empty;
                }
            }
        }

        /// <summary>
        /// Reverses encryptNoteToolStripMenuItem1_Click; the same algorithm and password are needed
        /// to get the text back.
        /// </summary>
        void decryptNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                var crypto = veldevik.util.CryptoClassFactory.Create(m_Settings.DefaultEncryptionAlgorithm);
                
                string password;
                if (InputBox.Get("Encryption Password",
                    "Enter the password previously used for encryption",
                    "Encrypt Note",
                    true,
                    out password) == DialogResult.OK)
                {
                    try
                    {
                        TabPage tabPage = tcNotesPane.SelectedTab;
                        crypto.Password = password;
                        RichTextBox rtb = tabPage.Controls[0] as RichTextBox;
                        // Text that is not base64 fails with FormatException; base64 that was not
                        // encrypted this way, or with another password, fails with
                        // CryptographicException. The message lists the reasons the user is shown.
                        rtb.Text = rtb.Text.Length > 0 ? crypto.Decrypt(rtb.Text) : string.Empty;
                    }
                    catch (Exception ex) when (ex is FormatException || ex is System.Security.Cryptography.CryptographicException)
                    {
                        // On failure the editor keeps its text unchanged.
                        MessageBox.Show("Decrypting the note failed; possible reasons include the note is already decrypted, or a different encryption algorithm was used to encrypt the note",
                            "Decrypt Note Failed",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        void encryptNoteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            encryptNoteToolStripMenuItem1_Click(sender, e);
        }

        void decryptNoteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            decryptNoteToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Replaces only the first occurrence of the text, searching from the start, and leaves the
        /// replacement selected. For example, replacing "cat" with "dog" in "a cat and a cat" gives
        /// "a dog and a cat".
        /// </summary>
        void replaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                string strToFind;
                if (InputBox.Get("Text To Find:", 
                    "Enter the text you wish to find", 
                    "Find Text",
                    out strToFind) == DialogResult.OK)
                {

                    string strToReplace;
                    if (InputBox.Get("Text To Replace",
                        "Enter the text you wish to replace",
                        "Replace Text",
                        out strToReplace) == DialogResult.OK)
                    {
                        RichTextBox rtb = tcNotesPane.SelectedTab.Controls[0] as RichTextBox;
                        // Find with no options searches the whole text; -1 means absent, and
                        // nothing is changed.
                        int location = rtb.Find(strToFind);
                        if (location >= 0)
                        {
                            rtb.Select(location, strToFind.Length);
                            rtb.SelectedText = strToReplace;
                            rtb.Select(location, strToReplace.Length);
                            rtb.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the selected note's plain text as XML in a grid laid over the hidden editor.
        /// Saving from the grid hides it and shows the editor again.
        /// </summary>
        void viewAsDataGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                try
                {
                    var currentNote = tcNotesPane.SelectedTab.Tag as ns.businessobjects.Note;
                    // Plain text rather than Rtf, so the grid gets the XML as typed.
                    currentNote.Body = tcNotesPane.SelectedTab.Controls[0].Text;

                    XmlDataGridEditor xmlEditor = new XmlDataGridEditor(currentNote);
                    xmlEditor.SaveXml += (senderSaveXml, eSaveXml) =>
                    {
                        // The grid is looked up by its Name in the tab selected when Save is
                        // pressed.
                        tcNotesPane.SelectedTab.Controls[xmlEditor.Name].Hide();
                        tcNotesPane.SelectedTab.Controls[0].Show();
                    };

                    xmlEditor.XmlError += (senderXmlError, eXmlError) =>
                    {
                        MessageBox.Show("An error occured displaying this file in a grid",
                            "Error Viewing As Grid");
                    };

                    xmlEditor.Dock = DockStyle.Fill;
                    tcNotesPane.SelectedTab.Controls.Add(xmlEditor);
                    tcNotesPane.SelectedTab.Controls[0].Hide();
                }
                catch (XmlException)
                {
                    // Raised while the note's text is read as XML; the editor stays visible, since
                    // it is hidden only after the grid is added.
                    MessageBox.Show("The XML data cannot be shown in a datagrid; the XML data may be corrupt",
                        "Invalid XML Data",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        void tssbOpenNote_Click(object sender, EventArgs e)
        {
            this.openNoteToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Disables the commands that need a tab once no tab is left.
        /// </summary>
        void tcNotesPane_ControlRemoved(object sender, ControlEventArgs e)
        {
            tsbCloseTab.Enabled = closeNoteToolStripMenuItem.Enabled =
                tsbDeleteNote.Enabled = tsbSaveAll.Enabled = (tcNotesPane.TabCount > 0);
        }

        /// <summary>
        /// Creates a new database: a save dialog, with overwrite prompt, picks the file name, then
        /// OpenDatabase opens it.
        /// </summary>
        void databaseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.OverwritePrompt = true;

            OpenDatabase(saveFileDialog);
        }

        /// <summary>
        /// Closes all notes, with save prompts through the old data layer, then asks for a .nsdb
        /// file. On OK the data layer moves to that file and its name is saved as the default.
        /// </summary>
        void OpenDatabase(FileDialog a_FileDialog)
        {
            // Tabs are closed before the dialog opens, so cancelling the dialog still leaves them
            // closed and the old database in use.
            CloseAllNotes();

            a_FileDialog.AddExtension = true;
            a_FileDialog.CheckPathExists = true;
            a_FileDialog.DefaultExt = ".nsdb";
            a_FileDialog.Filter = "n-squared database (*.nsdb)|*.nsdb";
            a_FileDialog.ValidateNames = true;

            if (a_FileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = a_FileDialog.FileName;

                m_DataLayer = new ns.dataaccess.NoteDataAccess(fileName);
                m_Settings.DefaultDatabaseName = fileName;
                m_Settings.Save();

                OnDatabaseChanged();
            }
        }

        /// <summary>
        /// Shows the data layer's file in the status bar and reloads favorites from that database.
        /// </summary>
        void OnDatabaseChanged()
        {
            tsslCurrentDatabase.Text = m_DataLayer.DataBaseFile;

            ConfigureFavoritesMenu();
        }

        /// <summary>
        /// Opens an existing database after confirming that open tabs will close. After Yes the
        /// tabs are already closed, so CloseAllNotes in OpenDatabase finds none.
        /// </summary>
        void databaseToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            bool open = true;

            if (tcNotesPane.TabCount > 0)
            {
                if (MessageBox.Show("This will close all open notes, continue?",
                    "Close Open Notes",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CloseAllNotes();
                }

                else
                {
                    open = false;
                }
            }

            if (open)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;

                OpenDatabase(openFileDialog);
            }
        }

        void tcNotesPane_TabIndexChanged(object sender, EventArgs e)
        {
            // With no tab selected, the null-conditional gives null and the title stays unchanged.
            ns.businessobjects.Note n = tcNotesPane.SelectedTab?.Tag as ns.businessobjects.Note;
            if (n != null)
            {
                this.Text = "n-squared - " + n.Name;
            }
            

        }

        void quickNewNoteInNewTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the New Tab toolbar button.
            addTab_Click(sender, e);
        }

        /// <summary>
        /// Saves the selected tab's note to the database with its Rtf, so formatting is kept.
        /// </summary>
        void saveNoteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                
                ns.businessobjects.Note currentNote = tcNotesPane.SelectedTab.Tag as ns.businessobjects.Note;
                currentNote.Body = (tcNotesPane.SelectedTab.Controls[0] as RichTextBox).Rtf;
                currentNote.StoreLocation = ns.businessobjects.NoteStorageLocations.Database;
                
                SaveNote(currentNote);
                // The title is reset to the note's name, which the name prompt may have changed,
                // and this drops the edit star.
                tcNotesPane.SelectedTab.Text = currentNote.Name;
            }
        }

        /// <summary>
        /// Saves the selected tab's plain text to a file chosen by the user. The note's Name
        /// becomes the full path and its location FileSystem, and StoreNote runs whether or not the
        /// note has changes.
        /// </summary>
        void saveNoteToFileSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.DefaultExt = ".txt";
            saveFileDialog.Filter = "Text File(*.txt)|*.txt|All Files(*.*)|*.*";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Title = "Save Note";

            if (tcNotesPane.TabCount > 0 && saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ns.businessobjects.Note currentNote = tcNotesPane.SelectedTab.Tag as ns.businessobjects.Note;
                currentNote.Body = tcNotesPane.SelectedTab.Controls[0].Text;
                currentNote.Name = saveFileDialog.FileName;
                currentNote.StoreLocation = ns.businessobjects.NoteStorageLocations.FileSystem;

                if (StoreNote(currentNote))
                {
                    // Only a successful save retitles the tab with the path.
                    tcNotesPane.SelectedTab.Text = currentNote.Name;
                }
            }
        }

        /// <summary>
        /// Opens the language editor without blocking. When it saves, the Languages menu is rebuilt
        /// from the list it hands back, and each setting is stored.
        /// </summary>
        void addNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAddLanguage frm = new frmAddLanguage();
            frm.SaveLanguage += (saveLanguageSender, saveLanguageEventArgs) =>
            {

                // Removes every item except the three fixed ones, so ConfigureLanguagesMenu can
                // add the fresh list without duplicates.
                for (int i = 0; i < this.languagesToolStripMenuItem.DropDownItems.Count; i++)
                {
                    if (!object.ReferenceEquals(languagesToolStripMenuItem.DropDownItems[i], addNewToolStripMenuItem) &&
                        !object.ReferenceEquals(languagesToolStripMenuItem.DropDownItems[i], languagesSeperator) &&
                        !object.ReferenceEquals(languagesToolStripMenuItem.DropDownItems[i], noneToolStripMenuItem))
                    {
                        languagesToolStripMenuItem.DropDownItems.RemoveAt(i);
                        // RemoveAt shifts later items down one place, so the index steps back to
                        // test the item that moved into slot i.
                        i--;
                    }
                }

                foreach (ns.businessobjects.SyntaxSettings settings in saveLanguageEventArgs.LanguageSettings)
                {
                    ns.dataaccess.LanguageSupportDataAccess.Instance.Save(settings);
                }

                ConfigureLanguagesMenu(saveLanguageEventArgs.LanguageSettings);

            };
            frm.Show();
        }

        /// <summary>
        /// After the modal search window closes, opens each selected file as a note, read through
        /// m_DataLayer.Get by full path; files it returns null for are skipped.
        /// </summary>
        void findInFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFindInFiles f = new frmFindInFiles();
            f.ShowDialog();

            ns.businessobjects.Note toLoad;
            foreach (FileInfo fI in f.SelectedFiles)
            {
                toLoad = m_DataLayer.Get(fI.FullName);
                if (toLoad != null)
                {
                    AddTabPage(toLoad);
                }
            }
        }

        void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0 && 
                InputBox.Get("Text To Find:",
                "Enter the text you wish to find",
                "Find Text",
                out textToFind) == DialogResult.OK)
            {
                RichTextBox rtb = tcNotesPane.SelectedTab.Controls[0] as RichTextBox;
                // Stores the result for Find Next, which starts afresh; Find returns -1 when the
                // text is absent.
                firstFindLocation = rtb.Find(this.textToFind);
                // Reset so the next Find Next starts after this result.
                continueFindLocation = 0;
                if (firstFindLocation >= 0)
                {
                    rtb.Select(firstFindLocation, textToFind.Length);
                    rtb.Focus();
                }
            }
        }

        /// <summary>
        /// Selects the next occurrence after the last one found. In "abcabc", Find gives "bc" at 1;
        /// Find Next then searches from 1 + 2 = 3 and finds it at 4.
        /// </summary>
        void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0 && !string.IsNullOrEmpty(this.textToFind))
            {
                RichTextBox rtb = tcNotesPane.SelectedTab.Controls[0] as RichTextBox;
                if (continueFindLocation == 0)
                {
                    // The search starts one text length past the previous match, so overlapping
                    // matches are not found.
                    continueFindLocation = rtb.Find(this.textToFind, firstFindLocation + textToFind.Length, RichTextBoxFinds.None);
                }
                else
                {
                    continueFindLocation = rtb.Find(this.textToFind, continueFindLocation + textToFind.Length, RichTextBoxFinds.None);
                }

                if (continueFindLocation > 0)
                {
                    rtb.Select(continueFindLocation, textToFind.Length);
                    rtb.Focus();
                }
            }
        }

        /// <summary>
        /// Toggles bullets on the selected paragraphs of the editor.
        /// </summary>
        void tsbBulletPoints_Click(object sender, EventArgs e)
        {
            if (tcNotesPane.TabCount > 0)
            {
                RichTextBox rtb = tcNotesPane.SelectedTab.Controls[0] as RichTextBox;
                if (rtb != null)
                {
                    rtb.SelectionBullet = !rtb.SelectionBullet;
                    if (rtb.SelectionBullet)
                    {
                        // A 13-pixel hanging indent sets wrapped lines of a bulleted paragraph in
                        // from the bullet.
                        rtb.SelectionHangingIndent = 13;
                    }
                }
            }
        }

        void userSearch_Click(object sender, EventArgs e)
        {
            // The toolbar's search button runs the same prompt as Edit > Find.
            this.findToolStripMenuItem_Click(sender, e);
        }

        
    }
}
