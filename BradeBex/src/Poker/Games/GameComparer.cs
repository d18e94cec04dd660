/*
 * Orders Game objects for non-generic sorting: first by start time, then by name. Names that parse
 * as integers come before all other names and are compared by value.
 */
using System;
using System.Collections;
using BradeBex.Interfaces.Poker;

namespace BradeBex.Poker.Games
{
    public class GameComparer : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            var gameX = x as Game;
            var gameY = y as Game;

            // A zero-tick start time counts as unset, so such games sort after those with one
            // and are ordered among themselves by name.
            if (0 < gameX.StartTime.Ticks &&
                0 < gameY.StartTime.Ticks)
            {
                if (gameX.StartTime.Ticks < gameY.StartTime.Ticks)
                    return -1;
                else if (gameX.StartTime.Ticks > gameY.StartTime.Ticks)
                    return 1;
            }
            else if (0 < gameX.StartTime.Ticks != 0 < gameY.StartTime.Ticks)
                return 0 < gameX.StartTime.Ticks ? -1 : 1;

            int nameX = 0, nameY = 0;
            bool numX = int.TryParse(gameX.Name, out nameX);
            bool numY = int.TryParse(gameY.Name, out nameY);
            // Numeric names compare by value, so "9" sorts before "10", which string comparison
            // would reverse.
            if (numX && numY)
            {
                if (nameX < nameY)
                    return -1;
                else if (nameX > nameY)
                    return 1;
            }
            else if (numX != numY)
                return numX ? -1 : 1;

            // Reached when start times and numeric values are equal, as with "7" and "07", or when
            // neither name is numeric.
            return gameX.Name.CompareTo(gameY.Name);
        }
    }
}
