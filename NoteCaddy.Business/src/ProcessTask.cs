using RennoRio.Business;

namespace NoteCaddy.Business
{
    /// <summary>
    /// One job for the task processor: what to do (TaskType), for which definition, site or folder.
    /// </summary>
    public class ProcessTask
    {
        /// <param name="isIncludeManualNotes">An export writes the manual notes too; other tasks do not read it.</param>
        public ProcessTask(ReadDescription definition, ProcessTaskTypes taskType, bool isIncludeManualNotes, Sites site)
        {
            Definition = definition;
            TaskType = taskType;
            IsIncludeManualNotes = isIncludeManualNotes;
            Site = site;
        }

        public ReadDescription Definition { get; set; }
        public ProcessTaskTypes TaskType { get; set; }
        public bool IsIncludeManualNotes { get; set; }
        public Sites Site { get; set; }

        /// <summary>The folder of hand-history files that notes are taken from.</summary>
        public string Directory { get; set; }

        // The directions of a synchronization with a poker client's note file.
        public bool IsCaddyToClient { get; set; }
        public bool IsClientToManul { get; set; }
        public bool IsManualToClient { get; set; }
    }
}
