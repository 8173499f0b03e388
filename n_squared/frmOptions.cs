/*
 * Options dialog that edits three defaults kept in nsquaredSettings: the database file, the note
 * storage type and the encryption algorithm. Load copies the settings into the controls, Save
 * writes all three back, persists them and closes, and Cancel closes without writing. The storage
 * type is stored as an enum member name and parsed back into a NoteStorageLocations value at Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using ns.businessobjects;

namespace n_squared
{
    public class
    frmOptions : Form
    {
        #region Designer Members

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMainLayout;
        private Label lblDefaultDatabaseName;
        private Label lblDefaultStorageType;
        private Label lblDefaultEncryptionAlgorithm;
        private FlowLayoutPanel flpDatabaseControls;
        private TextBox tbDatabaseName;
        private Button btnSelectDatabase;
        /// <summary>
        /// Its items are not set in the designer; Load fills them from NoteStorageLocations.
        /// </summary>
        private ComboBox cbDefaultStorageType;
        /// <summary>
        /// Offers two preset names, but any typed text is saved as written.
        /// </summary>
        private ComboBox cbDefaultEncryptionAlgorithm;
        private Button btnSave;
        private TableLayoutPanel tlpButtonLayout;
        private Button btnCancel;
        private Label lblRestartMessage;

        #endregion

        #region Data Members

        /// <summary>
        /// Settings are read into the controls at Load and written back only in btnSave_Click.
        /// </summary>
        nsquaredSettings m_Settings = new nsquaredSettings();

        #endregion

        public
        frmOptions()
        {
            InitializeComponent();
        }

        #region Event Handlers

        /// <summary>
        /// Wired to Load in InitializeComponent, so the controls are filled before the dialog first
        /// appears.
        /// </summary>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            // Text is set directly because the combo allows free text, so a stored name that is
            // not in the list still shows.
            cbDefaultEncryptionAlgorithm.Text = m_Settings.DefaultEncryptionAlgorithm;

            cbDefaultStorageType.DataSource = Enum.GetValues(typeof(NoteStorageLocations));
            // DataSource must be set before SelectedItem so the parsed enum value is among the
            // items. Enum.Parse throws if the stored string is not a member name.
            cbDefaultStorageType.SelectedItem = Enum.Parse(
                                                                typeof(NoteStorageLocations),
                                                                m_Settings.DefaultStorageType
                                                            );

            tbDatabaseName.Text = m_Settings.DefaultDatabaseName;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here leaves m_Settings unsaved, so edits in the controls are dropped.
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_Settings.DefaultDatabaseName = tbDatabaseName.Text;
            m_Settings.DefaultEncryptionAlgorithm = cbDefaultEncryptionAlgorithm.Text;
            // With an array data source and no ValueMember, SelectedValue is the enum item itself.
            // Convert.ToString gives its name, the form Enum.Parse reads back at Load.
            m_Settings.DefaultStorageType = Convert.ToString(cbDefaultStorageType.SelectedValue);

            // All three fields are set before this call. If Save throws, the exception leaves this
            // handler before Close, so the dialog stays open.
            m_Settings.Save();

            this.Close();
        }

        private void btnSelectDatabase_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.AddExtension = true;
                fileDialog.CheckPathExists = true;
                // With AddExtension, a name typed without an extension gets .nsdb added.
                fileDialog.DefaultExt = ".nsdb";
                fileDialog.Filter = "n-squared database (*.nsdb)|*.nsdb";
                fileDialog.ValidateNames = true;
                fileDialog.Multiselect = false;

                // On cancel the text box keeps its previous value.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    tbDatabaseName.Text = fileDialog.FileName;
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-row grid of label and control pairs with the restart notice and the Cancel
        /// and Save buttons, and wires the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.tlpMainLayout = new TableLayoutPanel();
            this.cbDefaultEncryptionAlgorithm = new ComboBox();
            this.lblDefaultDatabaseName = new Label();
            this.lblDefaultStorageType = new Label();
            this.lblDefaultEncryptionAlgorithm = new Label();
            this.flpDatabaseControls = new FlowLayoutPanel();
            this.tbDatabaseName = new TextBox();
            this.btnSelectDatabase = new Button();
            this.cbDefaultStorageType = new ComboBox();
            this.tlpButtonLayout = new TableLayoutPanel();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.lblRestartMessage = new Label();
            this.tlpMainLayout.SuspendLayout();
            this.flpDatabaseControls.SuspendLayout();
            this.tlpButtonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.ColumnCount = 2;
            this.tlpMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 31.90184F));
            this.tlpMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 68.09816F));
            this.tlpMainLayout.Controls.Add(this.cbDefaultEncryptionAlgorithm, 1, 2);
            this.tlpMainLayout.Controls.Add(this.lblDefaultDatabaseName, 0, 0);
            this.tlpMainLayout.Controls.Add(this.lblDefaultStorageType, 0, 1);
            this.tlpMainLayout.Controls.Add(this.lblDefaultEncryptionAlgorithm, 0, 2);
            this.tlpMainLayout.Controls.Add(this.flpDatabaseControls, 1, 0);
            this.tlpMainLayout.Controls.Add(this.cbDefaultStorageType, 1, 1);
            this.tlpMainLayout.Controls.Add(this.tlpButtonLayout, 0, 4);
            this.tlpMainLayout.Controls.Add(this.lblRestartMessage, 1, 3);
            this.tlpMainLayout.Dock = DockStyle.Fill;
            this.tlpMainLayout.Location = new Point(0, 0);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 5;
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 52.85714F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 47.14286F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 106F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tlpMainLayout.Size = new Size(489, 236);
            this.tlpMainLayout.TabIndex = 0;
            // 
            // cbDefaultEncryptionAlgorithm
            // 
            this.cbDefaultEncryptionAlgorithm.Dock = DockStyle.Fill;
            this.cbDefaultEncryptionAlgorithm.FormattingEnabled = true;
            this.cbDefaultEncryptionAlgorithm.Items.AddRange(new object[] {
                "Rijndael",
                "TripleDES"});
            this.cbDefaultEncryptionAlgorithm.Location = new Point(158, 75);
            this.cbDefaultEncryptionAlgorithm.Name = "cbDefaultEncryptionAlgorithm";
            this.cbDefaultEncryptionAlgorithm.Size = new Size(328, 21);
            this.cbDefaultEncryptionAlgorithm.TabIndex = 5;
            // 
            // lblDefaultDatabaseName
            // 
            this.lblDefaultDatabaseName.AutoSize = true;
            this.lblDefaultDatabaseName.Dock = DockStyle.Fill;
            this.lblDefaultDatabaseName.Location = new Point(3, 0);
            this.lblDefaultDatabaseName.Name = "lblDefaultDatabaseName";
            this.lblDefaultDatabaseName.Size = new Size(149, 38);
            this.lblDefaultDatabaseName.TabIndex = 0;
            this.lblDefaultDatabaseName.Text = "Default Database Name";
            this.lblDefaultDatabaseName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDefaultStorageType
            // 
            this.lblDefaultStorageType.AutoSize = true;
            this.lblDefaultStorageType.Dock = DockStyle.Fill;
            this.lblDefaultStorageType.Location = new Point(3, 38);
            this.lblDefaultStorageType.Name = "lblDefaultStorageType";
            this.lblDefaultStorageType.Size = new Size(149, 34);
            this.lblDefaultStorageType.TabIndex = 1;
            this.lblDefaultStorageType.Text = "Default Storage Type";
            this.lblDefaultStorageType.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDefaultEncryptionAlgorithm
            // 
            this.lblDefaultEncryptionAlgorithm.AutoSize = true;
            this.lblDefaultEncryptionAlgorithm.Dock = DockStyle.Fill;
            this.lblDefaultEncryptionAlgorithm.Location = new Point(3, 72);
            this.lblDefaultEncryptionAlgorithm.Name = "lblDefaultEncryptionAlgorithm";
            this.lblDefaultEncryptionAlgorithm.Size = new Size(149, 23);
            this.lblDefaultEncryptionAlgorithm.TabIndex = 2;
            this.lblDefaultEncryptionAlgorithm.Text = "Default Encryption Algorithm";
            this.lblDefaultEncryptionAlgorithm.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flpDatabaseControls
            // 
            this.flpDatabaseControls.Controls.Add(this.tbDatabaseName);
            this.flpDatabaseControls.Controls.Add(this.btnSelectDatabase);
            this.flpDatabaseControls.Dock = DockStyle.Fill;
            this.flpDatabaseControls.Location = new Point(158, 3);
            this.flpDatabaseControls.Name = "flpDatabaseControls";
            this.flpDatabaseControls.Size = new Size(328, 32);
            this.flpDatabaseControls.TabIndex = 3;
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.Location = new Point(3, 3);
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.tbDatabaseName.Size = new Size(283, 20);
            this.tbDatabaseName.TabIndex = 0;
            // 
            // btnSelectDatabase
            // 
            this.btnSelectDatabase.Location = new Point(292, 3);
            this.btnSelectDatabase.Name = "btnSelectDatabase";
            this.btnSelectDatabase.Size = new Size(25, 23);
            this.btnSelectDatabase.TabIndex = 1;
            this.btnSelectDatabase.Text = "...";
            this.btnSelectDatabase.UseVisualStyleBackColor = true;
            this.btnSelectDatabase.Click += new EventHandler(this.btnSelectDatabase_Click);
            // 
            // cbDefaultStorageType
            // 
            this.cbDefaultStorageType.Dock = DockStyle.Fill;
            this.cbDefaultStorageType.FormattingEnabled = true;
            this.cbDefaultStorageType.Location = new Point(158, 41);
            this.cbDefaultStorageType.Name = "cbDefaultStorageType";
            this.cbDefaultStorageType.Size = new Size(328, 21);
            this.cbDefaultStorageType.TabIndex = 4;
            // 
            // tlpButtonLayout
            // 
            this.tlpButtonLayout.ColumnCount = 2;
            this.tlpMainLayout.SetColumnSpan(this.tlpButtonLayout, 2);
            this.tlpButtonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpButtonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpButtonLayout.Controls.Add(this.btnCancel, 0, 0);
            this.tlpButtonLayout.Controls.Add(this.btnSave, 1, 0);
            this.tlpButtonLayout.Dock = DockStyle.Fill;
            this.tlpButtonLayout.Location = new Point(3, 204);
            this.tlpButtonLayout.Name = "tlpButtonLayout";
            this.tlpButtonLayout.RowCount = 1;
            this.tlpButtonLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpButtonLayout.Size = new Size(483, 29);
            this.tlpButtonLayout.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(163, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(244, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblRestartMessage
            // 
            this.lblRestartMessage.AutoSize = true;
            this.lblRestartMessage.Location = new Point(158, 95);
            this.lblRestartMessage.Name = "lblRestartMessage";
            this.lblRestartMessage.Size = new Size(294, 13);
            this.lblRestartMessage.TabIndex = 7;
            this.lblRestartMessage.Text = "n-squared will have to be restarted for changes to take effect";
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(489, 236);
            this.Controls.Add(this.tlpMainLayout);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.Text = "n-squared Configuration";
            this.Load += new EventHandler(this.frmOptions_Load);
            this.tlpMainLayout.ResumeLayout(false);
            this.tlpMainLayout.PerformLayout();
            this.flpDatabaseControls.ResumeLayout(false);
            this.flpDatabaseControls.PerformLayout();
            this.tlpButtonLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
