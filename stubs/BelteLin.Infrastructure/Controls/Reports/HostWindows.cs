// Stand-in for the host program's small dialogs: choosing a tournament tag (BelteLin.Infrastructure.Controls.Reports.Editors)
// and confirming a connection to a server (BelteLin.Infrastructure).
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

namespace BelteLin.Infrastructure.Controls.Reports.Editors
{
    /// <summary>Lists the tags for the site (the selected player's tournaments' tags); OK closes it with the chosen tag.</summary>
    public class TournamentTagSelectionWindow : Window
    {
        private readonly ListBox tags = new ListBox { DisplayMemberPath = "Name", Height = 200 };

        public TournamentTagSelectionWindow(PokerSiteType site, string tagName)
        {
            Title = "Tournament Tag";
            SizeToContent = SizeToContent.WidthAndHeight;
            var siteTags = Singletons.PokerManager.SelectedPlayerTourneys.Values.Select(t => t.TournamentTag)
                .Where(t => t != null && (0 == t.PokerSites.Count || t.PokerSites.Contains(site))).GroupBy(t => t.Name).Select(g => g.First()).ToList();
            tags.ItemsSource = siteTags;
            tags.SelectedItem = siteTags.FirstOrDefault(t => t.Name == tagName);
            var ok = new Button { Content = "OK", IsDefault = true, Width = 75 };
            ok.Click += (s, e) => DialogResult = SelectedTag != null;
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(tags);
            panel.Children.Add(ok);
            Content = panel;
        }

        public ITournamentTag SelectedTag
        {
            get { return tags.SelectedItem as ITournamentTag; }
        }
    }
}

namespace BelteLin.Infrastructure
{
    /// <summary>Shows why a server is to be reached; OK closes it with true, and the box asks not to be shown again.</summary>
    public class ConnectToServerConfirmationWindow : Window
    {
        private readonly CheckBox doNotAskAgain = new CheckBox { Content = "Do not ask again" };

        public ConnectToServerConfirmationWindow(string message)
        {
            Title = "Connect to Server";
            Width = 400;
            SizeToContent = SizeToContent.Height;
            var ok = new Button { Content = "OK", IsDefault = true, Width = 75 };
            ok.Click += (s, e) => DialogResult = true;
            var cancel = new Button { Content = "Cancel", IsCancel = true, Width = 75 };
            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(doNotAskAgain);
            panel.Children.Add(ok);
            panel.Children.Add(cancel);
            Content = panel;
        }

        public bool DoNotAskAgain
        {
            get { return true == doNotAskAgain.IsChecked; }
        }
    }
}
