/*
 * Edits the stored language syntax settings. The constructor loads every language from
 * LanguageSupportDataAccess.Instance into one collection bound to the list box. Selecting an entry
 * puts that same object into the property grid, so edits change it directly. Add appends a new
 * entry and selects it. Save hands the whole collection to SaveLanguage subscribers and closes,
 * while Cancel reads each language back from storage before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using baselogic;
using ns.businessobjects;
using ns.dataaccess;

namespace n_squared
{
    /// <summary>
    /// Carries every language listed in frmAddLanguage when it is saved.
    /// </summary>
    public class SaveLanguageEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the form's own collection rather than a copy, so subscribers get the edited
        /// objects, including any that were added but not yet stored.
        /// </summary>
        private BusinessObjectCollection<SyntaxSettings> m_LanguageSettings;

        public SaveLanguageEventArgs(BusinessObjectCollection<SyntaxSettings> a_LanguageSettings)
        {
            m_LanguageSettings = a_LanguageSettings;
        }

        public BusinessObjectCollection<SyntaxSettings> LanguageSettings
        {
            get { return m_LanguageSettings; }
        }
    }

    /// <summary>
    /// Lists the saved languages, adds new ones and edits the selected one in a property grid.
    /// </summary>
    public class
    frmAddLanguage : Form
    {
        #region Designer Members

        private ListBox lbLanguages;
        private PropertyGrid pgLanguage;
        private Button btnAdd;
        private Button btnSave;
        private Button btnCancel;

        #endregion

        #region Data Members

        /// <summary>
        /// Shared by the list box binding, the property grid and both Save and Cancel.
        /// </summary>
        BusinessObjectCollection<SyntaxSettings> m_Languages;

        #endregion

        public event EventHandler<SaveLanguageEventArgs> SaveLanguage;

        public
        frmAddLanguage()
        {
            InitializeComponent();
            m_Languages = LanguageSupportDataAccess.Instance.GetAll();
            lbLanguages.DataSource = m_Languages;
        }

        #region Event Handlers

        private void lbLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty, which leaves the grid empty.
            pgLanguage.SelectedObject = lbLanguages.SelectedItem;
        }

        private void pgLanguage_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Shows a changed LanguageName in the list.
            m_Languages.ResetBindings();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SyntaxSettings language = new SyntaxSettings();
            language.LanguageName = "New Language";
            m_Languages.Add(language);
            // Selecting the new entry raises SelectedIndexChanged, so it opens straight away in
            // the property grid.
            lbLanguages.SelectedItem = language;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing is stored, but the form still closes.
            if (SaveLanguage != null)
            {
                SaveLanguage(this, new SaveLanguageEventArgs(m_Languages));
            }

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The grid edits the languages in use, so each one is read back as it was saved.
            foreach (SyntaxSettings language in m_Languages)
            {
                LanguageSupportDataAccess.Instance.Refresh(language);
            }
            Close();
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbLanguages = new ListBox();
            this.pgLanguage = new PropertyGrid();
            this.btnAdd = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lbLanguages
            // 
            this.lbLanguages.DisplayMember = "LanguageName";
            this.lbLanguages.Location = new Point(12, 12);
            this.lbLanguages.Name = "lbLanguages";
            this.lbLanguages.Size = new Size(150, 340);
            this.lbLanguages.TabIndex = 0;
            this.lbLanguages.SelectedIndexChanged += new EventHandler(this.lbLanguages_SelectedIndexChanged);
            // 
            // pgLanguage
            // 
            this.pgLanguage.Location = new Point(170, 12);
            this.pgLanguage.Name = "pgLanguage";
            this.pgLanguage.Size = new Size(350, 340);
            this.pgLanguage.TabIndex = 1;
            this.pgLanguage.PropertyValueChanged += new PropertyValueChangedEventHandler(this.pgLanguage_PropertyValueChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(12, 362);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "&Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(364, 362);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(445, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmAddLanguage
            // 
            this.ClientSize = new Size(532, 397);
            this.Controls.Add(this.lbLanguages);
            this.Controls.Add(this.pgLanguage);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddLanguage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Languages";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
