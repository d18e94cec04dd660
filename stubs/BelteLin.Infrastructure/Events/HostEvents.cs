// Stand-in for the host program's events (BelteLin.Infrastructure.Events.*) that the modules publish or subscribe to, with their arguments.
using BelteLin.Infrastructure.Enums;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using Microsoft.Practices.Composite.Presentation.Events;

namespace BelteLin.Infrastructure.Events
{
    /// <summary>The base of the host's events.</summary>
    public class HMCompositePresentationEvent<TPayload> : CompositePresentationEvent<TPayload>
    {
    }

}

namespace BelteLin.Infrastructure.Events.UI
{
    public class RibbonTabSelectedEvent : HMCompositePresentationEvent<RibbonTabs>
    {
    }

    public class StatusBarMessageEvent : HMCompositePresentationEvent<StatusBarMessageEventArgs>
    {
    }

    public class StatusBarMessageEventArgs
    {
        public StatusBarMessageEventArgs(string message)
            : this(message, 0)
        {
        }

        /// <param name="progress">Percent done, shown beside the message.</param>
        public StatusBarMessageEventArgs(string message, int progress)
        {
            Message = message;
            Progress = progress;
        }

        public string Message { get; private set; }
        public int Progress { get; private set; }
    }
}

namespace BelteLin.Infrastructure.Events.Import
{
    /// <summary>Asks the host to import the given hand history files.</summary>
    public class ImportFilesCommandEvent : HMCompositePresentationEvent<string[]>
    {
    }

    public class ImportProgressChangedEvent : HMCompositePresentationEvent<ImportProgressChangedEventArgs>
    {
    }

    public class ImportProgressCompletedEvent : HMCompositePresentationEvent<ImportProgressChangedEventArgs>
    {
    }

    public class ImportProgressChangedEventArgs
    {
    }
}

namespace BelteLin.Infrastructure.Events.Poker
{
    public class CurrentPlayerChangedEvent : HMCompositePresentationEvent<IPlayer>
    {
    }

    public class PlayerHandsLoadedEvent : HMCompositePresentationEvent<IPlayer>
    {
    }

    /// <summary>Published when the user selects hands in a report's grid.</summary>
    public class SelectedHandsChangedEvent : HMCompositePresentationEvent<SelectedHandsChangedEventArgs>
    {
    }

    public class SelectedHandsChangedEventArgs
    {
        public SelectedHandsChangedEventArgs(object source, string reportName, IDisplayHand[] displayHands, string[] handHistories)
        {
            Source = source;
            ReportName = reportName;
            DisplayHands = displayHands;
            HandHistories = handHistories;
        }

        /// <summary>The grid the hands were selected in.</summary>
        public object Source { get; private set; }
        public string ReportName { get; private set; }
        public IDisplayHand[] DisplayHands { get; private set; }
        public string[] HandHistories { get; private set; }
    }

    /// <summary>Shows a position of a hand in the replayer of the named report.</summary>
    public class ReplayerSnapShotEvent : HMCompositePresentationEvent<ReplayerSnapShotEventArgs>
    {
    }

    public class ReplayerSnapShotEventArgs
    {
        public ReplayerSnapShotEventArgs(string reportName, string snapShot, object tag)
        {
            ReportName = reportName;
            SnapShot = snapShot;
            Tag = tag;
        }

        public string ReportName { get; private set; }
        public string SnapShot { get; private set; }
        public object Tag { get; private set; }
    }
}

namespace BelteLin.Infrastructure.Events.Analysis
{
    public class ReportChangedEvent : HMCompositePresentationEvent<ReportChangedEventArgs>
    {
    }

    public class CurrentReportChangedEvent : HMCompositePresentationEvent<ReportChangedEventArgs>
    {
    }

    public class ReportChangedEventArgs
    {
        public ReportChangedEventArgs(IReport report)
            : this(report, false)
        {
        }

        /// <param name="reload">True to read the hands again, not only to apply the filters.</param>
        public ReportChangedEventArgs(IReport report, bool reload)
        {
            Report = report;
            Reload = reload;
        }

        public IReport Report { get; private set; }
        public bool Reload { get; private set; }
    }
}

namespace BelteLin.Infrastructure.Events.Configuration
{
    public class ActiveDatabaseChangedEvent : HMCompositePresentationEvent<IDatabase>
    {
    }

    public class DayStartChangedEvent : HMCompositePresentationEvent<object>
    {
    }

    public class SettingsDialogClosedEvent : HMCompositePresentationEvent<object>
    {
    }

    public class ShowDBControlPanelEvent : HMCompositePresentationEvent<string>
    {
    }
}
