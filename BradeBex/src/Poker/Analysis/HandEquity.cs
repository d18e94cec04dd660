/*
 * Computes a hand's push and fold equity in a game and keeps the numbers current. The constructor
 * checks its arguments, puts the game into the given final-table mode, validates it and computes
 * once through Refresh. It then listens to the game, so that an OpponentHandRange change
 * recomputes. Refresh writes the hand into the game before asking the game for each equity, and
 * the private setters recompute from the game, log and raise PropertyChanged. double.MinValue in a
 * backing field means the value is not yet computed.
 */
#region Using directives

using System;
using System.ComponentModel;

using BelteLin.Infrastructure;
using BradeBex.Interfaces.Poker;
using BradeBex.Utilities;




#endregion

namespace BradeBex.Poker.Analysis
{
  /// <summary>
  /// Analyze
  /// </summary>
  public class HandEquity : IHandEquity, INotifyPropertyChanged
  {
    #region Private fields

    /// <summary>
    /// _game
    /// </summary>
    private IGame game;

    /// <summary>
    /// _hand
    /// </summary>
    private string hand;

    /// <summary>
    /// _isFinalTable
    /// </summary>
    private bool isFinalTable;

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="game">IGame</param>
    /// <param name="hand">string</param>
    public HandEquity(IGame game, string hand, bool isFinalTable)
    {
      // Both checks run before the game is touched, so a null argument leaves the game unchanged.
      if (game == null)
      {
        throw new ArgumentNullException("game");
      }

      if (hand == null)
      {
        throw new ArgumentNullException("hand");
      }

      this.game = game;
      this.hand = hand;
      this.isFinalTable = isFinalTable;

      // Set before Validate and Refresh so both see this mode; the flag stays on the passed game
      // afterwards.
      this.game.IsFinalTable = isFinalTable;
      this.game.Validate();

      Refresh();

      // Subscribed after the first Refresh. The game's event keeps this object reachable for as
      // long as the game is.
      this.game.PropertyChanged += this.game_PropertyChanged;
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// game_PropertyChanged
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">PropertyChangedEventArgs</param>
    private void game_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Changes to other game properties leave the cached values as they are.
      if ("OpponentHandRange" == e.PropertyName)
      {
        this.Refresh();
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Refresh
    /// </summary>
    private void Refresh()
    {
      // The game holds one hand at a time, so when several HandEquity objects share a game, it
      // holds whichever hand refreshed last.
      game.HeroHoleCardsForAnalysis = hand;
      game.Hero.HoleCards = DeckUtil.StringToCards(hand);

      EquityPush = game.ComputeEquityPush(hand);
      EquityFold = game.ComputeEquityFold(hand);
      // Diff's setter stores the value it is given; for example, push 0.42 and fold 0.35 give
      // 0.07.
      Diff = EquityPush - EquityFold;
    }
    #endregion

    #region Properties

    /// <summary>
    /// Precomputed bet equity
    /// </summary>
    private double equityPush = double.MinValue;
    public double EquityPush
    {
      get
      {
        // This branch runs only while the field still holds the sentinel, which the constructor's
        // Refresh normally replaces.
        if (double.MinValue == equityPush)
        {
          equityPush = game.ComputeEquityPush(hand);
          HMLogger.Instance.Log("hand=" + hand + ",isFinalTable=" + isFinalTable.ToString() + ",equityPush=" + equityPush.ToString(), Feature.Optimization);
        }
        return equityPush;
      }
      // The assigned value is ignored: the setter calls ComputeEquityPush itself, then logs and
      // notifies.
      private set
      {
        equityPush = game.ComputeEquityPush(hand);
        HMLogger.Instance.Log("hand=" + hand + ",isFinalTable=" + isFinalTable.ToString() + ",equityPush=" + equityPush.ToString(), Feature.Optimization);
        this.RaisePropertyChanged("EquityPush");
      }
    }

    /// <summary>
    /// Precomputed check-fold equity
    /// </summary>
    private double equityFold = double.MinValue;
    public double EquityFold
    {
      get
      {
        if (double.MinValue == equityFold)
        {
          equityFold = game.ComputeEquityFold(hand);
          HMLogger.Instance.Log("hand=" + hand + ",isFinalTable=" + isFinalTable.ToString() + ",equityFold=" + equityFold.ToString(), Feature.Optimization);
        }
        return equityFold;
      }
      private set
      {
        equityFold = game.ComputeEquityFold(hand);
        HMLogger.Instance.Log("hand=" + hand + ",isFinalTable=" + isFinalTable.ToString() + ",equityFold=" + equityFold.ToString(), Feature.Optimization);
        this.RaisePropertyChanged("EquityFold");
      }
    }

    /// <summary>
    /// Precomputed edge
    /// </summary>
    private double diff=double.MinValue;
    public double Diff
    {
      get
      {
        if (double.MinValue == diff)
        {
          diff = EquityPush - EquityFold;
        }
        return diff;
      }
      private set
      {
        diff = value;
        this.RaisePropertyChanged("Diff");
      }
    }

    /// <summary>
    /// ToString
    /// </summary>
    /// <returns>base equity</returns>
    public override string ToString()
    {
      if (game != null)
      {
        if (game.Hero != null)
        {
          // Shows Hero's current cards, which come from whichever hand last refreshed the game and
          // may differ from hand.
          return "HandEquity: game=" + game.Name + ",hand=" + DeckUtil.CardsToString(game.Hero.HoleCards) + ",Push=" + EquityPush.ToString("0.00") + ",Fold=" + EquityFold.ToString("0.00");
        }
        else
        {
          return "HandEquity: game=" + game.Name + ",hero=null";
        }
      }
      else
      {
        return "HandEquity: game=null";
      }
    }

    #endregion

    #region INotifyPropertyChanged Member

    /// <summary>
    /// PropertyChanged
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// RaisePropertyChanged
    /// </summary>
    /// <param name="propertyName"></param>
    protected virtual void RaisePropertyChanged(string propertyName)
    {
      // Skips raising when nothing is subscribed, as during the constructor's Refresh.
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
  }
}
