/*
 * Lets the user pick notes from a NoteDataAccess and hands them to a callback. The constructor
 * loads every note once into m_Notes and binds it. Typing re-filters that full set through
 * m_FindAlgorithm. Open copies the multi-selection into m_SelectedNotes and closes. OnFormClosed
 * passes those notes to ReturnSelectedNotes only if Open set them, so Cancel or closing the window
 * returns nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using baselogic;
using ns.businessobjects;
using ns.dataaccess;
using n_squared.NoteFindAlgorithms;

namespace n_squared
{
    /// <summary>
    /// Lists the notes of the open database, narrowed by name, and hands the chosen ones back.
    /// </summary>
    public class
    frmOpenNote : Form
    {
        #region Designer Members

        private Label lblSearch;
        private TextBox tbSearch;
        private ListBox lbNotes;
        private Button btnOpen;
        private Button btnCancel;

        #endregion

        public delegate void ReturnNoteCollection(BusinessObjectCollection<Note> notes);

        #region Data Members

        BusinessObjectCollection<Note> m_Notes;
        /// <summary>
        /// Its DisplayName becomes the search label, and its Find produces every filtered list.
        /// </summary>
        NoteFindBase m_FindAlgorithm = new NoteNameFindAlgorithm();
        ReturnNoteCollection m_ReturnSelectedNotes;
        /// <summary>
        /// Stays null until Open is pressed, and OnFormClosed uses that null to tell Cancel from
        /// Open.
        /// </summary>
        BusinessObjectCollection<Note> m_SelectedNotes;

        #endregion

        public
        frmOpenNote(NoteDataAccess a_DataLayer)
        {
            InitializeComponent();
            lblSearch.Text = m_FindAlgorithm.DisplayName;
            m_Notes = a_DataLayer.Get();
            lbNotes.DataSource = m_Notes;
        }

        #region Public Properties

        /// <summary>
        /// Called with the chosen notes once the dialog has closed after Open was pressed.
        /// </summary>
        public ReturnNoteCollection ReturnSelectedNotes
        {
            get { return m_ReturnSelectedNotes; }
            set { m_ReturnSelectedNotes = value; }
        }

        #endregion

        #region Event Handlers

        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Always filters the full m_Notes rather than the list on screen, so deleting
                // characters widens the results again.
                lbNotes.DataSource = m_FindAlgorithm.Find(m_Notes, tbSearch.Text);
            }
            catch (ArgumentException)
            {
                // An unfinished pattern leaves the list as it was.
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            m_SelectedNotes = new BusinessObjectCollection<Note>();
            // Only notes visible under the current filter can be selected, so only those are
            // returned.
            foreach (Note note in lbNotes.SelectedItems)
            {
                m_SelectedNotes.Add(note);
            }

            Close();
        }

        /// <summary>
        /// The chosen notes are handed on only once the dialog has closed: tabs made while it is up
        /// take no typing under Mono.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Both must be set: no selection means the dialog was dismissed, and a missing
            // callback means nobody asked for the notes.
            if (m_SelectedNotes != null && m_ReturnSelectedNotes != null)
            {
                m_ReturnSelectedNotes(m_SelectedNotes);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblSearch = new Label();
            this.tbSearch = new TextBox();
            this.lbNotes = new ListBox();
            this.btnOpen = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(12, 15);
            this.lblSearch.Name = "lblSearch";
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new Point(90, 12);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new Size(282, 20);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.TextChanged += new EventHandler(this.tbSearch_TextChanged);
            // 
            // lbNotes
            // 
            this.lbNotes.DisplayMember = "Name";
            this.lbNotes.Location = new Point(12, 40);
            this.lbNotes.Name = "lbNotes";
            this.lbNotes.SelectionMode = SelectionMode.MultiExtended;
            this.lbNotes.Size = new Size(360, 200);
            this.lbNotes.TabIndex = 1;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(216, 250);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "&Open";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // frmOpenNote
            // 
            this.AcceptButton = this.btnOpen;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 285);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.lbNotes);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpenNote";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Open Note";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
