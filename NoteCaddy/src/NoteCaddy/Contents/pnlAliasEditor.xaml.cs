using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using NoteCaddy.Business;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Edits the word mappings the note formatter prints (the model's defaultmappings.xml); a "*"
    /// in the caption marks unsaved changes.
    /// </summary>
    public partial class pnlAliasEditor : DocumentPanel
    {
        private readonly CaddyModel model;
        private readonly ObservableCollection<Alias> aliases;

        public pnlAliasEditor(CaddyModel model)
        {
            InitializeComponent();
            this.model = model;
            Caption = "Customize Note Output";
            aliases = new ObservableCollection<Alias>(model.WordMappings.Words.Select(w => new Alias { Word = w.Key, Printed = w.Value }));
            dgAliases.ItemsSource = aliases;
        }

        private void dgAliases_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (!Caption.Contains("*")) Caption += "*";
        }

        /// <summary>Writes the mappings (rows without a word are left out) and gives the model's formatter the new ones.</summary>
        public void SaveAliases()
        {
            dgAliases.CommitEdit(DataGridEditingUnit.Row, true);
            model.WordMappings.Words.Clear();
            foreach (Alias alias in aliases.Where(a => !string.IsNullOrWhiteSpace(a.Word)))
            {
                model.WordMappings.Words[alias.Word.Trim()] = alias.Printed ?? "";
            }
            model.WordMappings.SaveToFile(model.OutputPath);
            model.LoadNoteMappings();
            Caption = Caption.Replace("*", "");
        }

        public class Alias
        {
            public string Word { get; set; }
            public string Printed { get; set; }
        }
    }
}
