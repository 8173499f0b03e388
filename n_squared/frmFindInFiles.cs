/*
 * Shows a dialog that searches the files in a chosen folder for a regular expression and lets the
 * user pick files that matched. Find reads the extension pattern and the subfolder flag on the UI
 * thread. A BackgroundWorker then lists the files, reads each one whole and cuts a short snippet
 * around its first match into a FileMatchDescriptor. When the search completes, the list is bound
 * to the grid, or the grid is emptied and an error is shown. The worker also records every listed
 * file in possibleMatches by full path, and Select turns the chosen grid rows back into FileInfo
 * objects through that dictionary before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using n_squared.FindInFiles;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing;

namespace n_squared
{
    public class
    frmFindInFiles : Form
    {
        #region Designer Members

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox1;
        private TextBox tbPath;
        private Label label1;
        private Button btnOpenFolder;
        private Label label2;
        private TextBox tbExtensionFilter;
        private GroupBox groupBox2;
        private Label label3;
        private TextBox txtFilter;
        private Button btnFind;
        private Label label4;
        private CheckBox cbSearchSubFolders;
        private TableLayoutPanel tlpMainLayout;
        private DataGridView dgvFoundFiles;
        /// <summary>
        /// Bound through DataPropertyName to the FileName property of each FileMatchDescriptor row;
        /// MatchedText below binds the same way.
        /// </summary>
        private DataGridViewTextBoxColumn FileName;
        private DataGridViewTextBoxColumn MatchedText;
        /// <summary>
        /// Starts disabled in InitializeComponent and is enabled only by a search that returns at
        /// least one row.
        /// </summary>
        private Button btnSelect;

        #endregion

        #region Constructor

        public
        frmFindInFiles()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Data Members

        /// <summary>
        /// This is filled only by btnSelect_Click, so it stays empty if the dialog is closed any
        /// other way.
        /// </summary>
        private List<FileInfo> selectedFiles = new List<FileInfo>();

        // Needed to store the original full names for all files beneath the specified path! Need this because
        // we're displaying a regex-matched sub section of the text in the files. So, we must store the full
        // name.
        Dictionary<string, FileInfo> possibleMatches = new Dictionary<string, FileInfo>();

        #endregion

        #region Event Handlers

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dia = new FolderBrowserDialog();
            // On cancel the path keeps its previous value.
            if (dia.ShowDialog() == DialogResult.OK)
            {
                this.tbPath.Text = dia.SelectedPath;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The cursor is restored in RunWorkerCompleted, which runs whether the search
            // succeeded or failed.
            this.Cursor = Cursors.WaitCursor;
            // Find stays disabled until this search completes, so one search at a time fills the
            // possible matches.
            this.btnFind.Enabled = false;
            // The worker runs on another thread, so the controls are read here.
            string extensionFilter = tbExtensionFilter.Text;
            bool searchSubFolders = cbSearchSubFolders.Checked;

            // A new worker is made per click. DoWork runs off the UI thread, and
            // RunWorkerCompleted comes back on the UI thread because the worker is started from
            // it, so the grid and buttons are touched only there.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate(object workerSender, DoWorkEventArgs workEventArgs)
            {
                // Index 0 is the path and index 1 the pattern, matching the array built in
                // RunWorkerAsync.
                string path = (workEventArgs.Argument as string[])[0];
                Console.WriteLine(path);
                string filter = (workEventArgs.Argument as string[])[1];
                Console.WriteLine(filter);

                DirectoryInfo info = new DirectoryInfo(path);
                // The extension text is a file-name wildcard such as the default *.txt, not a
                // regex. A folder that cannot be listed throws here, and that also arrives as
                // Error.
                FileInfo[] files = info.GetFiles(
                                                extensionFilter,
                                                searchSubFolders ?
                                                SearchOption.AllDirectories :
                                                SearchOption.TopDirectoryOnly
                                            );

                // An invalid pattern throws inside DoWork, which reports it through
                // workerCompleteArgs.Error instead.
                Regex expression = new Regex(filter);

                List<FileMatchDescriptor> foundFiles = new List<FileMatchDescriptor>();

                // Iterate over the files found
                foreach (FileInfo currentFile in files)
                {
                    // Store possible matches
                    possibleMatches[currentFile.FullName] = currentFile;

                    // Open the file and read in all its contents
                    string fileText;
                    // OpenText reads the file as UTF-8, and ReadToEnd loads all of it into memory
                    // before matching.
                    using (StreamReader reader = currentFile.OpenText())
                    {
                        fileText = reader.ReadToEnd();
                    }

                    // Search for a match
                    if (!string.IsNullOrEmpty(fileText))
                    {
                        // Only the first match in each file is used, giving at most one grid row
                        // per file.
                        Match match = expression.Match(fileText);

                        // If there's a match
                        if (match != null && match.Success)
                        {
                            Console.WriteLine("Match!");
                            int padSize = 10;

                            int start;

                            // Fewer than 10 characters lie before the match, so no leading context
                            // is taken.
                            if (padSize > match.Index)
                            {
                                if (match.Index < 0)
                                    start = 0;
                                else
                                    start = match.Index;
                            }
                            else
                            {
                                start = match.Index - padSize;
                            }

                            // If Index is 10 or more, the window is the 10 chars before the match
                            // plus the match. For example, Index 25 and Length 5 give start 15 and
                            // length 15. If Index is below 10, the window starts at the match and
                            // takes up to 10 chars after it. Min keeps the window inside the text.
                            int length = Math.Min(match.Length + padSize, fileText.Length - start);
                            string matchText = fileText.Substring(start, length);

                            FileMatchDescriptor fileMatch =
                                new FileMatchDescriptor(currentFile.FullName, matchText);
                            foundFiles.Add(fileMatch);
                        }

                    }
                }

                // Handed to RunWorkerCompleted as the result; an empty list means no file matched,
                // which leaves Select disabled.
                workEventArgs.Result = foundFiles;
            };
            worker.RunWorkerCompleted += delegate(object workerSender, RunWorkerCompletedEventArgs workerCompleteArgs)
            {
                // Result is read only when Error is null, because reading Result after a failed
                // run rethrows the exception. A failed search empties the grid and tells why.
                List<FileMatchDescriptor> filesFoundMaybe = workerCompleteArgs.Error == null ?
                    workerCompleteArgs.Result as List<FileMatchDescriptor> :
                    null;

                // If the search produced a result
                if (filesFoundMaybe != null)
                {
                    // Display all found files in the datagrid
                    this.dgvFoundFiles.DataSource = filesFoundMaybe;

                    // Enable the select button if files were found
                    this.btnSelect.Enabled = (filesFoundMaybe.Count > 0);
                }
                else
                {
                    // Clearing the grid stops rows from an earlier search being selected after a
                    // failure.
                    this.dgvFoundFiles.DataSource = new List<FileMatchDescriptor>();
                    this.btnSelect.Enabled = false;
                    // Only reached when DoWork threw, because a run that finishes always sets a
                    // list as Result, so Error is not null here.
                    MessageBox.Show("The search failed; Description:" + workerCompleteArgs.Error.Message,
                        "Find In Files Failed",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                this.Cursor = Cursors.Default;
                this.btnFind.Enabled = true;
            };

            // Path and pattern are captured now, on the UI thread, and unpacked by index at the
            // top of DoWork.
            worker.RunWorkerAsync(new string[] { this.tbPath.Text, this.txtFilter.Text });
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<FileInfo> SelectedFiles
        {
            get
            {
                return selectedFiles;
            }
        }

        #endregion

        /// <summary>
        /// Runs only when Select is enabled, after a search that found rows. Each selected row's
        /// file name is looked up in possibleMatches, which holds every file the worker listed
        /// under that same full name, and the FileInfo is appended to selectedFiles before the
        /// dialog closes.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // FullRowSelect makes any selected cell count as a selected row.
            foreach (DataGridViewRow row in dgvFoundFiles.SelectedRows)
            {
                // With a List as DataSource, each row's bound item is the FileMatchDescriptor it
                // shows.
                FileMatchDescriptor descriptor = row.DataBoundItem as FileMatchDescriptor;

                if (descriptor != null)
                    selectedFiles.Add(possibleMatches[descriptor.FileName]);
            }

            // Callers can tell a selection from a plain close by whether SelectedFiles is empty.
            this.Close();
        }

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
        /// Builds the controls and the five-row layout: file options, filter options, Find, the
        /// results grid and Select. The grid columns' DataPropertyName values must equal the
        /// FileMatchDescriptor property names for the rows to fill these two columns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFindInFiles));
            this.groupBox1 = new GroupBox();
            this.cbSearchSubFolders = new CheckBox();
            this.tbExtensionFilter = new TextBox();
            this.label2 = new Label();
            this.btnOpenFolder = new Button();
            this.tbPath = new TextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.label4 = new Label();
            this.txtFilter = new TextBox();
            this.label3 = new Label();
            this.btnFind = new Button();
            this.tlpMainLayout = new TableLayoutPanel();
            this.dgvFoundFiles = new DataGridView();
            this.FileName = new DataGridViewTextBoxColumn();
            this.MatchedText = new DataGridViewTextBoxColumn();
            this.btnSelect = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tlpMainLayout.SuspendLayout();
            ((ISupportInitialize)(this.dgvFoundFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbSearchSubFolders);
            this.groupBox1.Controls.Add(this.tbExtensionFilter);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnOpenFolder);
            this.groupBox1.Controls.Add(this.tbPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(535, 115);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Info";
            // 
            // cbSearchSubFolders
            // 
            this.cbSearchSubFolders.AutoSize = true;
            this.cbSearchSubFolders.Location = new Point(97, 87);
            this.cbSearchSubFolders.Name = "cbSearchSubFolders";
            this.cbSearchSubFolders.Size = new Size(114, 17);
            this.cbSearchSubFolders.TabIndex = 5;
            this.cbSearchSubFolders.Text = "Search sub-folders";
            this.cbSearchSubFolders.UseVisualStyleBackColor = true;
            // 
            // tbExtensionFilter
            // 
            this.tbExtensionFilter.Location = new Point(97, 61);
            this.tbExtensionFilter.Name = "tbExtensionFilter";
            this.tbExtensionFilter.Size = new Size(51, 20);
            this.tbExtensionFilter.TabIndex = 4;
            this.tbExtensionFilter.Text = "*.txt";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Extension Filter";
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Location = new Point(468, 27);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new Size(35, 23);
            this.btnOpenFolder.TabIndex = 2;
            this.btnOpenFolder.Text = "...";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
            // 
            // tbPath
            // 
            this.tbPath.Location = new Point(97, 29);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new Size(365, 20);
            this.tbPath.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Path";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtFilter);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 124);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(535, 99);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter Info";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(94, 56);
            this.label4.Name = "label4";
            this.label4.Size = new Size(240, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Enter text to find; regex is automatically supported";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(97, 30);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(365, 20);
            this.txtFilter.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 33);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Text To Find";
            // 
            // btnFind
            // 
            this.btnFind.Dock = DockStyle.Right;
            this.btnFind.Location = new Point(463, 229);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(75, 24);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "&Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.ColumnCount = 1;
            this.tlpMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMainLayout.Controls.Add(this.groupBox1, 0, 0);
            this.tlpMainLayout.Controls.Add(this.btnFind, 0, 2);
            this.tlpMainLayout.Controls.Add(this.groupBox2, 0, 1);
            this.tlpMainLayout.Controls.Add(this.dgvFoundFiles, 0, 3);
            this.tlpMainLayout.Controls.Add(this.btnSelect, 0, 4);
            this.tlpMainLayout.Dock = DockStyle.Fill;
            this.tlpMainLayout.Location = new Point(0, 0);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 5;
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 53.61217F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 46.38783F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 199F));
            this.tlpMainLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpMainLayout.Size = new Size(541, 486);
            this.tlpMainLayout.TabIndex = 3;
            // 
            // dgvFoundFiles
            // 
            this.dgvFoundFiles.AllowUserToAddRows = false;
            this.dgvFoundFiles.AllowUserToDeleteRows = false;
            this.dgvFoundFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFoundFiles.Columns.AddRange(new DataGridViewColumn[] {
                this.FileName,
                this.MatchedText});
            this.dgvFoundFiles.Dock = DockStyle.Fill;
            this.dgvFoundFiles.Location = new Point(3, 259);
            this.dgvFoundFiles.Name = "dgvFoundFiles";
            this.dgvFoundFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFoundFiles.Size = new Size(535, 193);
            this.dgvFoundFiles.TabIndex = 3;
            // 
            // FileName
            // 
            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "File Name";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // MatchedText
            // 
            this.MatchedText.DataPropertyName = "MatchedText";
            this.MatchedText.HeaderText = "Matched Text";
            this.MatchedText.Name = "MatchedText";
            this.MatchedText.ReadOnly = true;
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = DockStyle.Right;
            this.btnSelect.Enabled = false;
            this.btnSelect.Location = new Point(463, 458);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(75, 25);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // frmFindInFiles
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(541, 486);
            this.Controls.Add(this.tlpMainLayout);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindInFiles";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Find Text In Files";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tlpMainLayout.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvFoundFiles)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
