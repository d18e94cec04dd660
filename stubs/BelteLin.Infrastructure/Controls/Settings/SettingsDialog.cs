// Stand-in for the host program's settings dialog (BelteLin.Infrastructure.Controls.Settings, Interfaces.UI.Settings): a window listing
// the view model's pages on the left and showing the selected page; OK closes it with true.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using BelteLin.Infrastructure.Interfaces.UI.Settings;

namespace BelteLin.Infrastructure.Interfaces.UI.Settings
{
    public interface ISettingsDialogPage
    {
        string PageName { get; set; }
        string PageDescription { get; set; }
        UserControl Page { get; set; }
        string HelpURL { get; set; }
    }

    public interface ISettingsDialogViewModel
    {
        string Title { get; }
        BitmapImage Icon { get; }
        Visibility OKButtonVisibility { get; }
        Visibility CancelButtonVisibility { get; }
        Visibility CloseButtonVisibility { get; }
        List<ISettingsDialogPage> PageList { get; }
        ISettingsDialogPage SelectedPage { get; set; }
    }
}

namespace BelteLin.Infrastructure.Controls.Settings
{
    /// <summary>The host's own settings: no pages from the modules here.</summary>
    public class SettingsViewModel : ISettingsDialogViewModel
    {
        public SettingsViewModel()
        {
            PageList = new List<ISettingsDialogPage>();
        }

        public string Title { get { return "Settings"; } }
        public BitmapImage Icon { get { return null; } }
        public Visibility OKButtonVisibility { get { return Visibility.Visible; } }
        public Visibility CancelButtonVisibility { get { return Visibility.Visible; } }
        public Visibility CloseButtonVisibility { get { return Visibility.Collapsed; } }
        public List<ISettingsDialogPage> PageList { get; private set; }
        public ISettingsDialogPage SelectedPage { get; set; }
    }

    public class SettingsDialog : Window
    {
        public SettingsDialog(ISettingsDialogViewModel viewModel)
        {
            Title = viewModel.Title;
            Width = 600;
            Height = 450;
            var pages = new ListBox { ItemsSource = viewModel.PageList, DisplayMemberPath = "PageName", SelectedItem = viewModel.SelectedPage, Width = 150 };
            var page = new ContentControl { Content = viewModel.SelectedPage == null ? null : viewModel.SelectedPage.Page };
            pages.SelectionChanged += (s, e) =>
            {
                viewModel.SelectedPage = (ISettingsDialogPage)pages.SelectedItem;
                page.Content = viewModel.SelectedPage == null ? null : viewModel.SelectedPage.Page;
            };
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(NewButton("OK", viewModel.OKButtonVisibility, true));
            buttons.Children.Add(NewButton("Cancel", viewModel.CancelButtonVisibility, false));
            buttons.Children.Add(NewButton("Close", viewModel.CloseButtonVisibility, false));
            var layout = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Bottom);
            DockPanel.SetDock(pages, Dock.Left);
            layout.Children.Add(buttons);
            layout.Children.Add(pages);
            layout.Children.Add(page);
            Content = layout;
        }

        private Button NewButton(string label, Visibility visibility, bool result)
        {
            var button = new Button { Content = label, Visibility = visibility, Width = 75, Margin = new Thickness(4) };
            button.Click += (s, e) => DialogResult = result;
            return button;
        }
    }
}
