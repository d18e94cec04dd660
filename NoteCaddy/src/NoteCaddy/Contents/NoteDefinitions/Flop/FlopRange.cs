namespace NoteCaddy.Contents.NoteDefinitions.Flop
{
    /// <summary>
    /// The flop's range tab.
    /// </summary>
    public class FlopRange : PostflopRange
    {
    }
}
