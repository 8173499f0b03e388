/*
 * Drives the note editor's main form through its menu and toolbar handlers. It checks what each
 * handler does to the editor text, the selection, the open tabs and the dialog captions. Each test
 * starts a form and gives the answers its dialogs need before the click that raises them. It then
 * asserts on the RichTextBox and disposes the form before the ui scope ends. Handlers and controls
 * are named by string, so renaming one in the form breaks these tests at run time, not at compile
 * time.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using n_squared;
using Xunit;

namespace nsquared.Tests
{
    public class EditingTests
    {
        [Fact]
        public void Editing_WordWrapCutCopyPasteAndBullets()
        {
            using (var ui = new Ui())
            {
                var form = ui.StartWithNote("alpha beta");
                var rtb = Ui.Editor(form);

                Ui.Field<ToolStripMenuItem>(form, "wordWrapToolStripMenuItem").PerformClick();
                // The menu item's Checked state toggles on click, and the editor's WordWrap must
                // follow it whichever way it started.
                Assert.Equal(Ui.Field<ToolStripMenuItem>(form, "wordWrapToolStripMenuItem").Checked, rtb.WordWrap);
                Assert.StartsWith("alpha beta", rtb.Text);

                // Six characters take "alpha " with its space, so the remaining text starts with
                // "beta".
                rtb.Select(0, 6);
                Ui.Click(form, "cutToolStripMenuItem_Click");
                Assert.StartsWith("beta", rtb.Text);
                // The cut text is pasted after everything else, so only Contains can be checked.
                rtb.Select(rtb.TextLength, 0);
                Ui.Field<MenuItem>(form, "pasteMenuItem").PerformClick();
                Assert.Contains("alpha", rtb.Text);
                // The copy takes "beta", and pasting at position 0 with an empty selection inserts
                // it in front, giving "betabeta".
                rtb.Select(0, 4);
                Ui.Field<MenuItem>(form, "copyMenuItem").PerformClick();
                rtb.Select(0, 0);
                Ui.Click(form, "pasteToolStripMenuItem_Click");
                Assert.StartsWith("betabeta", rtb.Text);

                // Mono's RichTextBox keeps no bullets, so only the call itself is tried here.
                Ui.Click(form, "tsbBulletPoints_Click");

                // Find is given "beta" and a No answer, and its result is not asserted; the
                // caption count below starts from whatever it raised.
                ui.Type("beta");
                Ui.Click(form, "findToolStripMenuItem_Click");
                ui.Press(DialogResult.No);
                // Closing every tab leaves no note open, which is the state the checks after it
                // need.
                Ui.Click(form, "closeAllToolStripMenuItem_Click");

                // With no note open these ask nothing and change nothing.
                int asked = ui.Captions.Count;
                Ui.Field<ToolStripMenuItem>(form, "wordWrapToolStripMenuItem").PerformClick();
                foreach (string handler in new[] { "pasteToolStripMenuItem_Click", "findNextToolStripMenuItem_Click",
                    "saveNoteToFileSystemToolStripMenuItem_Click", "addNoteToFavoritesToolStripMenuItem_Click" })
                {
                    Ui.Click(form, handler);
                }
                // Equal counts mean none of these handlers raised a dialog with no editor to act
                // on.
                Assert.Equal(asked, ui.Captions.Count);
                form.Dispose();
            }
        }

        [Fact]
        public void Find_FindNext_AfterASecondFindToo_AndReplace_ActOnTheCurrentNote()
        {
            using (var ui = new Ui())
            {
                var form = ui.StartWithNote("ab ab ab cd cd");
                var rtb = Ui.Editor(form);

                ui.Type("ab");
                Ui.Click(form, "userSearch_Click");
                Assert.Equal(0, rtb.SelectionStart);
                Ui.Click(form, "findNextToolStripMenuItem_Click");
                // In "ab ab ab cd cd" the "ab" matches start at 0, 3 and 6.
                Assert.Equal(3, rtb.SelectionStart);
                Ui.Click(form, "findNextToolStripMenuItem_Click");
                Assert.Equal(6, rtb.SelectionStart);
                ui.Type("cd");
                // The new Find selects "cd" at 9, so Find Next lands on the second "cd" at 12.
                Ui.Click(form, "findToolStripMenuItem_Click");
                Ui.Click(form, "findNextToolStripMenuItem_Click");
                Assert.Equal(12, rtb.SelectionStart);

                // The search text comes first and the replacement second; only the first "ab" is
                // replaced, and the two inserted characters are left selected.
                ui.Type("ab").Type("cd");
                Ui.Click(form, "replaceToolStripMenuItem_Click");
                Assert.StartsWith("cd ab ab", rtb.Text);
                Assert.Equal(2, rtb.SelectionLength);
                form.Dispose();
            }
        }

        [Fact]
        public void FindInFiles_ListsMatchesAndOpensTheSelected()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                // a.txt has no match, b.txt and sub/c.txt match, and d.log matches in content but
                // must not be listed.
                string folder = Path.Combine(ui.Folder, "docs");
                Directory.CreateDirectory(Path.Combine(folder, "sub"));
                File.WriteAllText(Path.Combine(folder, "a.txt"), "nothing here");
                File.WriteAllText(Path.Combine(folder, "b.txt"), "the secret word");
                File.WriteAllText(Path.Combine(folder, "sub", "c.txt"), "another secret");
                File.WriteAllText(Path.Combine(folder, "d.log"), "secret in a log");
                // Both are set inside the dialog callback and checked after it closes, so their
                // starting values show if the callback never ran.
                string[] found = null;
                int rowsOfAMissingFolder = -1;
                ui.Then(f =>
                {
                    var grid = Ui.Find<DataGridView>(f, "dgvFoundFiles");
                    // The grid may fill after the click returns, so this pumps messages until its
                    // has-rows state is as expected or ten seconds pass.
                    Action<string, bool> search = (path, rows) =>
                    {
                        Ui.Find<TextBox>(f, "tbPath").Text = path;
                        Ui.Find<Button>(f, "btnFind").PerformClick();
                        var until = DateTime.Now.AddSeconds(10);
                        while ((grid.Rows.Count > 0) != rows && DateTime.Now < until)
                        {
                            Application.DoEvents();
                        }
                    };
                    // The "." in "sec.et" matches the "r" of "secret", and sub-folder search must
                    // be on for sub/c.txt to be found.
                    Ui.Find<TextBox>(f, "txtFilter").Text = "sec.et";
                    Ui.Find<CheckBox>(f, "cbSearchSubFolders").Checked = true;
                    search(folder, true);
                    // Each row becomes "file name:match" and the list is sorted, so the assertion
                    // doesn't depend on search order. The expected "secret word" shows the match
                    // cell holds the text from the match onward.
                    found = grid.Rows.Cast<DataGridViewRow>().Select(r => Path.GetFileName((string)r.Cells[0].Value) + ":" + r.Cells[1].Value).OrderBy(x => x).ToArray();
                    // A missing folder must leave the grid empty and raise the failure caption
                    // asserted below.
                    search(Path.Combine(folder, "missing"), false);
                    rowsOfAMissingFolder = grid.Rows.Count;
                    // Searching again refills the grid, so that exactly the b.txt row can be
                    // selected and opened.
                    search(folder, true);
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().Single(r => ((string)r.Cells[0].Value).EndsWith("b.txt")).Selected = true;
                    Ui.Find<Button>(f, "btnSelect").PerformClick();
                });
                Ui.Click(form, "findInFilesToolStripMenuItem_Click");

                Assert.Equal(new[] { "b.txt:secret word", "c.txt:secret" }, found);
                Assert.Equal(0, rowsOfAMissingFolder);
                // Skipping the first caption leaves only the failure from the missing folder.
                Assert.Equal(new[] { "Find In Files Failed" }, ui.Captions.Skip(1));
                // Only the selected file opens, as the single tab titled with its full path.
                Assert.Equal(Path.Combine(folder, "b.txt"), Assert.Single(Ui.Tabs(form).TabPages.Cast<TabPage>()).Text);
                form.Dispose();
            }
        }

        [Fact]
        public void EncryptThenDecrypt_GivesTheTextBack_AndPlainTextFailsToDecrypt()
        {
            using (var ui = new Ui())
            {
                var form = ui.StartWithNote("my secret");
                var rtb = Ui.Editor(form);
                bool masked = false;
                ui.Then(f =>
                {
                    // Read before typing, to check that the password box masks input.
                    masked = Ui.Find<TextBox>(f, "tbInput").UseSystemPasswordChar;
                    Ui.Find<TextBox>(f, "tbInput").Text = "pw";
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                });
                Ui.Click(form, "encryptNoteToolStripMenuItem2_Click");
                Assert.True(masked);
                // Encryption replaces the editor text, so the plain words must be gone.
                Assert.DoesNotContain("my secret", rtb.Text);

                ui.Type("pw");
                Ui.Click(form, "decryptNoteToolStripMenuItem1_Click");
                // The same password restores the text; TrimEnd allows a trailing newline from the
                // editor.
                Assert.Equal("my secret", rtb.Text.TrimEnd());

                // Text that was never encrypted must fail on the other decrypt entry. OK dismisses
                // the failure, whose caption is the last one recorded.
                foreach (string text in new[] { "not encrypted!", "plain text" })
                {
                    rtb.Text = text;
                    ui.Type("pw").Press(DialogResult.OK);
                    Ui.Click(form, "decryptNoteToolStripMenuItem_Click");
                    Assert.Equal("Decrypt Note Failed", ui.Captions.Last());
                }
                form.Dispose();
            }
        }

        [Fact]
        public void Print_ShowsThePrintDialog_AndDrawsTheNoteTextOnAPage()
        {
            using (var ui = new Ui())
            {
                var form = ui.StartWithNote("print me");
                // Cancel on the print dialog prints nothing, and exactly one caption is recorded.
                ui.Press(DialogResult.Cancel);
                Ui.Click(form, "printToolStripMenuItem_Click");
                Assert.Single(ui.Captions);

                // A 400 by 100 page serves as both margin and page bounds, so only a short note
                // fits on one page.
                var page = new Bitmap(400, 100);
                var bounds = new Rectangle(0, 0, 400, 100);
                // Calls the form's private print-page handler by reflection with a new Graphics on
                // the same bitmap, and returns the args so HasMorePages can be read.
                Func<PrintPageEventArgs> printPage = () =>
                {
                    var args = new PrintPageEventArgs(Graphics.FromImage(page), bounds, bounds, null);
                    form.GetType().GetMethod("printDocument1_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, args });
                    return args;
                };

                // A two-word note fits on one page. A new Bitmap starts fully transparent, so any
                // pixel with alpha above zero in the top-left 200 by 30 area proves text was
                // drawn.
                Assert.False(printPage().HasMorePages);
                Assert.Contains(Enumerable.Range(0, 200).SelectMany(x => Enumerable.Range(0, 30).Select(y => page.GetPixel(x, y))), p => p.A > 0);

                // A note longer than a page goes on over further pages, and the next print starts again.
                Ui.Edit(form, string.Join("\n", Enumerable.Range(1, 12)));
                // Twelve lines need more than one 100-pixel page; the range allows for differences
                // in font height.
                int pages = 1;
                while (printPage().HasMorePages)
                {
                    pages++;
                }
                Assert.InRange(pages, 2, 6);
                // A call straight after the last page again reports more pages, showing the
                // handler restarted from the top.
                Assert.True(printPage().HasMorePages);
                form.Dispose();
            }
        }
    }
}
