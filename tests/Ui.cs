using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using n_squared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nsquared.Tests
{
    /// <summary>
    /// Drives the program's windows: a fresh working folder and database per test, the menu
    /// handlers called by name, and modal dialogs answered in the order they open.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        readonly Queue<Action<Form>> m_Answers = new Queue<Action<Form>>();
        readonly HashSet<Form> m_Seen = new HashSet<Form>();
        readonly Timer m_Timer = new Timer { Interval = 20 };
        public readonly List<string> Captions = new List<string>();
        public readonly string Folder;

        /// <param name="a_FirstStart">no settings file, as on the program's very first start</param>
        public Ui(bool a_DatabaseExists = true, bool a_FirstStart = false)
        {
            Folder = Path.Combine(Path.GetTempPath(), "nsq" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            var settings = new nsquaredSettings();
            if (a_FirstStart)
            {
                // Mono keeps them in <local data>/<company>/<product>_<evidence>/user.config.
                string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                foreach (string company in Directory.Exists(data) ? Directory.GetDirectories(data) : new string[0])
                {
                    foreach (string product in Directory.GetDirectories(company, "nsquared.Tests_*"))
                    {
                        Directory.Delete(product, true);
                    }
                }
            }
            else
            {
                settings.DefaultDatabaseName = Path.Combine(Folder, "notes.nsdb");
                settings.DefaultEncryptionAlgorithm = "Rijndael";
                settings.DefaultStorageType = "Database";
                settings.Save();
            }
            if (a_DatabaseExists)
            {
                File.WriteAllBytes(settings.DefaultDatabaseName, new byte[0]);
            }
            m_Timer.Tick += (s, e) => AnswerOpenDialog();
            m_Timer.Start();
        }

        /// <summary>Queues an answer for the next modal dialog that opens.</summary>
        public Ui Then(Action<Form> a_Answer)
        {
            m_Answers.Enqueue(a_Answer);
            return this;
        }

        public Ui Press(DialogResult a_Result)
        {
            return Then(f => f.DialogResult = a_Result);
        }

        /// <summary>Types into an InputBox and presses its OK button.</summary>
        public Ui Type(string a_Text)
        {
            return Then(f =>
            {
                Find<TextBox>(f, "tbInput").Text = a_Text;
                Find<Button>(f, "btnOK").PerformClick();
            });
        }

        public int Pending { get { return m_Answers.Count; } }

        void AnswerOpenDialog()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.Modal && form.Visible && !m_Seen.Contains(form))
                {
                    m_Seen.Add(form);
                    Captions.Add(form.Text);
                    if (m_Answers.Count > 0)
                    {
                        // Run after this tick, so that a dialog the answer opens gets its own answer.
                        form.BeginInvoke(m_Answers.Dequeue(), form);
                    }
                    else
                    {
                        // A dialog the test did not expect is cancelled, so the test fails instead of hanging.
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        public static T Find<T>(Control a_Parent, string a_Name) where T : Control
        {
            return (T)a_Parent.Controls.Find(a_Name, true)[0];
        }

        public static T Field<T>(object a_Owner, string a_Name)
        {
            return (T)a_Owner.GetType().GetField(a_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(a_Owner);
        }

        /// <summary>Calls a handler of the form the way its menu item or button does.</summary>
        public static void Click(object a_Form, string a_Handler)
        {
            a_Form.GetType().GetMethod(a_Handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(a_Form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Opens the main window as the program does, with the note files named.</summary>
        public MainForm Start(params string[] a_NoteFiles)
        {
            var form = new MainForm(a_NoteFiles);
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Opens the main window with one new tab holding the text.</summary>
        public MainForm StartWithNote(string a_Text)
        {
            var form = Start();
            Click(form, "addTab_Click");
            Edit(form, a_Text);
            return form;
        }

        public static TabControl Tabs(MainForm a_Form)
        {
            return Field<TabControl>(a_Form, "tcNotesPane");
        }

        public static RichTextBox Editor(MainForm a_Form)
        {
            return (RichTextBox)Tabs(a_Form).SelectedTab.Controls[0];
        }

        public static ns.businessobjects.Note CurrentNote(MainForm a_Form)
        {
            return (ns.businessobjects.Note)Tabs(a_Form).SelectedTab.Tag;
        }

        /// <summary>Picks the last tab, types into its editor and leaves it, as a user moving on does.</summary>
        public static void Edit(MainForm a_Form, string a_Text)
        {
            Tabs(a_Form).SelectedIndex = Tabs(a_Form).TabCount - 1;
            Editor(a_Form).Text = a_Text;
            Editor(a_Form).DataBindings[0].WriteValue();
        }

        /// <summary>The notes stored in the current database, read through a data access object of its own.</summary>
        public ns.dataaccess.NoteDataAccess Database()
        {
            return new ns.dataaccess.NoteDataAccess(new nsquaredSettings().DefaultDatabaseName);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        public void Dispose()
        {
            m_Timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }
    }
}
