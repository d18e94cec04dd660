/*
 * Holds one tournament blind level (small blind, big blind, ante) and converts it to and from XML
 * "Level" elements and slash strings. ToString writes "small/big", or "small/big/ante" when the
 * ante is positive. The static Parse methods read that layout back by position and return 0 for a
 * missing or empty token.
 */
using System.Xml.Linq;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

namespace BradeBex.Poker.Tournaments
{
	public class BlindLevel : IBlindLevel
	{
		public int BigBlind { get; set; }
		public int SmallBlind { get; set; }
		public int Ante { get; set; }

		/// <summary>No level: blinds and ante zero.</summary>
		public BlindLevel()
		{
		}

		public BlindLevel(int bigBlind, int smallBlind, int ante)
		{
			BigBlind = bigBlind;
			SmallBlind = smallBlind;
			Ante = ante;
		}

		/// <summary>
		/// All three attributes must be present, because each one's Value is read directly; a value
		/// that fails to parse leaves that field at zero.
		/// </summary>
		public BlindLevel(XElement elem)
		{
			int res;
			if (int.TryParse(elem.Attribute("bigBlind").Value, out res))
			{
				BigBlind = res;
			}
			if (int.TryParse(elem.Attribute("smallBlind").Value, out res))
			{
				SmallBlind = res;
			}
			if (int.TryParse(elem.Attribute("ante").Value, out res))
			{
				Ante = res;
			}
		}

		public override string ToString()
		{
			if (0 < Ante)
			{
				return string.Format("{0}/{1}/{2}", SmallBlind, BigBlind, Ante);
			}
			return string.Format("{0}/{1}", SmallBlind, BigBlind);
		}

		public static int ParseBigBlind(string str)
		{
			var tokens = str.Split('/');
			if (1 < tokens.Length && 0 < tokens[1].Length)
			{
				return int.Parse(tokens[1]);
			}
			return 0;
		}

		public static int ParseSmallBlind(string str)
		{
			var tokens = str.Split('/');
			if (0 < tokens.Length && 0 < tokens[0].Length)
			{
				return int.Parse(tokens[0]);
			}
			return 0;
		}

		public static int ParseAnte(string str)
		{
			var tokens = str.Split('/');
			if (2 < tokens.Length && 0 < tokens[2].Length)
			{
				return int.Parse(tokens[2]);
			}
			return 0;
		}

		/// <summary>
		/// Returns the sum of the per-field differences, and a field with no token counts in full.
		/// For example, 50/100/10 against "25/50" gives (50-25)+(100-50)+10 = 85. Every token must
		/// be an integer, or int.Parse throws.
		/// </summary>
		public int Compare(string levelDescription)
		{
			var tokens = levelDescription.Split('/');
			var levels = new int[tokens.Length];
			for (int i = 0; i < tokens.Length; i++)
			{
				levels[i] = int.Parse(tokens[i]);
			}

			return (1 <= levels.Length ? SmallBlind - levels[0] : SmallBlind) +
				(2 <= levels.Length ? BigBlind - levels[1] : BigBlind) +
				(3 <= levels.Length ? Ante - levels[2] : Ante);
		}

		/// <summary>
		/// Unlike the XElement constructor, the ante attribute is optional here. Unparsable values
		/// keep the field's current value.
		/// </summary>
		public void FromElement(XElement elemLevel)
		{
			int n = 0;
			if (elemLevel.Attribute("ante") != null && int.TryParse(elemLevel.Attribute("ante").Value, out n))
			{
				Ante = n;
			}
			if (int.TryParse(elemLevel.Attribute("smallBlind").Value, out n))
			{
				SmallBlind = n;
			}
			if (int.TryParse(elemLevel.Attribute("bigBlind").Value, out n))
			{
				BigBlind = n;
			}
		}

		/// <summary>
		/// The ante is written even when it is zero, so the XElement constructor can read the
		/// element back.
		/// </summary>
		public XElement ToElement()
		{
			XElement element = new XElement("Level");
			element.SetAttributeValue("ante", Ante.ToString());
			element.SetAttributeValue("smallBlind", SmallBlind.ToString());
			element.SetAttributeValue("bigBlind", BigBlind.ToString());
			return element;
		}
	}
}
