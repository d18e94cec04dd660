using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using AutoRead;
using RennoRio.Business;

namespace AutoRead.Tests
{
    /// <summary>
    /// frmScripting opened as its owner opens it, on an empty Definitions folder and a fresh output folder.
    /// Message boxes and the import dialog are answered from inside their own modal loop by a timer, as a
    /// user would answer them; each message box shown is recorded as "caption: text".
    /// </summary>
    internal sealed class ScriptingSession : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private readonly Timer timer = new Timer { Interval = 30 };
        public readonly List<string> Messages = new List<string>();
        public readonly string OutputPath = Path.Combine(Path.GetTempPath(), "autoread-" + Guid.NewGuid().ToString("N"));
        public static readonly string DefinitionsPath = Path.Combine(Application.StartupPath, "Definitions");
        public frmScripting Form;
        /// <summary>What the user types in the import dialog's file name box.</summary>
        public string ImportFileNames;

        public ScriptingSession(Action<string> prepareOutput = null, Action<string> prepareDefinitions = null)
        {
            if (Directory.Exists(DefinitionsPath))
                Directory.Delete(DefinitionsPath, true);
            Directory.CreateDirectory(DefinitionsPath);
            Directory.CreateDirectory(OutputPath);
            prepareOutput?.Invoke(OutputPath);
            prepareDefinitions?.Invoke(DefinitionsPath);
            GlobalController.OutputPath = OutputPath;
            timer.Tick += AnswerDialogs;
            timer.Start();
            Form = new frmScripting(new frmMain());
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field) where T : class
        {
            return (T)typeof(frmScripting).GetField(field, Private).GetValue(Form);
        }

        public CheckBox Box(string name)
        {
            return (CheckBox)Form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a button of the form; the message boxes it shows get these answers in turn (else OK).</summary>
        public void Click(string button, params DialogResult[] replies)
        {
            foreach (var reply in replies)
                answers.Enqueue(reply);
            Button control = Get<Button>(button);
            ShowTabOf(control);
            control.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Brings forward the tab pages that hold the control, as the user does before using it.</summary>
        public void ShowTabOf(Control control)
        {
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            }
            Application.DoEvents();
        }

        /// <summary>Types the name beside New and presses New.</summary>
        public void NewRule(string name)
        {
            Type("txtNew", name);
            Click("btnNew");
        }

        /// <summary>Calls one of the form's own event handlers, for controls that have no PerformClick.</summary>
        public void Raise(string handler, EventArgs args, params DialogResult[] replies)
        {
            foreach (var reply in replies)
                answers.Enqueue(reply);
            typeof(frmScripting).GetMethod(handler, Private).Invoke(Form, new object[] { null, args });
            Application.DoEvents();
        }

        public void Select(string list, string item, params DialogResult[] replies)
        {
            foreach (var reply in replies)
                answers.Enqueue(reply);
            ListView control = Get<ListView>(list);
            ShowTabOf(control);
            control.Items.Cast<ListViewItem>().Single(i => i.Text == item).Selected = true;
            Application.DoEvents();
        }

        public void Type(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        public string[] Items(string list)
        {
            return Get<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        public ReadDescription Saved(string name)
        {
            return ReadDescription.LoadFromFile(Path.Combine(DefinitionsPath, name + ".xml"));
        }

        public string LastMessage => Messages.LastOrDefault();

        public static void WriteRule(string folder, ReadDescription rule)
        {
            using (var writer = new StreamWriter(Path.Combine(folder, rule.Name + ".xml")))
                new XmlSerializer(typeof(ReadDescription)).Serialize(writer, rule);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(open.Text + ": " + open.GetType().GetField("msgbox_text", Private).GetValue(open));
                    open.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                }
                else if (open.GetType().Name == "DialogForm" && ImportFileNames != null)
                {
                    var dialog = Get<OpenFileDialog>("ofdImport");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = ImportFileNames;
                    ImportFileNames = null;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Dispose();
            timer.Dispose();
            Application.DoEvents();
            Directory.Delete(OutputPath, true);
        }
    }
}
