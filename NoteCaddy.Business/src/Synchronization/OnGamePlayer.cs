/*
 * One note-file player entry: name, note text, color class and timestamp as strings, and ToString
 * returns the name.
 */
namespace NoteCaddy.Business.Synchronization
{
    public class OnGamePlayer
    {
        public string Name { get; set; }
        public string Notes { get; set; }
        public string Class { get; set; }

        public string TimeStamp { get; set; }

        public override string ToString() => Name;
    } // class
} // namespace
