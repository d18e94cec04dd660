using System.Collections.Generic;

namespace IxreTro
{
    /// <summary>
    /// The hands of one import, in the order they were added.
    /// </summary>
    public class Hands
    {
        private List<Hand> handList = new List<Hand>();

        public void Add(Hand NewHand)
        {
            handList.Add(NewHand);
        }

        public int HandCount
        {
            get { return handList.Count; }
        }

        public Hand this[int index]
        {
            get { return handList[index]; }
        }
    }
}
