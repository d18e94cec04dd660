// Stand-in for RennoRio.Controls.Dynamic.MessageBoxEx: a message box with a "don't show this again" box.
using System.Windows;
using System.Windows.Controls;

namespace RennoRio.Controls.Dynamic
{
    public class MessageBoxEx : Window
    {
        public TextBlock txtInfo = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10) };
        public CheckBox cbDontShowAgain = new CheckBox { Content = "Don't show this again", Margin = new Thickness(10, 0, 10, 10) };

        public MessageBoxEx()
        {
            Width = 400;
            SizeToContent = SizeToContent.Height;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            var ok = new Button { Content = "OK", Width = 75, Margin = new Thickness(10), HorizontalAlignment = HorizontalAlignment.Right, IsDefault = true };
            ok.Click += (s, e) => Close();
            var panel = new StackPanel();
            panel.Children.Add(txtInfo);
            panel.Children.Add(cbDontShowAgain);
            panel.Children.Add(ok);
            Content = panel;
        }
    }
}
