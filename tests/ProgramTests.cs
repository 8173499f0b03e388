/*
 * xUnit tests drive the n-squared main window through start-up, Options, About and Exit, then
 * check what the user would see: tab text, the status label, recorded captions, saved settings and
 * files on disk. Each test works inside a using block on its setup object, and most tests dispose
 * their form before that block ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using n_squared;
using Xunit;

namespace nsquared.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Start_OpensNoteFileInTabWithItsLines_AndNamesDatabase()
        {
            using (var ui = new Ui())
            {
                string noteFile = Path.Combine(ui.Folder, "todo.txt");
                File.WriteAllText(noteFile, "buy milk\nand bread\n");
                var form = ui.Start(noteFile);

                var tabs = Ui.Field<TabControl>(form, "tcNotesPane");
                Assert.Equal(1, tabs.TabCount);
                // The tab's first control must show the file's exact text, newline characters
                // included, so any change to the contents on loading would fail this check.
                Assert.Equal("buy milk\nand bread\n", tabs.TabPages[0].Controls[0].Text);
                Assert.Equal(Path.Combine(ui.Folder, "notes.nsdb"), Ui.Field<ToolStripStatusLabel>(form, "tsslCurrentDatabase").Text);
                // An empty Captions list is the expected result when the note file and the
                // database both open normally.
                Assert.Empty(ui.Captions);
            }
        }

        [Fact]
        public void Start_WithMissingDatabase_ReportsItAndFallsBackToDefault()
        {
            using (var ui = new Ui(a_DatabaseExists: false))
            {
                ui.Press(DialogResult.OK);
                // An empty argument array means no note file is opened at start-up.
                var form = new MainForm(new string[0]);

                Assert.Equal(new[] { "Cannot Find Database" }, ui.Captions);
                // The fallback name ends in 1, and a file of that name must also exist in the same
                // folder.
                Assert.Equal("default1.nsdb", new nsquaredSettings().DefaultDatabaseName);
                Assert.True(File.Exists(Path.Combine(ui.Folder, "default1.nsdb")));
                form.Dispose();
            }
        }
        [Fact]
        public void Options_AfterTheFirstStart_ShowTheDefaults_ThenAreSavedAndShownAgain()
        {
            using (var ui = new Ui(a_DatabaseExists: false, a_FirstStart: true))
            {
                ui.Press(DialogResult.OK);
                var form = new MainForm(new string[0]);
                string[] shown = null;
                // Both openings of the dialog overwrite shown, so each assertion sees only the
                // values from the dialog just opened.
                Action<Form> readShown = f => shown = new[] { Ui.Find<TextBox>(f, "tbDatabaseName").Text,
                    Ui.Find<ComboBox>(f, "cbDefaultStorageType").SelectedItem.ToString(),
                    Ui.Find<ComboBox>(f, "cbDefaultEncryptionAlgorithm").Text };
                // The callback is registered before the menu click, because the assertion straight
                // after that click expects shown to be filled.
                ui.Then(f =>
                {
                    readShown(f);
                    Ui.Find<TextBox>(f, "tbDatabaseName").Text = "other.nsdb";
                    // FileSystem differs from the Database default, so the second reading can only
                    // match if the choice was saved.
                    Ui.Find<ComboBox>(f, "cbDefaultStorageType").SelectedItem = ns.businessobjects.NoteStorageLocations.FileSystem;
                    Ui.Find<ComboBox>(f, "cbDefaultEncryptionAlgorithm").Text = "TripleDES";
                    Ui.Find<Button>(f, "btnSave").PerformClick();
                });
                Ui.Click(form, "optionsToolStripMenuItem_Click");
                Assert.Equal(new[] { "default1.nsdb", "Database", "Rijndael" }, shown);

                ui.Then(f =>
                {
                    readShown(f);
                    // The values are read before Cancel, so closing this second dialog cannot
                    // change what is checked.
                    Ui.Find<Button>(f, "btnCancel").PerformClick();
                });
                Ui.Click(form, "optionsToolStripMenuItem_Click");

                Assert.Equal(new[] { "other.nsdb", "FileSystem", "TripleDES" }, shown);
                form.Dispose();
            }
        }

        [Fact]
        public void About_OpensItsWindow_AndThePageShipsWithTheProgram()
        {
            using (var ui = new Ui())
            {
                var form = new MainForm(new string[0]);
                ui.Then(f => f.Close());
                Ui.Click(form, "aboutNoteSakeToolStripMenuItem_Click");

                Assert.Equal(new[] { "About n-squared" }, ui.Captions);
                // The page must sit in a Resources folder under the base directory, so the build
                // has to place it in its output.
                Assert.True(File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resources", "aboutNSquared.htm")));
                form.Dispose();
            }
        }

        [Fact]
        public void Exit_ClosesTheMainWindow()
        {
            using (var ui = new Ui())
            {
                var form = new MainForm(new string[0]);
                form.Show();
                Ui.Click(form, "exitNoteSakeToolStripMenuItem_Click");
                Ui.Pump();

                // The window is expected to be hidden only after Pump returns, not straight after
                // the click.
                Assert.False(form.Visible);
            }
        }
    }
}
