// Stand-in for the host program's cards control (BelteLin.Infrastructure.Controls.Cards): shows the cards as text, for example "AhKd".
using System.Windows.Controls;

namespace BelteLin.Infrastructure.Controls.Cards
{
    public class CardsControl : TextBlock
    {
    }
}
