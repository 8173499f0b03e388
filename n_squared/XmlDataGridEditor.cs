using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ns.businessobjects;

namespace n_squared
{
    /// <summary>
    /// Shows the XML body of a note in a grid and writes the edited grid back into the body.
    /// </summary>
    public class XmlDataGridEditor : UserControl
    {
        #region Designer Members

        private DataGridView dgvData;
        private Button btnSave;

        #endregion

        #region Data Members

        /// <summary>
        /// Counts the editors made, so each one gets a Name of its own on its tab.
        /// </summary>
        static int m_EditorCount;

        Note m_Note;
        DataSet m_Data = new DataSet();

        #endregion

        #region Public Events

        /// <summary>
        /// Raised when the grid's data has been written back into the note's Body.
        /// </summary>
        public event EventHandler SaveXml;

        /// <summary>
        /// Raised when the grid cannot show or write the data.
        /// </summary>
        public event EventHandler XmlError;

        #endregion

        /// <summary>
        /// Reads the note's Body as XML; text that is not XML throws XmlException.
        /// </summary>
        public XmlDataGridEditor(Note a_Note)
        {
            InitializeComponent();
            Name = "XmlDataGridEditor" + (++m_EditorCount);
            m_Note = a_Note;
            m_Data.ReadXml(new StringReader(a_Note.Body));
            if (m_Data.Tables.Count > 0)
            {
                dgvData.DataSource = m_Data.Tables[0];
            }
        }

        #region Event Handlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dgvData.EndEdit();
                StringWriter writer = new StringWriter();
                m_Data.WriteXml(writer);
                m_Note.Body = writer.ToString();
            }
            catch (XmlException)
            {
                OnXmlError();
                return;
            }

            if (SaveXml != null)
            {
                SaveXml(this, EventArgs.Empty);
            }
        }

        private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            OnXmlError();
        }

        #endregion

        private void OnXmlError()
        {
            if (XmlError != null)
            {
                XmlError(this, EventArgs.Empty);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgvData = new DataGridView();
            this.btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            this.dgvData.TabIndex = 0;
            this.dgvData.DataError += new DataGridViewDataErrorEventHandler(this.dgvData_DataError);
            // 
            // btnSave
            // 
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // XmlDataGridEditor
            // 
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.btnSave);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
