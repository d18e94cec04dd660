// Stand-in for the host program's event published when the user assigns a tournament tag to a tourney.
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using Microsoft.Practices.Composite.Presentation.Events;

namespace BelteLin.Infrastructure.Events.Poker
{
    public class TournamentTagAssignedEvent : CompositePresentationEvent<TournamentTagAssignedEventArgs>
    {
    }

    public class TournamentTagAssignedEventArgs
    {
        public TournamentTagAssignedEventArgs(ITournament tournament, string tagName)
        {
            Tournament = tournament;
            TagName = tagName;
        }

        public ITournament Tournament { get; private set; }
        public string TagName { get; private set; }
    }
}
