// Stand-in for the host program's hand replayer (BelteLin.Infrastructure.Controls.Replayer), a table renderer that is not here:
// it shows, as text, the last snapshot published for its report.
using System.IO;
using System.Windows.Controls;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using Microsoft.Practices.Composite.Events;
using Unity;

namespace BelteLin.Infrastructure.Controls.Replayer
{
    public class ReplayerControl : UserControl
    {
        private readonly TextBlock snapShotText = new TextBlock();

        public ReplayerControl()
        {
            Content = snapShotText;
        }

        public string ReportName { get; set; }
        public IPokerManager PokerManager { get; set; }
        public bool IsSnapShot { get; set; }

        public void Initialize(IUnityContainer container)
        {
            container.Resolve<IEventAggregator>().GetEvent<ReplayerSnapShotEvent>().Subscribe(args =>
            {
                if (IsSnapShot && args.ReportName == ReportName)
                    Dispatcher.Invoke(() => snapShotText.Text = args.SnapShot);
            });
        }

        public void LoadReplayer(DirectoryInfo skinFolder, bool showTable)
        {
        }
    }
}
