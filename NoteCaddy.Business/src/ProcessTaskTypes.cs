namespace NoteCaddy.Business
{
    /// <summary>
    /// The numeric values are explicit, so reordering members keeps each task's number. The screens that make and run
    /// tasks name some of them differently; those names stand for the same tasks.
    /// </summary>
    public enum ProcessTaskTypes
    {
        RemoveNotes = 0,
        CreateNotes = 1,
        RemoveColors = 2,
        CreateColors = 3,
        ClearNotes = 4,
        SynchronizeNotes = 5,
        ExportToText = 6,
        UpdateGroupings = 7,
        CreateNotesFromFiles = 8,
        Databases = CreateNotes,
        AddToActive = CreateNotes,
        Hands = CreateNotesFromFiles,
        ManualFileAppend = CreateNotesFromFiles,
        SyncClientColor = SynchronizeNotes,
        ExportNotesToText = ExportToText,
        ApplyGroupings = UpdateGroupings,
        Schedule = UpdateGroupings
    }
}
