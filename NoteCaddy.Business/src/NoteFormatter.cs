using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RennoRio.Business;

namespace NoteCaddy.Business
{
    /// <summary>
    /// Fills the variables of a definition's output ($pfposition, $cards, $flopaction, ...) with the values of one
    /// player's hand; names of positions, lines and hands are put in words through the word mappings. A variable
    /// ending in "range" stays in the text and its value goes to the note's OutputTokens, so that the stored note
    /// shows every value it took. Values that need the hole cards are "?" when the cards are not known and
    /// isPrintValuesForImplicits is set, else empty. Variables comparing a definition with averages are left as written.
    /// </summary>
    public class NoteFormatter
    {
        private static readonly ActionStreets[] Postflop = { ActionStreets.Flop, ActionStreets.Turn, ActionStreets.River };
        private readonly WordMappings wordMappings;
        private readonly bool isPrintValuesForImplicits;

        public NoteFormatter(WordMappings wordMappings, bool isPrintValuesForImplicits)
        {
            this.wordMappings = wordMappings;
            this.isPrintValuesForImplicits = isPrintValuesForImplicits;
        }

        public string GetFormattedOutput(NoteDetails note, PlayerHand ph)
        {
            List<KeyValuePair<string, string>> values = GetValues(ph).OrderByDescending(v => v.Key.Length).ToList();
            string text = note.Text ?? "";
            var ranges = new List<string>();
            foreach (KeyValuePair<string, string> value in values)
            {
                string range = RangeName(value.Key);
                if (!text.Contains(range))
                    continue;
                if (!note.OutputTokens.ContainsKey(range))
                    note.OutputTokens[range] = new List<string>();
                if (value.Value != "" && !note.OutputTokens[range].Contains(value.Value))
                    note.OutputTokens[range].Add(value.Value);
                text = text.Replace(range, "\u0001" + ranges.Count + "\u0002");
                ranges.Add(range);
            }
            foreach (KeyValuePair<string, string> value in values)
                text = text.Replace(value.Key, value.Value);
            for (int i = 0; i < ranges.Count; i++)
                text = text.Replace("\u0001" + i + "\u0002", ranges[i]);
            return text;
        }

        private static string RangeName(string variable)
        {
            return variable == "$cards" ? "$cardrange" : variable == "$enemycards" ? "$enemycardrange" : variable + "range";
        }

        private Dictionary<string, string> GetValues(PlayerHand ph)
        {
            Hand hand = ph.Hand;
            CultureInfo culture = CultureInfo.InvariantCulture;
            string unknown = isPrintValuesForImplicits ? "?" : "";
            var values = new Dictionary<string, string>
            {
                { "$pfposition", Words(ph.ExactPosition.ToString()) },
                { "$stacksize", ph.StackInBigBlinds.ToString("0", culture) },
                { "$cards", Cards(ph, unknown) },
                { "$enemycards", ph.EnemyPlayer == null ? "" : Cards(ph.EnemyPlayer.CurrentHand, unknown) },
                { "$enemypfposition", ph.EnemyPlayer == null ? "" : Words(ph.EnemyPlayer.CurrentHand.ExactPosition.ToString()) },
                { "$pfaction", Words(ph.PreflopLine.ToString()) },
                { "$pfraiseinbigblinds", RaiseInBigBlinds(ph) },
                { "$gamesize", Words(hand.GameSize.ToString()) },
                { "$playersdealtin", hand.PlayersDealtCount.ToString(culture) },
                { "$bigblind", hand.BigBlind.ToString("0.##", culture) },
                { "$effectivestack", EffectiveStack(ph, ActionStreets.PreFlop) },
                { "$flopposition", ph.SawStreet(ActionStreets.Flop) ? (ph.IsInPositionOn(ActionStreets.Flop) ? "in position" : "out of position") : "" },
                { "$winorlose", ph.Stats.NetAmount > 0 ? "won" : ph.Stats.NetAmount < 0 ? "lost" : "broke even" }
            };
            foreach (ActionStreets street in Postflop)
            {
                string name = "$" + street.ToString().ToLowerInvariant();
                HandClassifications made;
                PostflopActions line;
                HandAction bet = ph.ActionsOn(street).FirstOrDefault(a => a.IsAggressive);
                values[name + "board"] = Board(hand.BoardOn(street));
                values[name + "hand"] = ph.MadeHands.TryGetValue(street, out made) ? Words(made.ToString()) : unknown;
                values[name + "action"] = ph.Lines.TryGetValue(street, out line) ? Words(line.ToString()) : "";
                values[name + "betaspotfraction"] = bet == null || bet.PotBefore <= 0 ? "" : (bet.Amount / bet.PotBefore).ToString("0.00", culture);
                values[name + "effectivestack"] = EffectiveStack(ph, street);
            }
            return values;
        }

        private string Words(string name)
        {
            string words;
            return wordMappings.Words.TryGetValue(name, out words) ? words : name;
        }

        // Holdem hole cards as a class ("AKs", "QQ"); other cards as dealt.
        private static string Cards(PlayerHand ph, string unknown)
        {
            if (ph.IsCardsKnown)
                return ph.HoleCards.ToString().Substring(1);
            return ph.TablePlayer.MyHoleCards != "" ? ph.TablePlayer.MyHoleCards.Replace(" ", "") : unknown;
        }

        // The ranks, then the suits: "Ah 7h 3s" gives "A73hhs".
        private static string Board(string board)
        {
            string[] cards = board.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            return new string(cards.Select(c => c[0]).ToArray()) + new string(cards.Select(c => c[1]).ToArray());
        }

        private static string RaiseInBigBlinds(PlayerHand ph)
        {
            HandAction raise = ph.ActionsOn(ActionStreets.PreFlop).FirstOrDefault(a => a.IsAggressive);
            return raise == null || ph.Hand.BigBlind <= 0 ? "" : (raise.StreetTotal / ph.Hand.BigBlind).ToString("0.#", CultureInfo.InvariantCulture);
        }

        // The smaller of the player's stack and the biggest other stack still in on the street, in big blinds.
        private static string EffectiveStack(PlayerHand ph, ActionStreets street)
        {
            if (!ph.SawStreet(street) || ph.Hand.BigBlind <= 0)
                return "";
            List<TablePlayer> others = ph.Hand.PlayersByName.Values.Where(p => p != ph.TablePlayer && p.CurrentHand.SawStreet(street)).ToList();
            double stack = others.Count == 0 ? ph.TablePlayer.Stack : Math.Min(ph.TablePlayer.Stack, others.Max(p => p.Stack));
            return (stack / ph.Hand.BigBlind).ToString("0", CultureInfo.InvariantCulture);
        }
    }
}
