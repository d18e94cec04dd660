using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HMImport;
using IxreTro;

namespace HMImport.Tests
{
    /// <summary>
    /// frmAutoRules shown as its program shows it, over the rule files in config\autorate beside the program. The
    /// user's changes go through the form's own handlers: a box is changed while it has the focus, as when typed
    /// into. Message boxes are answered Yes from inside their own modal loop by a timer and recorded.
    /// </summary>
    internal sealed class RulesDialog : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly string RulesFolder = Path.Combine(CommonFunctions.ApplicationPath(), "config", "autorate");
        private readonly Timer timer = new Timer { Interval = 30 };
        public readonly List<string> Messages = new List<string>();
        public readonly frmAutoRules Form;

        /// <summary>
        /// Opens the dialog on the rule set that the saved selection ("players,games,style") names.
        /// </summary>
        public RulesDialog(string selection)
        {
            Configuration.AutoRateSelectSettings = selection;
            timer.Tick += AnswerMessageBoxes;
            timer.Start();
            Form = new frmAutoRules();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// As a new run of the program: no rule file read yet, and only the given files present (the rest get
        /// their defaults when the rules are read).
        /// </summary>
        public static void FreshStart(params (string set, string text)[] files)
        {
            foreach (string file in Directory.GetFiles(RulesFolder))
                File.Delete(file);
            foreach (var (set, text) in files)
                File.WriteAllText(FileOf(set), text);
            frmAutoRules.ResetRules();
        }

        public static string FileOf(string set)
        {
            return Path.Combine(RulesFolder, "Autorate - " + set + ".txt");
        }

        public T Get<T>(string field) where T : class
        {
            return (T)typeof(frmAutoRules).GetField(field, Private).GetValue(Form);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Choose(string comboBox, int index)
        {
            ComboBox box = Get<ComboBox>(comboBox);
            Form.ActiveControl = box;
            box.SelectedIndex = index;
            Application.DoEvents();
        }

        public void Type(string textBox, string text)
        {
            TextBox box = Get<TextBox>(textBox);
            Form.ActiveControl = box;
            box.Text = text;
            Application.DoEvents();
        }

        public void Select(string listBox, int index)
        {
            Get<ListBox>(listBox).SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the icon grid with the small icon button and clicks the icon's cell (8 cells of 20 pixels a row).
        /// </summary>
        public void PickIcon(int icon)
        {
            Click("smallIconBtn");
            typeof(frmAutoRules).GetMethod("bigIconButton_MouseClick", Private).Invoke(Form,
                new object[] { Get<Button>("bigIconButton"), new MouseEventArgs(MouseButtons.Left, 1, icon % 8 * 20 + 10, icon / 8 * 20 + 10, 0) });
            Application.DoEvents();
        }

        public string[] Rules => Get<ListBox>("ruleBox").Items.Cast<string>().ToArray();

        public string[] Lines => Get<ListBox>("ruleLineBox").Items.Cast<string>().ToArray();

        private void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(open.GetType().GetField("msgbox_text", Private).GetValue(open).ToString());
                    open.DialogResult = DialogResult.Yes;
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            Form.Dispose();
            timer.Dispose();
            Application.DoEvents();
        }
    }
}
