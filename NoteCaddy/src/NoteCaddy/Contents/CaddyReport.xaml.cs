/*
 * Shows a live window with two grids: notes that CaddyModel produces for players, and hands in
 * which Hero was dealt cards. Model events push CaddyReportItem objects onto the shared
 * GlobalVariables stacks, each kept near 100 entries. A five-second DispatcherTimer rebinds both
 * grids to fresh snapshots of those stacks and loads hole-card images. Closing the window empties
 * both stacks, unsubscribes from the model and saves the window geometry and column widths that
 * CommonLoad reads back on the next open. Marking a hand with a row checkbox runs the database
 * call on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Windows.Threading;
using RennoRio.Business;
using RennoRio.Business.Database;
using RennoRio.Controls;
using NoteCaddy.Business;

namespace NoteCaddy.Contents
{
  /// <summary>
  /// Carries the hand number and numeric site id that a markRequested subscriber needs to mark a
  /// hand itself.
  /// </summary>
  public class HandMarkEventArgs : EventArgs
  {
    public long GameNumber { get; set; }
    public int SiteID { get; set; }
  }

  /// <summary>
  /// Interaction logic for CaddyReport.xaml
  /// </summary>
  public partial class CaddyReport : Window
  {
    /// <summary>
    /// Raised by MarkHand on a thread-pool thread, not the UI thread, and only for hands whose
    /// database is Hm2Postgre.
    /// </summary>
    public event EventHandler<HandMarkEventArgs> markRequested;

    DispatcherTimer refreshTimer = new DispatcherTimer();
    CaddyModel model;

    /// <summary>
    /// Serializes the trim-and-push on NewHandItems in NoteTaker_handProcessed; it is created in
    /// CommonLoad.
    /// </summary>
    object lockObj;

    public CaddyReport()
    {
      this.CommonLoad();
    }

    public CaddyReport(CaddyModel model)
    {
      this.model = model;

      // Order matters: CommonLoad builds the grids and lockObj before the model events are hooked,
      // so an early handler never locks on null.
      this.CommonLoad();

      this.model.caddyReportItemReady += new EventHandler<CaddyReportEventArgs>(NoteTaker_caddyReportItemReady);
      this.model.handProcessed += new EventHandler<NotesFoundEventArgs>(NoteTaker_handProcessed);
    }

    void NoteTaker_handProcessed(object sender, NotesFoundEventArgs e)
    {
      try
      {
        lock (this.lockObj)
        {
          // Only hands in which Hero was dealt cards are listed; the timer tick later splits
          // HeroCards into images.
          if (string.IsNullOrEmpty(e.Hand.HeroCards) == false)
          {
            // Add hand item into front of list...
            CaddyReportItem reportItem = new CaddyReportItem();
            reportItem.HandID = e.Hand.ID;
            reportItem.Hand = e.Hand;
            reportItem.NoteTime = DateTime.Now.Minute.ToString();
            reportItem.TableName = e.Hand.Table.Name;
            // If Hero is missing from PlayersByName this throws, and the empty catch drops the
            // hand without a trace.
            reportItem.HeroNet = e.Hand.PlayersByName[e.Hand.HeroName].CurrentHand.Stats.NetAmount;

            // The cap is checked before the push, so the stack can hold 101 items: at 101 the loop
            // pops down to 100, then the new item brings it back to 101. RealReverse runs before
            // and after the loop, so TryPop removes from the end that the first call puts on top.
            if (GlobalVariables.NewHandItems.Count > 100)
            {
              GlobalVariables.NewHandItems = GlobalVariables.NewHandItems.RealReverse<CaddyReportItem>();
              while (GlobalVariables.NewHandItems.Count > 100)
              {
                CaddyReportItem popped = null;
                GlobalVariables.NewHandItems.TryPop(out popped);
              }

              GlobalVariables.NewHandItems = GlobalVariables.NewHandItems.RealReverse<CaddyReportItem>();
            }

            GlobalVariables.NewHandItems.Push(reportItem);
          }
        }
      }
      catch
      {
      }
    }

    void NoteTaker_caddyReportItemReady(object sender, CaddyReportEventArgs e)
    {
      // Same trim as in NoteTaker_handProcessed, also checked before the push.
      if (GlobalVariables.CaddyReportItems.Count > 100)
      {
        GlobalVariables.CaddyReportItems = GlobalVariables.CaddyReportItems.RealReverse<CaddyReportItem>();
        while (GlobalVariables.CaddyReportItems.Count > 100)
        {
          CaddyReportItem popped = null;
          GlobalVariables.CaddyReportItems.TryPop(out popped);
        }

        GlobalVariables.CaddyReportItems = GlobalVariables.CaddyReportItems.RealReverse<CaddyReportItem>();
      }

      // Stamping the player here lets NoteDetails carry the name when the hyperlink passes it to
      // RequestReplayer.
      e.Note.PlayerName = e.PlayerName;

      CaddyReportItem reportItem = new CaddyReportItem() {
        HandID = e.Hand.ID, Hand = e.Hand, NoteOutput = "[" + e.Note.Prefix + "]" + e.Note.Text, NoteTime = DateTime.Now.Minute.ToString(), PlayerName = e.PlayerName, TableName = e.Hand.Table.Name, NoteDetails = e.Note };

      // Contains uses CaddyReportItem.Equals, which compares only hand ID and NoteOutput. A second
      // note with the same prefix and text on the same hand is skipped, even for another player.
      if (GlobalVariables.CaddyReportItems.Contains(reportItem) == false)
      {
        GlobalVariables.CaddyReportItems.Push(reportItem);
      }
    }

    private void CommonLoad()
    {
      this.InitializeComponent();

      // The grids bind to ToList snapshots, not to the stacks, so new items appear only when the
      // timer rebinds.
      this.notesGrid.DataSource = GlobalVariables.CaddyReportItems.ToList<CaddyReportItem>();
      this.handsGrid.DataSource = GlobalVariables.NewHandItems.ToList<CaddyReportItem>();

      // DispatcherTimer ticks run on the UI thread, here every 5 seconds.
      this.refreshTimer.Interval = new TimeSpan(0, 0, 5);
      this.refreshTimer.Tick += new EventHandler(refreshTimer_Tick);

      this.refreshTimer.Start();

      lockObj = new object();

      this.notesGrid.View.ShowGroupPanel = false;
      this.handsGrid.View.ShowGroupPanel = false;

      this.notesGrid.View.NavigationStyle = DevExpress.Xpf.Grid.GridViewNavigationStyle.None;
      this.handsGrid.View.NavigationStyle = DevExpress.Xpf.Grid.GridViewNavigationStyle.None;

      // model is null when the parameterless constructor is used, so the window keeps its own size
      // and position.
      if (model != null)
      {
        this.Height = model.Settings.CaddyReportHeight;
        this.Width = model.Settings.CaddyReportWidth;

        this.Left = model.Settings.CaddyReportLeft;
        this.Top = model.Settings.CaddyReportTop;
      }

      if (model != null && model.Settings.CaddyColumnWidths != null && model.Settings.CaddyColumnWidths.Count > 0)
      {
        this.notesGrid.Columns[0].Width = model.Settings.CaddyColumnWidths[0];
        this.notesGrid.Columns[1].Width = model.Settings.CaddyColumnWidths[1];
        this.notesGrid.Columns[2].Width = model.Settings.CaddyColumnWidths[2];
        this.notesGrid.Columns[3].Width = model.Settings.CaddyColumnWidths[3];
      }
      else
      {
        // Default widths for the four note columns when nothing was saved or there is no model.
        this.notesGrid.Columns[0].Width = 30;
        this.notesGrid.Columns[1].Width = 60;
        this.notesGrid.Columns[2].Width = 80;
        this.notesGrid.Columns[3].Width = 80;
      }
    }

    /// <summary>
    /// ToList copies references, so images set on an item survive later rebinds, and the HeroCard1
    /// null check loads each hand's images once.
    /// </summary>
    void refreshTimer_Tick(object sender, EventArgs e)
    {
      try
      {
        int notesRowIndex = this.notesGrid.View.FocusedRowHandle;
        int handsRowIndex = this.handsGrid.View.FocusedRowHandle;

        CaddyReportItem notesItem = null;
        CaddyReportItem newItem = null;

        if (notesRowIndex >= 0)
          notesItem = (CaddyReportItem)this.notesGrid.GetRow(notesRowIndex);

        if (handsRowIndex >= 0)
          newItem = (CaddyReportItem)this.handsGrid.GetRow(handsRowIndex);

        this.notesGrid.DataSource = GlobalVariables.CaddyReportItems.ToList<CaddyReportItem>();

        List<CaddyReportItem> itemList = GlobalVariables.NewHandItems.ToList<CaddyReportItem>();
        this.handsGrid.DataSource = itemList;

        foreach (CaddyReportItem item in itemList)
        {
          if (item.HeroCard1 == null)
          {
            // An empty separator array splits on whitespace: "Ah Kd" fills two images, and a
            // four-card hand such as "Ah Kd Qs Jc" fills all four.
            string[] holeCards = item.Hand.HeroCards.Split(new char[0]);

            item.HeroCard1 = HoleCardImages.GetCardImage(holeCards[0]);
            item.HeroCard2 = HoleCardImages.GetCardImage(holeCards[1]);

            if (holeCards.Length > 2)
            {
              item.HeroCard3 = HoleCardImages.GetCardImage(holeCards[2]);
              item.HeroCard4 = HoleCardImages.GetCardImage(holeCards[3]);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.WriteError("error updating caddy report: " + ex.Message);
      }
    }

    private void lblPlayHand_RequestNavigate(object sender, RequestNavigateEventArgs e)
    {
      try
      {
        // The hyperlink's Tag holds the row's CaddyReportItem.
        CaddyReportItem reportItem = (CaddyReportItem)((System.Windows.Documents.Hyperlink)sender).Tag;

        if (this.model != null)
        {
          // A true result means the model took the replay; otherwise, or with no model, a
          // PopupReplayer window opens for the hand.
          if (this.model.RequestReplayer(new List<string>() { reportItem.Hand.Text }, reportItem.NoteDetails))
            return;
        }

        PopupReplayer replayer = new PopupReplayer(reportItem.Hand);
        replayer.Show();
      }
      catch
      {
      }
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      try
      {
        // Clearing the shared stacks makes a reopened report start empty.
        GlobalVariables.NewHandItems.Clear();
        GlobalVariables.CaddyReportItems.Clear();

        // A new delegate for the same instance and method equals the one that was added, so these
        // lines remove the original subscriptions.
        this.model.caddyReportItemReady -= new EventHandler<CaddyReportEventArgs>(NoteTaker_caddyReportItemReady);
        this.model.handProcessed -= new EventHandler<NotesFoundEventArgs>(NoteTaker_handProcessed);

        // CommonLoad applies these values on the next open; ActualWidth records the widths as
        // rendered, after any resizing by the user.
        model.Settings.CaddyReportHeight = this.Height;
        model.Settings.CaddyReportWidth = this.Width;

        model.Settings.CaddyReportLeft = this.Left;
        model.Settings.CaddyReportTop = this.Top;

        model.Settings.CaddyColumnWidths.Clear();

        model.Settings.CaddyColumnWidths.Add(this.notesGrid.Columns[0].ActualWidth);
        model.Settings.CaddyColumnWidths.Add(this.notesGrid.Columns[1].ActualWidth);
        model.Settings.CaddyColumnWidths.Add(this.notesGrid.Columns[2].ActualWidth);
        model.Settings.CaddyColumnWidths.Add(this.notesGrid.Columns[3].ActualWidth);

        // With no model, the first use of model throws after the stacks are cleared, and the catch
        // skips the rest of this block.
        model.Settings.Save();
      }
      catch
      {
      }

      try
      {
        if (this.model != null)
        {
          this.model.IsCaddyReportManuallyClosed = true;
          this.refreshTimer.Stop();

          this.model.CaddyReport = null;
          this.model.CyborgNotes.ClearAllCyborgNotes();
        }
      }
      catch
      {

      }
    }

    private void CheckBox_Checked(object sender, RoutedEventArgs e)
    {
      Hand hand = (Hand)((System.Windows.Controls.CheckBox)sender).Tag;

      // The checkbox Tag holds the row's Hand, and the database work is queued off the UI thread.
      ThreadPool.QueueUserWorkItem(this.MarkHand, hand);
    }

    private void MarkHand(object arg)
    {
      try
      {
        Hand hand = (Hand)arg;

        // Hm2Postgre hands go to a markRequested subscriber, with the site mapped by
        // AbstractPostgre.GetHemSite. Other databases, or no subscriber, mark directly through
        // SetHandMarked.
        if (hand.Database.GetType() == typeof(Hm2Postgre) && this.markRequested != null)
        {
          this.markRequested(this, new HandMarkEventArgs() { GameNumber = hand.HandNumber, SiteID = (int)AbstractPostgre.GetHemSite(hand.Site) });
        }
        else
        {
          hand.Database.SetHandMarked(hand.HandNumber, hand.Site, true);
        }
      }
      catch
      {
        // continue
      }
    }

    private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
    {
      Hand hand = (Hand)((System.Windows.Controls.CheckBox)sender).Tag;

      ThreadPool.QueueUserWorkItem(this.UnmarkHand, hand);
    }

    private void UnmarkHand(object arg)
    {
      try
      {
        Hand hand = (Hand)arg;
        // Unmarking always goes straight to the database, for Hm2Postgre hands too.
        hand.Database.SetHandMarked(hand.HandNumber, hand.Site, false);
      }
      catch
      {
        // continue
      }
    }
  }
}
