namespace NoteCaddy.Contents.NoteDefinitions.Turn
{
    /// <summary>
    /// The turn's range tab.
    /// </summary>
    public class TurnRange : PostflopRange
    {
    }
}
