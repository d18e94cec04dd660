/*
 * Edits a river hand range made of value hands, held by the made-hands control, and bluffs, held
 * as checkboxes in the bluff grid. Reading SelectedClassifications joins the made-hands selection
 * with the checked bluff boxes, and writing it hands the same list to both parts. Each bluff
 * checkbox whose name starts with "cb" stands for the HandClassifications member named by the rest
 * of its name, and that naming rule is what links the grid to the enum. Changes from the
 * made-hands and general-strength controls are re-raised as one anyChange event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using RennoRio.Business;
using RennoRio.Controls;

namespace NoteCaddy.Contents.NoteDefinitions.River
{
    /// <summary>
    /// Interaction logic for RiverRange.xaml
    /// </summary>
    public partial class RiverRange : UserControl
    {
        public event EventHandler<RoutedEventArgs> anyChange;

        public List<HandClassifications> SelectedClassifications
        {
            get
            {
                //Add Value hands
                List<HandClassifications> classifications = madeHands1.SelectedClassifications;

                //Add Bluffs

                classifications.AddRange(GetBluffs().ToArray());


                return classifications;
            }
            set
            {
                // SetBluffs checks only the entries that have a matching "cb" checkbox and ignores
                // any others.
                madeHands1.SelectedClassifications = value;

                SetBluffs(value);
            }
        }


        public RiverRange()
        {
            InitializeComponent();
            madeHands1.anyChange += new EventHandler<RoutedEventArgs>(AnyChange);
            generalStrength1.anyChange += new EventHandler<RoutedEventArgs>(AnyChange);
        }

        /// <summary>
        /// Re-raised with this control as sender and new args, so listeners cannot tell which inner
        /// control changed.
        /// </summary>
        private void AnyChange(object sender, RoutedEventArgs e)
        {
            if (anyChange != null)
            {
                anyChange(this, new RoutedEventArgs());
            }
        }

        private List<HandClassifications> GetBluffs()
        {
            //Get the selected classifications from the UI

            List<HandClassifications> classifications = new List<HandClassifications>();

            foreach (UIElement uiElement in BluffGrid.Children)
            {
                // Only direct children of the grid whose exact type is CheckBox are read, so
                // derived types and nested boxes are skipped.
                if (uiElement.GetType() == typeof(CheckBox))
                {
                    CheckBox check = (CheckBox)uiElement;

                    if (check.Name.StartsWith("cb"))
                    {
                        if (check.IsChecked == true)
                        {
                            // Strips the "cb" prefix and parses the rest case-insensitively, so a
                            // box named cbX yields member X; a name with no matching member makes
                            // Enum.Parse throw.
                            classifications.Add((HandClassifications)Enum.Parse(typeof(HandClassifications), check.Name.Substring(2), true));
                        }
                    }
                }
            }

            return classifications;
        }

        
        public void SelectAll()
        {
            madeHands1.SelectAll();

            //Bluffs
            foreach (UIElement uiElement in BluffGrid.Children)
            {
                if (uiElement.GetType() == typeof(CheckBox))
                {
                    CheckBox check = (CheckBox)uiElement;

                    if (check.Name.StartsWith("cb"))
                    {
                        check.IsChecked = true;
                    }
                }
            }
        }

        void SetBluffs(List<HandClassifications> values)
        {
            //Set the selected classifications
            if (values.Count == 0)//deselect
            {
                //Bluffs
                foreach (UIElement uiElement in BluffGrid.Children)
                {
                    if (uiElement.GetType() == typeof(CheckBox))
                    {
                        CheckBox check = (CheckBox)uiElement;

                        if (check.Name.StartsWith("cb"))
                        {
                            check.IsChecked = false;
                        }
                    }
                }
            }
            else
            {
                foreach (UIElement uiElement in BluffGrid.Children)
                {
                    if (uiElement.GetType() == typeof(CheckBox))
                    {
                        CheckBox check = (CheckBox)uiElement;

                        if (check.Name.StartsWith("cb"))
                        {
                            check.IsChecked = false;
                        }
                    }
                }

                foreach (HandClassifications classification in values)
                {
                    // Looks up the box by the same cb-plus-name rule GetBluffs uses, so setting
                    // and then reading a list round-trips its bluff entries.
                    if (UIHelper.FindChild(BluffGrid, "cb" + classification.ToString(), typeof(CheckBox)) != null)
                        ((CheckBox)UIHelper.FindChild(BluffGrid, "cb" + classification.ToString(), typeof(CheckBox))).IsChecked = true;
                }
            }


        }


        public void ClearAll()
        {
            madeHands1.ClearAll();




            foreach (UIElement uiElement in BluffGrid.Children)
            {
                if (uiElement.GetType() == typeof(CheckBox))
                {
                    CheckBox check = (CheckBox)uiElement;

                    if (check.Name.StartsWith("cb"))
                    {
                        check.IsChecked = false;
                    }
                }
            }


        }
       
    }
}
