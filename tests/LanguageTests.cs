/*
 * Tests syntax languages. They are added and edited in the Edit Languages dialog and show up as
 * Languages menu items, each holding its SyntaxSettings in Tag. Picking one colours a note's
 * keywords, comments, strings and numbers. Languages persist across restarts of the form, and so
 * does the language chosen for a saved note. The helpers find a menu item by text, run the dialog
 * with a chosen closing button, and read the colour of some text.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using n_squared;
using ns.businessobjects;
using Xunit;

namespace nsquared.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Returns null when no item has that text, and throws if two do.
        /// </summary>
        static ToolStripMenuItem LanguageItem(MainForm a_Form, string a_Name)
        {
            return Ui.Field<ToolStripMenuItem>(a_Form, "languagesToolStripMenuItem").DropDownItems
                .OfType<ToolStripMenuItem>().SingleOrDefault(i => i.Text == a_Name);
        }

        /// <summary>
        /// The dialog is found among the open forms, so exactly one must be open; it closes with
        /// Save unless another button is named.
        /// </summary>
        static void EditLanguages(MainForm a_Form, System.Action<frmAddLanguage> a_Edit, string a_Button = "btnSave")
        {
            Ui.Click(a_Form, "addNewToolStripMenuItem_Click");
            var dialog = Application.OpenForms.OfType<frmAddLanguage>().Single();
            a_Edit(dialog);
            Ui.Find<Button>(dialog, a_Button).PerformClick();
        }

        /// <summary>Adds a language with a blue keyword colour through Edit Languages.</summary>
        static void AddLanguage(MainForm a_Form, string a_Name, string a_CommentChars, params string[] a_Keywords)
        {
            EditLanguages(a_Form, dialog =>
            {
                // Add creates a language and shows it in the property grid, where its fields are
                // set.
                Ui.Find<Button>(dialog, "btnAdd").PerformClick();
                var language = (SyntaxSettings)Ui.Find<PropertyGrid>(dialog, "pgLanguage").SelectedObject;
                language.LanguageName = a_Name;
                language.Keywords.AddRange(a_Keywords);
                language.CommentChars = a_CommentChars;
                language.KeywordColor = Color.Blue;
            });
        }

        /// <summary>
        /// Selects the first occurrence and reads its colour; text that isn't present gives a start
        /// of -1, which Select rejects.
        /// </summary>
        static Color ColourAt(RichTextBox a_Editor, string a_Text)
        {
            a_Editor.Select(a_Editor.Text.IndexOf(a_Text), a_Text.Length);
            return a_Editor.SelectionColor;
        }

        [Fact]
        public void EditLanguages_ThenPickOne_ColoursTheNote_AndLanguagesLastAfterRestart_NotAfterCancel()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                AddLanguage(form, "C", "//", "int", "return");
                Assert.NotNull(LanguageItem(form, "C"));

                Ui.Click(form, "addTab_Click");
                var rtb = Ui.Editor(form);
                // Only the keyword colour is set on the language, so the green comment, gray
                // string and red number come from the highlighting itself.
                rtb.Text = "int x = 42; // answer\nreturn \"hi\";";
                LanguageItem(form, "C").PerformClick();
                Assert.Equal(Color.Blue.ToArgb(), ColourAt(rtb, "int").ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), ColourAt(rtb, "return").ToArgb());
                Assert.Equal(Color.Green.ToArgb(), ColourAt(rtb, "// answer").ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), ColourAt(rtb, "\"hi\"").ToArgb());
                Assert.Equal(Color.Red.ToArgb(), ColourAt(rtb, "42").ToArgb());

                // None removes the colouring, so keywords and numbers return to the editor's fore
                // colour.
                Ui.Field<ToolStripMenuItem>(form, "noneToolStripMenuItem").PerformClick();
                Assert.Equal(rtb.ForeColor.ToArgb(), ColourAt(rtb, "int").ToArgb());
                Assert.Equal(rtb.ForeColor.ToArgb(), ColourAt(rtb, "42").ToArgb());
                form.Dispose();

                // A new form reads C back from storage, with keywords in order and the blue
                // colour.
                form = ui.Start();
                var saved = (SyntaxSettings)LanguageItem(form, "C").Tag;
                Assert.Equal(new[] { "int", "return" }, saved.Keywords);
                Assert.Equal(Color.Blue.ToArgb(), saved.KeywordColor.ToArgb());
                // Cancel drops every change made in the dialog, both the edits to C and the added
                // language.
                EditLanguages(form, dialog =>
                {
                    Ui.Find<ListBox>(dialog, "lbLanguages").SelectedIndex = 0;
                    var c = (SyntaxSettings)Ui.Find<PropertyGrid>(dialog, "pgLanguage").SelectedObject;
                    c.KeywordColor = Color.Orange;
                    c.Keywords.Add("for");
                    Ui.Find<Button>(dialog, "btnAdd").PerformClick();
                }, "btnCancel");
                saved = (SyntaxSettings)LanguageItem(form, "C").Tag;
                Assert.Equal(new[] { "int", "return" }, saved.Keywords);
                Assert.Equal(Color.Blue.ToArgb(), saved.KeywordColor.ToArgb());
                // The language added before Cancel must not exist, so only C is listed; the
                // keyword added here is saved.
                EditLanguages(form, dialog =>
                {
                    var list = Ui.Find<ListBox>(dialog, "lbLanguages");
                    Assert.Single(list.Items);
                    list.SelectedIndex = 0;
                    ((SyntaxSettings)Ui.Find<PropertyGrid>(dialog, "pgLanguage").SelectedObject).Keywords.Add("while");
                });
                form.Dispose();

                form = ui.Start();
                Assert.Equal(new[] { "int", "return", "while" }, ((SyntaxSettings)LanguageItem(form, "C").Tag).Keywords);
                form.Dispose();
            }
        }

        [Fact]
        public void PickedLanguage_IsKeptWithTheNote_AcrossSaveAndOpen()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                AddLanguage(form, "MySQL", "--", "select", "from");
                // Disposing and restarting makes the language come from storage, not from the
                // running form.
                form.Dispose();

                form = ui.Start();
                Ui.Click(form, "addTab_Click");
                Ui.Editor(form).Text = "select name from people -- all";
                LanguageItem(form, "MySQL").PerformClick();
                // The name asked on first save.
                ui.Type("query1");
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                form.Dispose();

                form = ui.Start();
                ui.Then(f =>
                {
                    Ui.Find<ListBox>(f, "lbNotes").SelectedIndex = 0;
                    Ui.Find<Button>(f, "btnOpen").PerformClick();
                });
                Ui.Click(form, "tssbOpenNote_Click");

                var rtb = Ui.Editor(form);
                Assert.Equal(Color.Blue.ToArgb(), ColourAt(rtb, "from").ToArgb());
                Assert.Equal(Color.Green.ToArgb(), ColourAt(rtb, "-- all").ToArgb());
                // Opening the note must not add a second MySQL item to the menu.
                Assert.Single(Ui.Field<ToolStripMenuItem>(form, "languagesToolStripMenuItem").DropDownItems
                    .OfType<ToolStripMenuItem>(), i => i.Text == "MySQL");
                form.Dispose();
            }
        }
    }
}
