/*
 * Asks for one line of text in a modal dialog and returns both the dialog result and whatever was
 * typed. Each static Get builds a private instance, sets it up for plain, masked or validated
 * input, and passes it to ShowInput, which shows it, reads the text box and disposes the form. OK
 * closes the dialog only when no predicate is set or the predicate returns false; otherwise the
 * red validation label appears and the dialog stays open. Cancel closes through the button's own
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace n_squared
{
    /// <summary>
    /// A small modal dialog that asks for one line of text.
    /// </summary>
    public class
    InputBox : Form
    {
        #region Designer Members

        private Label lblPrompt;
        private Label lblInfo;
        private TextBox tbInput;
        private Label lblValidation;
        private Button btnOK;
        private Button btnCancel;

        #endregion

        #region Data Members

        /// <summary>
        /// While this holds for the typed text, OK is refused.
        /// </summary>
        Predicate<string> m_ValidationFails;

        #endregion

        /// <summary>
        /// Private, so every dialog is made and shown through Get, and ShowInput always disposes
        /// it.
        /// </summary>
        private
        InputBox(string a_Prompt, string a_Info, string a_Title)
        {
            InitializeComponent();
            lblPrompt.Text = a_Prompt;
            lblInfo.Text = a_Info;
            Text = a_Title;
        }

        #region Public Methods

        public static DialogResult Get(string a_Prompt, string a_Info, string a_Title, out string a_Input)
        {
            return Get(a_Prompt, a_Info, a_Title, false, out a_Input);
        }

        public static DialogResult Get(string a_Prompt, string a_Info, string a_Title, bool a_Password, out string a_Input)
        {
            InputBox box = new InputBox(a_Prompt, a_Info, a_Title);
            box.tbInput.UseSystemPasswordChar = a_Password;
            return ShowInput(box, out a_Input);
        }

        public static DialogResult Get(string a_Prompt, string a_Info, string a_Title, string a_ValidationFailPrompt, Predicate<string> a_ValidationFails, out string a_Input)
        {
            InputBox box = new InputBox(a_Prompt, a_Info, a_Title);
            box.lblValidation.Text = a_ValidationFailPrompt;
            // When this is left null, btnOK_Click accepts any text, including an empty one.
            box.m_ValidationFails = a_ValidationFails;
            return ShowInput(box, out a_Input);
        }

        #endregion

        #region Private Methods

        private static DialogResult ShowInput(InputBox a_Box, out string a_Input)
        {
            using (a_Box)
            {
                DialogResult result = a_Box.ShowDialog();
                // The text is read even after Cancel, so callers must check the returned result
                // before using it.
                a_Input = a_Box.tbInput.Text;
                return result;
            }
        }

        #endregion

        #region Event Handlers

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_ValidationFails != null && m_ValidationFails(tbInput.Text))
            {
                // Returning without setting DialogResult keeps the modal dialog open so the text
                // can be corrected.
                lblValidation.Visible = true;
                return;
            }

            // btnOK has no DialogResult of its own, which is what lets validation refuse OK;
            // setting the form's DialogResult here ends ShowDialog.
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.lblInfo = new Label();
            this.tbInput = new TextBox();
            this.lblValidation = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new Point(12, 9);
            this.lblPrompt.Name = "lblPrompt";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(12, 29);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(360, 30);
            // 
            // tbInput
            // 
            this.tbInput.Location = new Point(12, 62);
            this.tbInput.Name = "tbInput";
            this.tbInput.Size = new Size(360, 20);
            this.tbInput.TabIndex = 0;
            // 
            // lblValidation
            // 
            this.lblValidation.ForeColor = Color.Red;
            this.lblValidation.Location = new Point(12, 88);
            this.lblValidation.Name = "lblValidation";
            this.lblValidation.Size = new Size(360, 30);
            this.lblValidation.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(216, 121);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 121);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            // 
            // InputBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 156);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.tbInput);
            this.Controls.Add(this.lblValidation);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
