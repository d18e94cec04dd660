// Stand-in for the host program's player, reports and report filters: the current player, a report of the selected player's hands
// that keeps the hands its filters pass, the report manager and the tournament tag filter.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Filters;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;

namespace BelteLin.Modules.Services.Poker
{
    public class Player : IPlayer
    {
        public Player(string playerName, PokerSiteType pokerSite, int tourneyHands)
        {
            PlayerName = playerName;
            PokerSite = pokerSite;
            TourneyHands = tourneyHands;
        }

        public string PlayerName { get; private set; }
        public PokerSiteType PokerSite { get; private set; }
        public int TourneyHands { get; private set; }
    }

    /// <summary>Tells each listener of a change on the thread it listened from (the UI thread of a view), when that thread has a context.</summary>
    public class Report : IReport, INotifyPropertyChanged
    {
        private readonly List<Tuple<PropertyChangedEventHandler, SynchronizationContext>> listeners = new List<Tuple<PropertyChangedEventHandler, SynchronizationContext>>();

        public Report(string name)
        {
            Name = name;
            Filters = new ObservableCollection<IFilter>();
            Filters.CollectionChanged += (s, e) => RaisePropertyChanged("Filters");
            Hands = new List<IHM2RowDisplayHand>();
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { lock (listeners) listeners.Add(Tuple.Create(value, SynchronizationContext.Current)); }
            remove { lock (listeners) listeners.RemoveAll(l => l.Item1 == value); }
        }

        public string Name { get; private set; }
        public ObservableCollection<IFilter> Filters { get; private set; }
        /// <summary>The hands of the last ProcessPlayerHands that the filters passed.</summary>
        public List<IHM2RowDisplayHand> Hands { get; private set; }

        public string FilterDescription
        {
            get { return string.Join(";", Filters.OrderBy(f => f.Priority).Select(f => f.Description)); }
        }

        public string FilterMultilineDescription
        {
            get { return string.Join(Environment.NewLine, Filters.OrderBy(f => f.Priority).Select(f => f.Description)); }
        }

        public void ProcessPlayerHands(IEnumerable<IHM2PlayerHand> hands)
        {
            var tags = Filters.OfType<ITournamentFilter>().Select(f => f.ArgumentsAsString.Split(',')[3]).ToList();
            Hands = hands.Where(h => tags.All(tag => h.TourneyData != null && h.TourneyData.TournamentTag != null && h.TourneyData.TournamentTag.Name == tag))
                         .Select(h => (IHM2RowDisplayHand)new Model.HM2RowDisplayHand(h)).ToList();
            RaisePropertyChanged("Hands");
        }

        private void RaisePropertyChanged(string propertyName)
        {
            var args = new PropertyChangedEventArgs(propertyName);
            Tuple<PropertyChangedEventHandler, SynchronizationContext>[] current;
            lock (listeners)
                current = listeners.ToArray();
            foreach (var listener in current)
            {
                if (null == listener.Item2)
                    listener.Item1(this, args);
                else
                    listener.Item2.Post(state => listener.Item1(this, args), null);
            }
        }
    }

    /// <summary>The reports are the poker manager's current report.</summary>
    public class ReportManager : IReportManager
    {
        private readonly IPokerManager pokerManager;

        public ReportManager(IPokerManager pokerManager)
        {
            this.pokerManager = pokerManager;
        }

        public ObservableCollection<IReportNode> LoadReports()
        {
            return new ObservableCollection<IReportNode> { pokerManager.CurrentReport };
        }
    }

    public class TournamentFilter : ITournamentFilter
    {
        public string Description { get; set; }
        public int Priority { get; set; }
        public string ArgumentsAsString { get; set; }
    }

    public class FilterManager : IFilterManager
    {
        public IFilter CreateFilter(Type filterType)
        {
            if (typeof(ITournamentFilter) == filterType)
                return new TournamentFilter();
            throw new ArgumentException("No filter of type " + filterType.Name, "filterType");
        }
    }
}
