/*
 * Holds Tourney objects in a settable dictionary keyed by string, created empty by default.
 */
using System.Collections.Generic;

namespace IxreTro
{
    public class Tourneys
    {
        private Dictionary<string,Tourney> tourneyList = new Dictionary<string,Tourney>();

        public Dictionary<string, Tourney> TourneyList
        {
            get { return tourneyList; }
            set { tourneyList = value; }
        }

        public Tourneys() { }
    }
}
