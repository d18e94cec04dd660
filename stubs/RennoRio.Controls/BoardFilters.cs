// Stand-in for RennoRio.Controls.BoardFilters (FlopFilters, TurnFilters, RiverFilters): the board's pairing, flush,
// high cards and straights a rule applies to on one street.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RennoRio.Business;

namespace RennoRio.Controls.BoardFilters
{
    public class FlopFilters : BoardFilter
    {
    }

    public class TurnFilters : BoardFilter
    {
    }

    public class RiverFilters : BoardFilter
    {
    }

    public class BoardFilter : UserControl
    {
        readonly CheckList<BoardPairings> pairings = new CheckList<BoardPairings>("Board pairing");
        readonly CheckList<FlushDraws> flushes = new CheckList<FlushDraws>("Flush");
        readonly CheckList<HighCard> highCards = new CheckList<HighCard>("High card");
        readonly CheckList<HighCard> secondHighCards = new CheckList<HighCard>("Second high card");
        readonly CheckList<StraightDraws> straights = new CheckList<StraightDraws>("Straight", new[] { StraightDraws.NoStraightPossible,
            StraightDraws.TwoStraight, StraightDraws.ThreeStraight, StraightDraws.FourStraight, StraightDraws.FiveStraight });

        public event EventHandler<RoutedEventArgs> anyChange;

        public BoardFilter()
        {
            var panel = new StackPanel();
            foreach (UserControl list in new UserControl[] { pairings, flushes, highCards, secondHighCards, straights })
            {
                panel.Children.Add(list);
            }
            EventHandler<RoutedEventArgs> changed = (s, e) => anyChange?.Invoke(this, e);
            pairings.anyChange += changed;
            flushes.anyChange += changed;
            highCards.anyChange += changed;
            secondHighCards.anyChange += changed;
            straights.anyChange += changed;
            Content = panel;
        }

        public List<BoardPairings> SelectedBoardPairings { get { return pairings.Selected; } set { pairings.Selected = value; } }
        public List<FlushDraws> SelectedFlushDraws { get { return flushes.Selected; } set { flushes.Selected = value; } }
        public List<HighCard> SelectedHighCards { get { return highCards.Selected; } set { highCards.Selected = value; } }
        public List<HighCard> SelectedSecondHighCards { get { return secondHighCards.Selected; } set { secondHighCards.Selected = value; } }
        public List<StraightDraws> SelectedStraightDraws { get { return straights.Selected; } set { straights.Selected = value; } }
    }
}
