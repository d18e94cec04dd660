// Stand-in for RennoRio.Controls.PreflopPositions: the seats before the flop a rule applies to.
using System.Collections.Generic;
using RennoRio.Business;

namespace RennoRio.Controls
{
    public class PreflopPositions : CheckList<ExactPreflopPosition>
    {
        public PreflopPositions() : base("Positions")
        {
        }

        public List<ExactPreflopPosition> SelectedPositions
        {
            get { return Selected; }
            set { Selected = value; }
        }
    }
}
