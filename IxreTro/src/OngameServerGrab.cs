using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace IxreTro
{
    public static class OngameServerGrab
    {
        /// <summary>
        /// Fetches the hand history page for the game number once, then searches it for each listed
        /// player's mucked-cards text and maps that player to it; any exception returns an empty
        /// dictionary instead of a partial one.
        /// </summary>
        public static Dictionary<string, string> GetMuckedCards(List<string> PlayerNames, string GameNumber)
        {
            try
            {
                Dictionary<string, string> MuckedCards = new Dictionary<string, string>();
                string webPageHTML = LoadWebPage("https://www.pokernetwork.co.uk/games/handhistory/?sRoundReference=" + GameNumber);
                string StrValue;
                foreach (string Player in PlayerNames)
                {
                    StrValue = CommonFunctions.GetBetween(webPageHTML, Player + " mucks cards [", "]", true);
                    // A value is kept only if it is non-empty and exactly 5 or 11 characters long;
                    // any other length is skipped.
                    if (StrValue != "" && (StrValue.Length == 5 || StrValue.Length == 11))
                    {
                        // A name listed twice makes Add throw, so the whole call returns empty.
                        MuckedCards.Add(Player, StrValue);
                    }
                }
                return MuckedCards;
            }
            catch (Exception)
            {
                return new Dictionary<string, string>();
            }
        }

        private static string LoadWebPage(string URL)
        {
            WebRequest webReq = WebRequest.Create(URL);
            // The timeout is in milliseconds, so a slow response fails after 3 seconds and the
            // exception reaches the caller's catch.
            webReq.Timeout = 3000;
            HttpWebResponse webResp = (HttpWebResponse)webReq.GetResponse();
            StreamReader sd = new StreamReader(webResp.GetResponseStream());
            string htmlString = sd.ReadToEnd();
            sd.Close();
            webResp.Close();
            return htmlString;
        }
    }
}
