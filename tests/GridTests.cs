/*
 * Checks the XML grid view of a note. Simple repeated XML records open in a grid whose columns are
 * the child element names. Saving from the grid writes the edits back into the note text. Text
 * that is not XML raises an error and leaves the editor shown.
 */
using System.Linq;
using System.Windows.Forms;
using n_squared;
using Xunit;

namespace nsquared.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Two book records with title and year children, which give two columns and two rows.
        /// </summary>
        const string Books = "<books><book><title>A</title><year>2001</year></book><book><title>B</title><year>2002</year></book></books>";

        [Fact]
        public void ViewAsDataGrid_EditsTheXmlAndSavesItBack_AgainOnTheSameTab()
        {
            using (var ui = new Ui())
            {
                var form = ui.Start();
                ui.Type("books").Type("books");
                Ui.Click(form, "newNoteInNewTabToolStripMenuItem_Click");
                Ui.Edit(form, Books);
                var page = Ui.Tabs(form).SelectedTab;

                // Runs twice on one tab to show the grid view opens again after a save; each pass
                // adds another editor control, so the last one is taken.
                foreach (string title in new[] { "C", "D" })
                {
                    Ui.Click(form, "viewAsDataGridToolStripMenuItem_Click");
                    var editor = page.Controls.OfType<XmlDataGridEditor>().Last();
                    var grid = Ui.Find<DataGridView>(editor, "dgvData");
                    Assert.Equal(new[] { "title", "year" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                    Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                    // The note editor, the tab's first control, is hidden while the grid shows.
                    Assert.False(page.Controls[0].Visible);

                    // A changed first title, saved, hides the grid, shows the editor again and
                    // puts the new title in its text.
                    grid.Rows[0].Cells[0].Value = title;
                    Ui.Find<Button>(editor, "btnSave").PerformClick();

                    Assert.False(editor.Visible);
                    Assert.True(page.Controls[0].Visible);
                    Assert.Contains("<title>" + title + "</title>", page.Controls[0].Text);
                }

                // The stored body holds the last pass's title, D.
                Ui.Click(form, "saveNoteToolStripMenuItem_Click");
                Assert.Contains("<title>D</title>", ui.Database().Get().Single().Body);
                form.Dispose();
            }
        }

        [Fact]
        public void ViewAsDataGrid_OfTextThatIsNotXml_ShowsInvalidXmlData()
        {
            using (var ui = new Ui())
            {
                var form = ui.StartWithNote("not xml <");
                // OK dismisses the error; the only caption is the invalid-XML one, and the editor
                // stays visible.
                ui.Press(DialogResult.OK);
                Ui.Click(form, "viewAsDataGridToolStripMenuItem_Click");

                Assert.Equal(new[] { "Invalid XML Data" }, ui.Captions);
                Assert.True(Ui.Editor(form).Visible);
                form.Dispose();
            }
        }
    }
}
