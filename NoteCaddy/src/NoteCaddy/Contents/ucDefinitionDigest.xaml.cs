/*
 * Shows a grid of downloadable note definitions from a remote SOAP service, with a row of
 * checkboxes that filter it by tag type. The constructor queues LoadList on the thread pool.
 * LoadList fetches definitions, tags and tag types, keeps only tagged definitions, then moves to
 * the UI thread to build the checkboxes and call Refresh. Refresh rebuilds the grid from the
 * cached arrays each time a box is clicked or a definition is installed. The two hyperlink
 * handlers fetch one definition's XML by ID and either preview it in a popup or save it to the
 * model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using RennoRio.Business;
using NoteCaddy.Contents.SetupWizard;
using RennoRio.Business.ServiceReference1;
using System.Xml.Serialization;

namespace NoteCaddy.Contents
{
    /// <summary>
    /// Interaction logic for ucDefinitionDigest.xaml
    /// </summary>
    public partial class ucDefinitionDigest : UserControl
    {
        public ucDefinitionDigest()
        {
            try
            {
                this.InitializeComponent();
                // LoadList makes blocking service calls, so it runs on a pool thread; the false
                // state argument is never read.
                System.Threading.ThreadPool.QueueUserWorkItem(LoadList, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Cached results of the service calls in LoadList; Refresh only reads these and narrows
        /// list, so nothing is fetched again when filters change.
        /// </summary>
        private NoteDefinition[] list;
        private DefinitionTag[] definitionTags;
        private DefinitionTagType[] tagTypes;

        /// <summary>
        /// One checkbox per tag type, whose Tag holds that type's ID; LoadList fills this before
        /// Refresh first runs.
        /// </summary>
        private List<CheckBox> filters;

        private void Refresh()
        {
            try
            {

                // Drops every digest entry whose DefinitionID matches the ID of a definition
                // already in the model. The result is written back into list, so an entry removed
                // here stays removed for the life of the control.
                list = list.Where<NoteDefinition>(l => GlobalVariables.Model.AllNoteDefinitions.Where(d => d.ID == l.DefinitionID).Count() == 0).ToArray<NoteDefinition>();

                List<int> filtered = new List<int>();

                foreach (CheckBox cb in this.filters)
                {
                    if (cb.IsChecked.GetValueOrDefault() && cb.IsChecked != null)
                    {
                        filtered.Add((int)cb.Tag);
                    }
                }

                List<NoteDefinition> newlist = new List<NoteDefinition>();

                // With no box checked nothing is filtered, and every remaining definition is
                // shown.
                if (filtered.Count() == 0)
                {
                    newlist = list.ToList<NoteDefinition>();
                }
                else
                {
                    // Otherwise a definition is kept when any of its tags has a checked type, so
                    // the filter is an OR: with types 2 and 5 checked, a definition tagged 5 and 7
                    // is shown, and one tagged only 7 is not.
                    List<DefinitionTag> defs = definitionTags.Where(dt => filtered.Contains(dt.TagType)).ToList();

                    foreach (NoteDefinition nd in list)
                    {
                        if (defs.Where(df => df.NoteDefinitionID == nd.ID).Count() > 0)
                        {
                            newlist.Add(nd);
                        }
                    }
                }

                // Shows the grid and hides the status label once data is bound; the view options
                // are set again on each call.
                gcDefinitions.DataSource = newlist;
                gcDefinitions.View.ShowGroupPanel = false;
                gcDefinitions.View.NavigationStyle = DevExpress.Xpf.Grid.GridViewNavigationStyle.None;
                gcDefinitions.Visibility = System.Windows.Visibility.Visible;
                lblStatus.Visibility = System.Windows.Visibility.Collapsed;
            }
            catch
            {
            }
        }

        private void LoadList(object o)
        {
            try
            {
                AuthUpdateSoapClient c = new AuthUpdateSoapClient();
                // Turns off the HTTP 100-Continue handshake process-wide through
                // ServicePointManager before the first request is sent.
                System.Net.ServicePointManager.Expect100Continue = false;
                this.list = c.GetDigestListing();
                this.definitionTags = c.GetAllDefinitionTags();
                this.tagTypes = c.GetAllDefinitionTagTypes();
                this.filters = new List<CheckBox>();

                // Keeps only definitions that have at least one tag, so untagged ones never
                // appear, even with no filter checked.
                this.list = list.Where(l => definitionTags.Where(t => t.NoteDefinitionID == l.ID).Count() > 0).ToArray<NoteDefinition>();

                // Checkbox creation and Refresh touch UI elements, so they are queued to the
                // dispatcher instead of running on the pool thread.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, (Action)(() =>
                {
                    try
                    {
                        // Column count is tagTypes.Length / 4 + 1 with integer division: 10 tag
                        // types give 3 columns, and 3 tag types give 1.
                        for (int i = 0; i < (this.tagTypes.Length / 4) + 1; i++)
                        {
                            this.filterGrid.ColumnDefinitions.Add(new ColumnDefinition());
                        }

                        int row = 0;
                        int column = 0;

                        for (int i = 0; i < this.tagTypes.Length; i++)
                        {
                            CheckBox cb = new CheckBox();
                            cb.Style = null;
                            cb.Content = this.tagTypes[i].Description;
                            cb.Tag = this.tagTypes[i].ID;
                            cb.Click += new RoutedEventHandler(cb_Click);
                            cb.Name = "cb" + this.tagTypes[i].ID;

                            Grid.SetRow(cb, row);
                            Grid.SetColumn(cb, column);

                            this.filterGrid.Children.Add(cb);
                            this.filters.Add(cb);

                            // Fills columns left to right and wraps to the next row after the last
                            // one; with 3 columns the sixth box lands at row 1, column 2, and the
                            // seventh at row 2, column 0.
                            if (column == this.filterGrid.ColumnDefinitions.Count - 1)
                            {
                                row++;
                                column = 0;
                            }
                            else
                            {
                                column++;
                            }
                        }

                        this.Refresh();
                    }
                    catch
                    {
                    }
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cb_Click(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void lblPlayHand_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // The hyperlink's Tag must hold a boxed long definition ID; any other type throws
                // here and is shown in a message box.
                long id = (long)(((Hyperlink)sender).Tag);

                AuthUpdateSoapClient client = new AuthUpdateSoapClient();
                System.Net.ServicePointManager.Expect100Continue = false;
                ArrayOfLong ids = new ArrayOfLong();
                ids.Add(id);
                ObservableCollection<NoteDefinitionXML> defs = new ObservableCollection<NoteDefinitionXML>(client.GetNoteDefinitionsXml(ids));
                // Only the first returned definition is used; an empty result throws and reaches
                // the message box.
                NoteDefinitionXML xdef = defs[0];
                // Encoding.ASCII turns any non-ASCII character into a question mark before the XML
                // is parsed.
                byte[] xmlbyte = System.Text.Encoding.ASCII.GetBytes(xdef.XML);
                System.IO.MemoryStream ms = new System.IO.MemoryStream(xmlbyte);
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(ReadDescription));
                // DTDs are ignored and no resolver is set, so the reader fetches no external
                // resources while deserializing.
                ReadDescription rd = (ReadDescription)xs.Deserialize(System.Xml.XmlReader.Create(ms, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }));
                // Previews the definition in a popup without saving it.
                SeekPopup popup = new SeekPopup(GlobalVariables.Model, rd, rd.IsShowOpportunities);
                popup.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lblDownload_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                long id = (long)(((Hyperlink)sender).Tag);

                AuthUpdateSoapClient client = new AuthUpdateSoapClient();
                System.Net.ServicePointManager.Expect100Continue = false;
                ArrayOfLong ids = new ArrayOfLong();
                ids.Add(id);
                ObservableCollection<NoteDefinitionXML> defs = new ObservableCollection<NoteDefinitionXML>(client.GetNoteDefinitionsXml(ids));
                NoteDefinitionXML xdef = defs[0];
                byte[] xmlbyte = System.Text.Encoding.ASCII.GetBytes(xdef.XML);
                System.IO.MemoryStream ms = new System.IO.MemoryStream(xmlbyte);
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(ReadDescription));
                ReadDescription rd = (ReadDescription)xs.Deserialize(System.Xml.XmlReader.Create(ms, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }));

                // The definition is marked installed before it is saved to the model.
                rd.State = ReadDescriptionStates.Installed;

                List<NoteCaddy.Business.ProcessTask> tasks = new List<NoteCaddy.Business.ProcessTask>();
                GlobalVariables.Model.SaveDefinition(rd, rd.Name);

                // Reapplies the filters; if the model's AllNoteDefinitions now holds the saved
                // definition, the first step of Refresh removes it from the grid.
                Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
