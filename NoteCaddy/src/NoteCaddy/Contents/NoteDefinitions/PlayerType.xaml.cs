/*
 * Shows one check box for each distinct description among the active color definitions, laid out
 * four per row, and exposes which ones are ticked as a list of names. Each box's Name is "cb" plus
 * the description's alphanumeric form, and SelectedPlayerTypes reads and writes selections through
 * that name with the prefix removed. An empty list means all types: reading returns empty when
 * every box is ticked, and writing an empty list ticks them all. Ticking or unticking any box
 * raises anyChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;
using DevExpress.Xpf.LayoutControl;

namespace NoteCaddy.Contents.NoteDefinitions
{
    public partial class PlayerType
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        /// <summary>
        /// Entries are the alphanumeric forms taken from the box names, not the raw descriptions.
        /// </summary>
        public List<string> SelectedPlayerTypes
        {
            get { return GetSelections(); }
            set { SetSelections(value); }
        }

        public string Title 
        {
            get
            {
                return gbMain.Header.ToString();
            }
            set
            {
                gbMain.Header = value;
            }
        }

        public PlayerType()
        {
            InitializeComponent();

            LoadTypes();
        }

        private void LoadTypes()
        {
            // With no color manager no boxes are created, so GetSelections returns an empty list,
            // which reads as all types selected.
            if (GlobalVariables.Model.ColorManager == null)
                return;

            int ctrIndex = 0;
            List<string> values = new List<string>();

            foreach (ColorDefinition def in GlobalVariables.Model.ColorManager.Definitions.Where(d => !d.IsInactive))
            {
                // Only the first active definition with a given description gets a box; later
                // duplicates are skipped.
                if (!values.Contains(def.Description))
                {
                    values.Add(def.Description);

                    // The two-character "cb" prefix is what Substring(2) strips in SetSelections
                    // and GetSelections.
                    CheckBox cb = new CheckBox() { Content = def.Description, Name = "cb" + def.Description.ToAlphanumeric(), IsChecked = true };
                    cb.Checked += new RoutedEventHandler(AnyChange);
                    cb.Unchecked += new RoutedEventHandler(AnyChange);

                    // For ctrIndex 5: posX = 5 % 4 + 1 = 2 and posY = 5 / 4 + 1 = 2, so colAdj =
                    // 125 and rowAdj = 55.
                    int posX = 1;
                    if (ctrIndex > 0)
                        posX = ctrIndex % 4 + 1;
                    if (posX == 0)
                        posX = 4;

                    int posY = ctrIndex / 4 + 1;

                    int colAdj = (posX - 1) * 100 + 25;
                    int rowAdj = (posY - 1) * 30 + 25;

                    MainGrid.Children.Add(cb);
                    Canvas.SetLeft(cb, colAdj);
                    Canvas.SetTop(cb, rowAdj);
                    cb.Style = null;
                    ctrIndex++;
                }
            }
        }

        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (anyChange != null)
                anyChange(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Changing IsChecked fires the box's Checked or Unchecked handler, so applying selections
        /// can raise anyChange once per box whose state changes.
        /// </summary>
        private void SetSelections(List<string> values)
        {
            if (values.Count == 0)
            {
                foreach (UIElement ctr in MainGrid.Children)
                {
                    if (ctr.GetType() == typeof(CheckBox))
                    {
                        ((CheckBox)ctr).IsChecked = true;
                    }
                }
            }
            else
            {
                foreach (UIElement ctr in MainGrid.Children)
                {
                    if (ctr.GetType() == typeof(CheckBox))
                    {
                        if (values.Where(v => v == ((CheckBox)ctr).Name.Substring(2)).Count() > 0)
                            ((CheckBox)ctr).IsChecked = true;
                        else
                            ((CheckBox)ctr).IsChecked = false;
                    }
                }
            }
        }

        private List<string> GetSelections()
        {
            List<string> values = new List<string>();

            bool foundAll = true;
            foreach (UIElement ctr in MainGrid.Children)
            {
                // A single unticked box sets foundAll to false, so a list of names is returned
                // instead of the empty all-types list.
                if (((CheckBox)ctr).IsChecked == true)
                    values.Add(((CheckBox)ctr).Name.Substring(2));
                else
                    foundAll = false;
            }

            // Empties the list when every box was ticked, matching the empty-means-all rule
            // SetSelections applies.
            if (foundAll)
                values.Clear();

            return values;
        }
    }
}
