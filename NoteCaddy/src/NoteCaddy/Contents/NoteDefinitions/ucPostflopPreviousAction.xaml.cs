/*
 * Edits a list of previous postflop actions held in a list view. Each item shows its description
 * and keeps a PreviousPostflopAction in its Tag. Selecting an item loads it into the description
 * box, the hero checkbox and three child selectors for stack sizes, player types and postflop
 * actions. Save and save-new read those controls back into a new object. Changes from the list or
 * the child selectors are re-raised through anyChange. Reading SelectedPreviousActions first saves
 * the form into the selected item, so unsaved edits are included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// Interaction logic for ucPostflopPreviousAction.xaml
    /// </summary>
    public partial class ucPostflopPreviousAction : UserControl
    {
        /// <summary>
        /// Raised with this control as sender whenever an item is added, saved or deleted, or a
        /// child selector reports a change.
        /// </summary>
        public event EventHandler<RoutedEventArgs> anyChange;
        public ucPostflopPreviousAction()
        {
            InitializeComponent();

            // The child selectors' own change events are forwarded through AnyChange, so a
            // listener only needs to subscribe here.
            StackSizes.anyChange+=new EventHandler<RoutedEventArgs>(AnyChange);
            PlayerTypes.anyChange+=new EventHandler<RoutedEventArgs>(AnyChange);
            PostflopActions.anyChange+=new EventHandler<RoutedEventArgs>(AnyChange);

        }
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try {
                // With nothing selected, SelectedIndex is -1, so RemoveAt throws. The catch below
                // then shows the message and the list is left unchanged.
                lvPreviousActions.Items.RemoveAt(lvPreviousActions.SelectedIndex);
                if (lvPreviousActions.Items.Count > 0) {
                    // Changing the selection raises SelectionChanged, which loads the first
                    // remaining item into the form.
                    lvPreviousActions.SelectedIndex = 0;
                }
                else
                {
                    // When the list is empty the form goes back to blank values, so a later
                    // save-new starts from scratch.
                    txtDescription.Text = "";
                    StackSizes.SelectedStackSizes.Clear();
                    StackSizes.MinimumStackSize = 0;
                    StackSizes.MaximumStackSize = 0;
                    PlayerTypes.SelectedPlayerTypes.Clear();
                    PostflopActions.SelectedActions.Clear();
                    PostflopActions.MaximumManualBet = 0;
                    PostflopActions.MinimumManualBet = 0;
                    cbHero.IsChecked = false;
                }
                if (lvPreviousActions.Items.Count == 0) {
                    btnDelete.IsEnabled = false;
                    btnSave.IsEnabled = false;
                }
                AnyChange(null, null);
            }
            catch (Exception x) {
                MessageBox.Show(x.Message);
            }
        }
        private void btnSaveNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ListViewItem lvi = new ListViewItem();
                // GatherCurrent throws a NonFatalException for a blank description, so no item is
                // added and the message is shown instead.
                lvi.Tag = GatherCurrent();
                lvi.Content = txtDescription.Text.Trim();

                // Duplicates are found by exact, case-sensitive comparison of trimmed
                // descriptions. For example, "Cbet" and "cbet" can both be added.
                foreach (ListViewItem i in lvPreviousActions.Items)
                {
                    if (i.Content.ToString() == lvi.Content.ToString())
                    {
                        throw new NonFatalException("Item by the name " + i.Content.ToString() + " already exists in previous actions");
                    }
                }
                lvPreviousActions.Items.Add(lvi);
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = true;
                AnyChange(null, null);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message.ToString());
            }

        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try {
                // This overwrites the selected item in place. Unlike save-new, it does not check
                // whether another item already has the same description.
                ListViewItem lvi = (ListViewItem)lvPreviousActions.SelectedItem;
                if (lvi == null) return;

                lvi.Tag = GatherCurrent();
                lvi.Content = txtDescription.Text.Trim();

                btnSave.IsEnabled = true;
                AnyChange(null, null);
            }
            catch (Exception x) {
                MessageBox.Show(x.Message);
            }
        }
        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if( anyChange != null )
            {
                anyChange(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// The getter is not side-effect free: it writes the current form into the selected item
        /// before returning the objects. The setter replaces the whole list.
        /// </summary>
        public System.Collections.Generic.List<PreviousPostflopAction> SelectedPreviousActions 
        {
            get
            {
                return GetPreviousActions();
            }
            set
            {
                SetPreviousActions(value);
            }
        }
        private void SetPreviousActions(List<PreviousPostflopAction> actions)
        {

            // Clearing the list raises SelectionChanged with no selected item. That handler's
            // failure is swallowed, so the form is not touched here.
            lvPreviousActions.Items.Clear();

            foreach (var pf in actions)
            {
                lvPreviousActions.Items.Add(new ListViewItem() { Content = pf.Description, Tag = pf });
            }
            // If the list passed in is empty, the form fields and button states are left as they
            // were.
            if (actions.Count > 0)
            {
                // Setting SelectedIndex afterwards raises SelectionChanged, which loads the same
                // first item again.
                LoadPreviousAction(actions[0]);
                lvPreviousActions.SelectedIndex = 0;

                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = true;

            }
        }
        private void LoadPreviousAction(PreviousPostflopAction ppfa)
        {
            txtDescription.Text = ppfa.Description;
            StackSizes.SelectedStackSizes = ppfa.StackSizes;
            StackSizes.MinimumStackSize = ppfa.MinimumStackSize;
            StackSizes.MaximumStackSize = ppfa.MaximumStackSize;
            PlayerTypes.SelectedPlayerTypes = ppfa.PlayerClasses;
            PostflopActions.SelectedActions = ppfa.Postflopactions;
            // The casts to int drop any fractional part of the stored bet bounds, truncating
            // toward zero. For example, 2.75 becomes 2.
            PostflopActions.MaximumManualBet = (int)ppfa.MaximumManualBet;
            PostflopActions.MinimumManualBet = (int)ppfa.MinimumManualBet;
            cbHero.IsChecked = ppfa.IsVersusHero;

            // The embed checkbox is not stored directly. It is rebuilt from whether the object
            // carries any color definitions.
            cbEmbedColorDefinitions.IsChecked = ppfa.PlayerColorDefinitions.Count > 0;
        }
        private PreviousPostflopAction GatherCurrent()
        {
            var ppfa = new PreviousPostflopAction();

            // Descriptions that are empty or only whitespace are rejected, because the description
            // names the item in the list.
            if(txtDescription.Text.Trim()==""  ) 
            {
                throw new NonFatalException("previous post flop action must have a description");
            }

            ppfa.Description = txtDescription.Text.Trim();

            // Value assumes the checkbox is checked or unchecked, never in an indeterminate state.
            ppfa.IsVersusHero = cbHero.IsChecked.Value;
            ppfa.MaximumManualBet = PostflopActions.MaximumManualBet;
            ppfa.MinimumManualBet = PostflopActions.MinimumManualBet;
            ppfa.Postflopactions = PostflopActions.SelectedActions;
            ppfa.StackSizes = StackSizes.SelectedStackSizes;
            ppfa.PlayerClasses = PlayerTypes.SelectedPlayerTypes;
            ppfa.MinimumStackSize = StackSizes.MinimumStackSize;
            ppfa.MaximumStackSize = StackSizes.MaximumStackSize;
            ppfa.StackSizes = StackSizes.SelectedStackSizes;

            ppfa.PlayerColorDefinitions.Clear();
            if (cbEmbedColorDefinitions.IsChecked == true)
            {
                // For each selected player type, this copies every global color definition whose
                // Description equals the type's name. A type with no matching definition adds
                // nothing.
                foreach (var type in PlayerTypes.SelectedPlayerTypes)
                {
                    ppfa.PlayerColorDefinitions.AddRange(GlobalVariables.Model.ColorManager.Definitions.Where(d => d.Description == type).ToList());
                }
            }


            return ppfa;
        }
        private List<PreviousPostflopAction> GetPreviousActions()
        {
            var previousactions = new List<PreviousPostflopAction>();

            // An empty list is returned at once, without calling save, so whatever is typed in the
            // form is not captured.
            if (lvPreviousActions.Items.Count == 0)
            {
                return previousactions;
            }

            // Calling the save handler with null arguments writes the form into the selected item
            // first. If the description is blank, a message box appears and the item keeps its
            // earlier object.
            btnSave_Click(null, null);

            foreach (ListViewItem lvi in lvPreviousActions.Items)
            {
                previousactions.Add((PreviousPostflopAction)lvi.Tag);
            }
            return previousactions;
        }

        private void lvPreviousActions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // When nothing is selected, reading Tag from the null item throws. The exception
                // is ignored, so the form keeps showing its current values.
                var ppfa = (PreviousPostflopAction)((ListViewItem)lvPreviousActions.SelectedItem).Tag;
                LoadPreviousAction(ppfa);
            }
            catch
            { }
        }

        private void imgHelp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens the help page through shell execution; any failure, such as no handler for web
            // addresses, is silently ignored.
            try
            {
                System.Diagnostics.Process browser = new System.Diagnostics.Process();
                browser.StartInfo.FileName = "http://www.vendor.example/videos/flop-previous-actions/flop-previous-actions.html";
                browser.Start();
            }
            catch
            { }
        }

    }
}
