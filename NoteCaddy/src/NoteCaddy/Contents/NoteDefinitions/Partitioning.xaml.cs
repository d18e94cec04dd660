/*
 * Lets the user maintain two lists of partition ranges on the ReadDescription held in Definition:
 * one of game sizes (PlayerPartitionRanges) and one of average stacks
 * (AverageStackPartitionRanges). Add handlers open the partition form and append its range only if
 * it overlaps no range already in that list. Edit handlers pass the selected range to the form,
 * save its old bounds first, and write those bounds back if the edited range would overlap another
 * one. Remove handlers delete the selected item. Every change that goes through raises anyChange,
 * and the selection handlers enable the edit and remove buttons only while an item is selected.
 */
using System;
using RennoRio.Business;
using DevExpress.Xpf.LayoutControl;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents.NoteDefinitions
{
    public partial class Partitioning
    {
        /// <summary>
        /// The edit and remove handlers below read and change lists on this object, so it must be
        /// set before any button is clicked.
        /// </summary>
        public ReadDescription Definition { get; set; }

        /// <summary>
        /// Raised, with this control as sender, after each add, edit or remove that goes through; a
        /// rejected overlap does not raise it.
        /// </summary>
        public event EventHandler<RoutedEventArgs> anyChange;

        public Partitioning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends the confirmed range to the game-size list only when it overlaps no existing
        /// range there; a cancelled form changes nothing.
        /// </summary>
        private void btnAddGameSize_Click(object sender, RoutedEventArgs e)
        {
            frmAddEditPartition partitionForm = new frmAddEditPartition();

            if (partitionForm.ShowDialog() == true)
            {
                foreach (PartitionRange range in Definition.PlayerPartitionRanges)
                {
                    // Bounds are inclusive: with an existing 2–4, a new 4–6 is rejected by the
                    // first clause (2 <= 4 and 4 >= 4), while 5–6 fails every clause and is added.
                    if ((range.Minimum <= partitionForm.Range.Minimum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Maximum <= partitionForm.Range.Maximum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Minimum >= partitionForm.Range.Minimum && range.Minimum <= partitionForm.Range.Maximum) ||
                        (range.Maximum >= partitionForm.Range.Maximum && range.Maximum <= partitionForm.Range.Minimum))
                    {
                        MessageBox.Show("Cannot add this partition as it overlaps with an existing partition", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

                // Reached only when no existing range matched the overlap test.
                Definition.PlayerPartitionRanges.Add(partitionForm.Range);

                if (anyChange != null)
                    anyChange(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Reads SelectedItem without a null check; lbGameSizePartitions_SelectionChanged disables
        /// this button whenever nothing is selected.
        /// </summary>
        private void btnEditGameSize_Click(object sender, RoutedEventArgs e)
        {
            PartitionRange editRange = (PartitionRange)lbGameSizePartitions.SelectedItem;
            // Copy of the selected range's bounds, taken before the form opens, so they can be
            // written back if the edit is rejected.
            PartitionRange existingRange = new PartitionRange();
            existingRange.Maximum = editRange.Maximum;
            existingRange.Minimum = editRange.Minimum;

            frmAddEditPartition partitionForm = new frmAddEditPartition(editRange);

            if (partitionForm.ShowDialog() == true)
            {
                foreach (PartitionRange range in Definition.PlayerPartitionRanges)
                {
                    // Skips the range being edited so it is not tested against itself.
                    if (range != editRange)
                        if ((range.Minimum <= partitionForm.Range.Minimum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Maximum <= partitionForm.Range.Maximum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Minimum >= partitionForm.Range.Minimum && range.Minimum <= partitionForm.Range.Maximum) ||
                        (range.Maximum >= partitionForm.Range.Maximum && range.Maximum <= partitionForm.Range.Minimum))
                        {
                            // Restores the pre-edit bounds before rejecting, so a rejected edit
                            // leaves the selected range with its old values.
                            editRange.Maximum = existingRange.Maximum;
                            editRange.Minimum = existingRange.Minimum;
                            MessageBox.Show("Cannot add this partition as it overlaps with an existing partition", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                }

                // On success nothing is written to the list here; the handler only signals the
                // change.
                if (anyChange != null)
                    anyChange(this, new RoutedEventArgs());
            }
        }

        private void btnRemoveGameSize_Click(object sender, RoutedEventArgs e)
        {
            // Raises anyChange whether or not Remove found the item; no confirmation is asked.
            Definition.PlayerPartitionRanges.Remove((PartitionRange)lbGameSizePartitions.SelectedItem);

            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Same confirm-then-overlap-check flow as the game-size add, on
        /// AverageStackPartitionRanges.
        /// </summary>
        private void btnAddAverageStack_Click(object sender, RoutedEventArgs e)
        {
            frmAddEditPartition partitionForm = new frmAddEditPartition();

            if (partitionForm.ShowDialog() == true)
            {
                foreach (PartitionRange range in Definition.AverageStackPartitionRanges)
                {
                    if ((range.Minimum <= partitionForm.Range.Minimum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Maximum <= partitionForm.Range.Maximum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Minimum >= partitionForm.Range.Minimum && range.Minimum <= partitionForm.Range.Maximum) ||
                        (range.Maximum >= partitionForm.Range.Maximum && range.Maximum <= partitionForm.Range.Minimum))
                    {
                        MessageBox.Show("Cannot add this partition as it overlaps with an existing partition", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

                Definition.AverageStackPartitionRanges.Add(partitionForm.Range);

                if (anyChange != null)
                    anyChange(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Same snapshot, check and restore steps as the game-size edit, on the average-stack list.
        /// </summary>
        private void btnEditAverageStack_Click(object sender, RoutedEventArgs e)
        {
            PartitionRange editRange = (PartitionRange)lbAverageStackPartitions.SelectedItem;
            PartitionRange existingRange = new PartitionRange();
            existingRange.Maximum = editRange.Maximum;
            existingRange.Minimum = editRange.Minimum;

            frmAddEditPartition partitionForm = new frmAddEditPartition(editRange);

            if (partitionForm.ShowDialog() == true)
            {
                foreach (PartitionRange range in Definition.AverageStackPartitionRanges)
                {
                    if (range != editRange)
                        if ((range.Minimum <= partitionForm.Range.Minimum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Maximum <= partitionForm.Range.Maximum && range.Maximum >= partitionForm.Range.Minimum) ||
                        (range.Minimum >= partitionForm.Range.Minimum && range.Minimum <= partitionForm.Range.Maximum) ||
                        (range.Maximum >= partitionForm.Range.Maximum && range.Maximum <= partitionForm.Range.Minimum))
                        {
                            editRange.Maximum = existingRange.Maximum;
                            editRange.Minimum = existingRange.Minimum;
                            MessageBox.Show("Cannot add this partition as it overlaps with an existing partition", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                }

                if (anyChange != null)
                    anyChange(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Removes the selected average-stack range and raises anyChange unconditionally.
        /// </summary>
        private void btnRemoveAverageStack_Click(object sender, RoutedEventArgs e)
        {
            Definition.AverageStackPartitionRanges.Remove((PartitionRange)lbAverageStackPartitions.SelectedItem);

            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Turns the edit and remove buttons on only while a game-size range is selected, which
        /// those handlers depend on.
        /// </summary>
        private void lbGameSizePartitions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lbGameSizePartitions.SelectedItem != null)
            {
                btnEditGameSize.IsEnabled = true;
                btnRemoveGameSize.IsEnabled = true;
            }
            else
            {
                btnEditGameSize.IsEnabled = false;
                btnRemoveGameSize.IsEnabled = false;
            }
        }

        /// <summary>
        /// Same enabling rule for the average-stack buttons.
        /// </summary>
        private void lblAverageStackPartitions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lbAverageStackPartitions.SelectedItem != null)
            {
                btnEditAverageStack.IsEnabled = true;
                btnRemoveAverageStack.IsEnabled = true;
            }
            else
            {
                btnEditAverageStack.IsEnabled = false;
                btnRemoveAverageStack.IsEnabled = false;
            }
        }

    }
}
