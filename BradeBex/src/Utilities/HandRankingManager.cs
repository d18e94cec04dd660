/*
 * Keeps a single lazily created instance that owns a table of hand rankings keyed by
 * HandRankingKey and hands out the one chosen by CurrentHandRankingKey. The table is built on its
 * first read under a lock. It holds one ranking, loaded from
 * Properties.Resources.SklanskyChubukovWinRates.
 */
using System.Collections.Generic;
using BradeBex.Interfaces.Poker;

namespace  BradeBex.Utilities
{
    public class HandRankingManager
    {
        private static HandRankingManager _instance = null;
        private static readonly object handRankingsLock = new object();
        private Dictionary<HandRankingKey, HandRanking> _handRankings;

        public enum HandRankingKey 
	    {
		    SklanskyChubukov = 0
	    }

        public static HandRankingManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new HandRankingManager();
                }

                return _instance;
            }
        }

        public Dictionary<HandRankingKey, HandRanking> HandRankings
        {
            get
            {
                lock (handRankingsLock)
                {
                    if (_handRankings == null)
                    { 
                        _handRankings = new Dictionary<HandRankingKey, HandRanking>();
                        _handRankings[HandRankingKey.SklanskyChubukov] = new HandRanking(HandRankingKey.SklanskyChubukov, Properties.Resources.SklanskyChubukovWinRates);
                    }
                }

                return _handRankings;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain an object.
        /// </summary>
        private HandRankingManager()
        {
        }

        /// <summary>
        /// Left unset, the key is 0, which is SklanskyChubukov, so CurrentHandRanking returns that
        /// ranking by default.
        /// </summary>
        private HandRankingKey _currentHandRankingKey;
        public HandRankingKey CurrentHandRankingKey
        {
            get { return _currentHandRankingKey; }
            set { _currentHandRankingKey = value; }
        }

        public HandRanking CurrentHandRanking
        {
            get
            {
                HandRanking currentHandRanking = null;
                // A key missing from the table leaves the result null.
                HandRankings.TryGetValue(this.CurrentHandRankingKey, out currentHandRanking);

                return currentHandRanking;
            }
        }
    }
}
