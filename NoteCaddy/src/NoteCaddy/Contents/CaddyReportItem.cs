/*
 * Holds one row for either report grid: a player note tied to a hand, or a hand Hero played with
 * its net amount and up to four card images. Equals counts two items as equal when their hands
 * share an ID and their NoteOutput matches, and CaddyReport uses this to skip duplicate notes.
 */
using System.Windows.Media.Imaging;
using RennoRio.Business;
using NoteCaddy.Business;

namespace NoteCaddy.Contents
{
  public class CaddyReportItem
  {
    public string NoteTime { get; set; }
    public long HandID { get; set; }
    public Hand Hand { get; set; }
    public string PlayerName { get; set; }
    public string NoteOutput { get; set; }
    public string TableName { get; set; }
    public double HeroNet { get; set; }
    public BitmapImage HeroCard1 { get; set; }
    public BitmapImage HeroCard2 { get; set; }
    public BitmapImage HeroCard3 { get; set; }
    public BitmapImage HeroCard4 { get; set; }

    public bool IsMarked { get; set; }

    public NoteDetails NoteDetails { get; set; }

    public CaddyReportItem Mirror
    {
      get 
      {
        return this;
      }
    }

    public override string ToString()
    {
      return this.Hand.ID + " " + this.NoteOutput;
    }

    public CaddyReportItem()
    {
      // Null card images tell the report's timer tick that this hand's images are not loaded yet.
      this.HeroCard1 = null;
      this.HeroCard2 = null;
      this.HeroCard3 = null;
      this.HeroCard4 = null;
    }

    public override bool Equals(object obj)
    {
      CaddyReportItem item = obj as CaddyReportItem;
      if (item == null)
        return false;

      if (this.Hand.ID != item.Hand.ID)
        return false;

      if (this.NoteOutput != item.NoteOutput)
        return false;

      return true;
    }
  }
}
