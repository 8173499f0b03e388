/*
 * Covers notes in the main form: naming them in tabs, saving to the database and to files, and
 * save-all. It also covers opening saved notes, closing with changes, deleting notes and
 * favorites, and switching databases. Each test gives the text and button answers its prompts need
 * before the click that raises them. It then checks tab titles, captions and the stored notes.
 * Stored bodies are RTF, so some checks load them into a RichTextBox to read plain text.
 * ChooseFile fills in the platform file dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using n_squared;
using Xunit;

namespace nsquared.Tests
{
    public class NoteTests
    {
        [Fact]
        public void NewNote_RefusesReservedCharactersThenOpensNamedTab()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                bool refused = false;
                string message = null;
                ui.Then(f =>
                {
                    // A name containing ":" is refused: the dialog stays open with no result and
                    // shows the validation text, and a valid name then closes it.
                    Ui.Find<TextBox>(f, "tbInput").Text = "a:b";
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                    refused = f.Visible && f.DialogResult == DialogResult.None;
                    message = Ui.Find<Label>(f, "lblValidation").Text;
                    Ui.Find<TextBox>(f, "tbInput").Text = "plan";
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                });
                // The first click makes the named note; the second adds an unnamed tab.
                Ui.Click(form, "inNewTabToolStripMenuItem_Click");
                Ui.Click(form, "addTab_Click");

                Assert.True(refused);
                Assert.Equal("The name you have entered for the note cannot be saved to the file system.", message);
                // The added tab gets the default title text2.txt, after the named tab.
                Assert.Equal(new[] { "plan", "text2.txt" }, Ui.Tabs(form).TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal("", Ui.Tabs(form).TabPages[0].Controls[0].Text.Trim());
                form.Dispose();
            }
        }

        [Fact]
        public void SaveNote_AsksNameOfNeverSavedNoteThenUpdatesIt()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                // The answers for the new note's prompts; the tab ends up titled with the second,
                // "plan".
                ui.Type("draft").Type("plan");
                Ui.Click(form, "newNoteInNewTabToolStripMenuItem_Click");
                Ui.Edit(form, "first");
                // The first save stores the note, and the second, through the other save entry,
                // updates it without asking a name.
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                Ui.Edit(form, "second");
                Ui.Click(form, "saveNoteToolStripMenuItem1_Click");

                // Zero pending means every given answer was used, no more and no less.
                Assert.Equal(0, ui.Pending);
                Assert.Equal("plan", Ui.Tabs(form).SelectedTab.Text);
                var stored = ui.Database().Get();
                Assert.Equal("plan", Assert.Single(stored).Name);
                Assert.Contains("second", stored[0].Body);
                form.Dispose();
            }
        }

        [Fact]
        public void TabsOfANoteFileAndOfAFavoriteAddedInTheSameRun_HoldTheirNote_SoSaveNoteStoresIt()
        {
            using (var ui = new Ui())
            {
                // The form starts with a note file from disk.
                string noteFile = Path.Combine(ui.Folder, "todo.txt");
                File.WriteAllText(noteFile, "buy milk");
                var form = ui.Start(noteFile);
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                // A blank favorite name is given; the favorite becomes the third Favorites menu
                // item, and clicking it opens its note in a tab.
                ui.Type("");
                Ui.Click(form, "addNoteToFavoritesToolStripMenuItem_Click");
                Ui.Field<ToolStripMenuItem>(form, "favoritesToolStripMenuItem").DropDownItems[2].PerformClick();
                Ui.Edit(form, "buy bread");
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");

                // Saving from the favorite's tab updates the same stored note, still named by the
                // file path.
                var stored = Assert.Single(ui.Database().Get());
                Assert.Equal(noteFile, stored.Name);
                Assert.Contains("buy bread", stored.Body);
                form.Dispose();
            }
        }

        [Fact]
        public void NewTabs_AreSelected_AndOneOfAnOpenNameOrOfNoNameOpensBesideTheOthers()
        {
            using (var ui = new Ui())
            {
                var form = ui.StartWithNote("");
                var tabs = Ui.Tabs(form);
                // The added tab becomes selected, at index 1.
                Ui.Click(form, "addTab_Click");
                Assert.Equal(1, tabs.SelectedIndex);
                // Closing tab 0 leaves the added tab, and a second added tab is again titled
                // text2.txt. A note given a blank name has an empty title and goes last, giving
                // the order asserted.
                tabs.SelectedIndex = 0;
                Ui.Click(form, "tsbCloseTab_Click");
                Ui.Click(form, "addTab_Click");
                ui.Type("");
                Ui.Click(form, "newNoteInNewTabToolStripMenuItem_Click");

                Assert.Equal(new[] { "text2.txt", "text2.txt", "" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Assert.Equal(2, tabs.SelectedIndex);
                // Tabs with the same title still hold separate Note objects.
                Assert.NotSame(tabs.TabPages[0].Tag, tabs.TabPages[1].Tag);
                form.Dispose();
            }
        }

        [Fact]
        public void SavingANoteAgain_AddsNoEmptyLines_AndLeavesItUnchanged()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                Ui.Click(form, "addTab_Click");
                Ui.Editor(form).Text = "one line";
                ui.Type("plan");
                // Three saves; only the first asks for a name.
                for (int i = 0; i < 3; i++)
                {
                    Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                }
                Ui.Click(form, "tsbCloseTab_Click");

                // The single caption is that name prompt; closing the saved tab asks nothing.
                Assert.Equal(new[] { "Note Name" }, ui.Captions);
                var stored = Assert.Single(ui.Database().Get());
                // Loaded back, the stored RTF gives the line with one newline, so repeat saves add
                // no empty lines.
                var shown = new RichTextBox { Rtf = stored.Body };
                Assert.Equal("one line\n", shown.Text);
                form.Dispose();
            }
        }

        [Fact]
        public void SaveToFileSystem_WritesTheTextToTheChosenFile()
        {
            using (var ui = new Ui())
            {
                var form = ui.StartWithNote("to the disk");
                string file = Path.Combine(ui.Folder, "out.txt");
                // The file dialog gets the path and Save, and Yes answers the prompt that follows.
                ui.Then(f => ChooseFile(f, file, "Save")).Press(DialogResult.Yes);
                Ui.Click(form, "saveNoteToFileSystemToolStripMenuItem_Click");

                Assert.Equal("to the disk", File.ReadAllText(file).TrimEnd());
                // The tab is retitled with the file's full path.
                Assert.Equal(file, Ui.Tabs(form).SelectedTab.Text);
                form.Dispose();
            }
        }

        [Fact]
        public void SaveAll_SavesEveryOpenNote_AskingNameOfNeverSavedOnes()
        {
            using (var ui = new Ui())
            {
                // Both notes come from files. Deleting the second one's folder after start makes
                // only that save fail.
                string kept = Path.Combine(ui.Folder, "kept.txt"), gone = Path.Combine(ui.Folder, "gone", "gone.txt");
                File.WriteAllText(kept, "three");
                Directory.CreateDirectory(Path.GetDirectoryName(gone));
                File.WriteAllText(gone, "four");
                var form = ui.Start(kept, gone);
                Directory.Delete(Path.GetDirectoryName(gone), true);
                Ui.Click(form, "addTab_Click");
                Ui.Edit(form, "one");
                Ui.Click(form, "addTab_Click");
                Ui.Edit(form, "two");
                // The first two characters of "two" turn red, to check that formatting survives
                // the save.
                Ui.Editor(form).Select(0, 2);
                Ui.Editor(form).SelectionColor = System.Drawing.Color.Red;
                // OK dismisses the save failure; "first" and "second" name the two new notes in
                // tab order.
                ui.Press(DialogResult.OK).Type("first").Type("second");
                Ui.Click(form, "tsbSaveAll_Click");

                Assert.Equal(0, ui.Pending);
                Assert.Equal("Save Note Failed", ui.Captions[0]);
                // The note whose save failed keeps HasChanges.
                Assert.True(((ns.businessobjects.Note)Ui.Tabs(form).TabPages[1].Tag).HasChanges);
                Assert.Equal("three", File.ReadAllText(kept).TrimEnd());
                var stored = ui.Database().Get();
                // Only the two new notes reach the database; the file notes were written to their
                // files.
                Assert.Equal(new[] { "first:one", "second:two" }, stored.Select(n => n.Name + ":" + new RichTextBox { Rtf = n.Body }.Text.Trim()).OrderBy(x => x));
                // The red colour-table entry shows the RTF formatting was stored.
                Assert.Contains("\\red255", stored.Single(n => n.Name == "second").Body);
                form.Dispose();
            }
        }

        [Fact]
        public void OpenNote_ListsEachSavedNoteOnce_NarrowsByName_AndOpensTheChosen()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                foreach (string name in new[] { "plan", "shopping" })
                {
                    ui.Type(name).Type(name);
                    Ui.Click(form, "newNoteInNewTabToolStripMenuItem_Click");
                    Ui.Edit(form, name + " text");
                    Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                }
                // One note gets a favorite, so the list check shows each saved note only once even
                // so.
                ui.Type("");
                Ui.Click(form, "addNoteToFavoritesToolStripMenuItem_Click");
                Ui.Click(form, "closeAllToolStripMenuItem_Click");

                string[] listed = null, narrowed = null;
                int tabsWhileOpen = -1;
                ui.Then(f =>
                {
                    var list = Ui.Find<ListBox>(f, "lbNotes");
                    listed = list.Items.Cast<ns.businessobjects.Note>().Select(n => n.Name).OrderBy(n => n).ToArray();
                    // Typing "hop" narrows the list to names containing it.
                    Ui.Find<TextBox>(f, "tbSearch").Text = "hop";
                    narrowed = list.Items.Cast<ns.businessobjects.Note>().Select(n => n.Name).ToArray();
                    list.SelectedIndex = 0;
                    // Counts the tabs as the dialog closes, before the chosen note is opened.
                    f.FormClosing += (s, e) => tabsWhileOpen = Ui.Tabs(form).TabCount;
                    Ui.Find<Button>(f, "btnOpen").PerformClick();
                });
                Ui.Click(form, "tssbOpenNote_Click");

                // The chosen notes reach the main window once the dialog has closed.
                Assert.Equal(0, tabsWhileOpen);
                Assert.Equal(new[] { "plan", "shopping" }, listed);
                Assert.Equal(new[] { "shopping" }, narrowed);
                Assert.Equal("shopping", Assert.Single(Ui.Tabs(form).TabPages.Cast<TabPage>()).Text);
                Assert.Contains("shopping text", Ui.Editor(form).Text);
                form.Dispose();
            }
        }

        [Fact]
        public void Closing_OffersToSaveChangedNotes()
        {
            using (var ui = new Ui())
            {
                // Typed, and closed before the editor is left.
                var form = ui.Start();
                Ui.Click(form, "addTab_Click");
                Ui.Editor(form).Text = "kept";
                // Closing the changed tab asks Save Changes?, then, after Yes, the note name.
                ui.Press(DialogResult.Yes).Type("kept");
                Ui.Click(form, "tsbCloseTab_Click");
                Ui.Click(form, "addTab_Click");
                Ui.Edit(form, "dropped");
                // No on Close All drops the second note unsaved.
                ui.Press(DialogResult.No);
                Ui.Click(form, "closeAllToolStripMenuItem_Click");
                Ui.Click(form, "addTab_Click");
                Ui.Edit(form, "on exit");
                // On exit, Yes answers Close Open Notes, Yes answers Save Changes?, and the name
                // follows.
                ui.Press(DialogResult.Yes).Press(DialogResult.Yes).Type("on exit");
                form.Close();

                // The captions follow that order: two for the closed tab, one for Close All, three
                // for exit.
                Assert.Equal(new[] { "Save Changes?", "Note Name", "Save Changes?", "Close Open Notes", "Save Changes?", "Note Name" }, ui.Captions);
                Assert.Equal(0, Ui.Tabs(form).TabCount);
                var stored = ui.Database().Get();
                Assert.Equal(new[] { "kept", "on exit" }, stored.Select(n => n.Name).OrderBy(n => n));
                Assert.Contains("kept", stored.Single(n => n.Name == "kept").Body);
            }
        }

        [Fact]
        public void DeleteNote_RemovesTheNoteAndItsFavorites_NotANoteOfTheSameText()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                // Answers in order: two for "other", two for "plan", and a blank favorite name.
                ui.Type("other").Type("other").Type("plan").Type("plan").Type("");
                Ui.Click(form, "newNoteInNewTabToolStripMenuItem_Click");
                Ui.Edit(form, "text");
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                Ui.Click(form, "newNoteInNewTabToolStripMenuItem_Click");
                Ui.Edit(form, "text");
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                Ui.Click(form, "addNoteToFavoritesToolStripMenuItem_Click");
                // OK confirms deleting the current note, "plan".
                ui.Press(DialogResult.OK);
                Ui.Click(form, "tsbDeleteNote_Click");

                Assert.Equal(1, Ui.Tabs(form).TabCount);
                // "other" has the same text as "plan" but stays, so the delete matches by note,
                // not by text.
                Assert.Equal("other", Assert.Single(ui.Database().Get()).Name);
                Assert.Empty(new ns.dataaccess.FavoriteDataAccess(new nsquaredSettings().DefaultDatabaseName).GetAll());
                // The favorite is gone both from storage and from the menu, which keeps only its
                // two fixed items.
                Assert.Equal(2, Ui.Field<ToolStripMenuItem>(form, "favoritesToolStripMenuItem").DropDownItems.Count);
                form.Dispose();
            }
        }

        [Fact]
        public void NewAndOpenDatabase_SwitchTheStatusBarAndAreRemembered()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                string second = Path.Combine(ui.Folder, "second.nsdb");
                // A new database is chosen through a Save dialog and becomes current.
                ui.Then(f => ChooseFile(f, second, "Save"));
                Ui.Click(form, "databaseToolStripMenuItem1_Click");
                Assert.Equal(second, Ui.Field<ToolStripStatusLabel>(form, "tsslCurrentDatabase").Text);

                // Settings now name the new database as the default.
                string first = new nsquaredSettings().DefaultDatabaseName;
                Assert.Equal(second, first);
                string original = Path.Combine(ui.Folder, "notes.nsdb");
                // Opening the first database switches back and updates the setting too.
                ui.Then(f => ChooseFile(f, original, "Open"));
                Ui.Click(form, "databaseToolStripMenuItem2_Click");

                Assert.Equal(original, Ui.Field<ToolStripStatusLabel>(form, "tsslCurrentDatabase").Text);
                Assert.Equal(original, new nsquaredSettings().DefaultDatabaseName);
                form.Dispose();
            }
        }

        [Fact]
        public void Favorites_AddWithBlankName_OpenFromMenu_DeleteByRightClick()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                ui.Type("plan").Type("plan").Type("");
                Ui.Click(form, "newNoteInNewTabToolStripMenuItem_Click");
                Ui.Edit(form, "text");
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                Ui.Click(form, "addNoteToFavoritesToolStripMenuItem_Click");
                Ui.Click(form, "closeAllToolStripMenuItem_Click");
                form.Dispose();

                form = ui.Start();
                var menu = Ui.Field<ToolStripMenuItem>(form, "favoritesToolStripMenuItem");
                // Index 2 is the first favorite after the two fixed items.
                var favorite = menu.DropDownItems[2];
                Assert.Equal("plan", favorite.Text);
                favorite.PerformClick();
                Assert.Contains("text", Ui.Editor(form).Text);

                // The delete handler takes the favorite from its own Tag; Yes confirms.
                Ui.Field<ToolStripMenuItem>(form, "deleteToolStripMenuItem").Tag = favorite;
                ui.Press(DialogResult.Yes);
                Ui.Click(form, "deleteToolStripMenuItem_Click");
                Assert.Equal(2, menu.DropDownItems.Count);
                Assert.Empty(new ns.dataaccess.FavoriteDataAccess(new nsquaredSettings().DefaultDatabaseName).GetAll());
                form.Dispose();
            }
        }

        /// <summary>Answers Mono's file dialog: types the path and presses its Open or Save button.</summary>
        static void ChooseFile(Form a_Dialog, string a_Path, string a_Button)
        {
            // The only empty combo box is the file name box, which gets the path.
            a_Dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = a_Path;
            a_Dialog.Controls.OfType<Button>().Single(b => b.Text == a_Button).PerformClick();
        }
    }
}
