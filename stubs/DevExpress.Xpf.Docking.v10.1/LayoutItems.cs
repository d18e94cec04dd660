// Stand-in for the vendor's docking items (DevExpress.Xpf.Docking): captioned panels, groups that lay their items out
// side by side with splitters, and tabbed groups whose tabs close through their DockLayoutManager.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking.Base")]

namespace DevExpress.Xpf.Docking
{
    /// <summary>An item of the dock layout: content with a caption.</summary>
    public class BaseLayoutItem : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(BaseLayoutItem), new PropertyMetadata(""));

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        /// <summary>The group whose Items hold this item.</summary>
        internal LayoutGroup Group { get; set; }

        /// <summary>Star share of the item in its group's row or column.</summary>
        internal double Size { get; set; } = 1;
    }

    /// <summary>A panel: its caption in a bar above its content.</summary>
    public class LayoutPanel : BaseLayoutItem
    {
        /// <summary>
        /// The caption bar here is text alone, without the close, pin or menu buttons that a
        /// DevExpress LayoutPanel's header carries, so only a panel inside a tabbed group gets a
        /// close button.
        /// </summary>
        public LayoutPanel()
        {
            if (!(this is DocumentPanel))
            {
                var panel = new FrameworkElementFactory(typeof(DockPanel));
                var bar = new FrameworkElementFactory(typeof(TextBlock));
                bar.SetValue(DockPanel.DockProperty, Dock.Top);
                bar.SetValue(TextBlock.PaddingProperty, new Thickness(4, 2, 4, 2));
                bar.SetValue(TextBlock.BackgroundProperty, SystemColors.ControlBrush);
                bar.SetBinding(TextBlock.TextProperty, new Binding("Caption") { RelativeSource = RelativeSource.TemplatedParent });
                panel.AppendChild(bar);
                panel.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
                Template = new ControlTemplate(typeof(LayoutPanel)) { VisualTree = panel };
            }
        }
    }

    /// <summary>A document: a panel shown as a tab of a DocumentGroup, its caption on the tab.</summary>
    public class DocumentPanel : LayoutPanel
    {
    }

    /// <summary>Items side by side (Orientation), each in a star-sized row or column, with a splitter between two.</summary>
    [ContentProperty("Items")]
    public class LayoutGroup : BaseLayoutItem
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation",
            typeof(Orientation), typeof(LayoutGroup), new PropertyMetadata(Orientation.Horizontal, (d, e) => ((LayoutGroup)d).Arrange()));

        public LayoutGroup()
        {
            Items.CollectionChanged += Items_CollectionChanged;
        }

        public ObservableCollection<BaseLayoutItem> Items { get; } = new ObservableCollection<BaseLayoutItem>();

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (BaseLayoutItem item in e.OldItems) item.Group = null;
            if (e.NewItems != null)
                foreach (BaseLayoutItem item in e.NewItems) item.Group = this;
            OnItemsChanged(e);
            // An emptied or filled group changes its share of the group around it.
            if (wasEmpty != IsEmpty) Group?.Arrange();
            wasEmpty = IsEmpty;
        }

        bool wasEmpty = true;

        internal virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            Arrange();
        }

        internal bool IsEmpty
        {
            get { return Items.Count == 0; }
        }

        /// <summary>Puts the items into this group's content.</summary>
        internal virtual void Arrange()
        {
            Grid grid = Content as Grid;
            if (grid == null)
            {
                Content = grid = new Grid();
            }
            grid.Children.Clear();
            grid.RowDefinitions.Clear();
            grid.ColumnDefinitions.Clear();
            bool horizontal = Orientation == Orientation.Horizontal;
            Visibility = IsEmpty ? Visibility.Collapsed : Visibility.Visible;
            for (int i = 0; i < Items.Count; i++)
            {
                BaseLayoutItem item = Items[i];
                int cell = AddCell(grid, horizontal, item is LayoutGroup g && g.IsEmpty ? GridLength.Auto : new GridLength(item.Size, GridUnitType.Star));
                Grid.SetRow(item, horizontal ? 0 : cell);
                Grid.SetColumn(item, horizontal ? cell : 0);
                grid.Children.Add(item);
                if (i < Items.Count - 1)
                {
                    var splitter = new GridSplitter { ResizeBehavior = GridResizeBehavior.PreviousAndNext, Background = SystemColors.ControlBrush };
                    if (horizontal) splitter.Width = 4; else splitter.Height = 4;
                    splitter.HorizontalAlignment = HorizontalAlignment.Stretch;
                    splitter.VerticalAlignment = VerticalAlignment.Stretch;
                    cell = AddCell(grid, horizontal, GridLength.Auto);
                    Grid.SetRow(splitter, horizontal ? 0 : cell);
                    Grid.SetColumn(splitter, horizontal ? cell : 0);
                    grid.Children.Add(splitter);
                }
            }
        }

        static int AddCell(Grid grid, bool horizontal, GridLength length)
        {
            if (horizontal)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = length });
                return grid.ColumnDefinitions.Count - 1;
            }
            grid.RowDefinitions.Add(new RowDefinition { Height = length });
            return grid.RowDefinitions.Count - 1;
        }

        /// <summary>The items' current star shares, as the splitters left them.</summary>
        internal double[] GetSizes()
        {
            // Shares live only in each item's internal Size, read back from the grid's star
            // lengths; DevExpress items expose their sizes as ItemWidth and ItemHeight.
            if (Content is Grid grid)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    GridLength length = Orientation == Orientation.Horizontal ? grid.ColumnDefinitions[2 * i].Width : grid.RowDefinitions[2 * i].Height;
                    if (length.IsStar) Items[i].Size = length.Value;
                }
            }
            return Items.Select(i => i.Size).ToArray();
        }

        internal void SetSizes(double[] sizes)
        {
            if (sizes.Length != Items.Count) return;
            for (int i = 0; i < sizes.Length; i++) Items[i].Size = sizes[i];
            Arrange();
        }
    }

    /// <summary>Items as tabs; each tab has a close button that asks the DockLayoutManager to close its item.</summary>
    public class TabbedGroup : LayoutGroup
    {
        readonly TabControl tabs = new TabControl();

        public int SelectedTabIndex
        {
            get { return tabs.SelectedIndex; }
            set { tabs.SelectedIndex = value; }
        }

        public BaseLayoutItem SelectedItem
        {
            get { return (tabs.SelectedItem as TabItem)?.Content as BaseLayoutItem; }
        }

        public TabbedGroup()
        {
            Content = tabs;
            Arrange();
        }

        internal override void Arrange()
        {
            Visibility = IsEmpty ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>Keeps one tab per item, in the items' order; a removed item's tab goes, the others stay as they are.</summary>
        internal override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (TabItem tab in tabs.Items.Cast<TabItem>().Where(t => e.OldItems.Contains(t.Content)).ToList())
                {
                    tab.Content = null;
                    tabs.Items.Remove(tab);
                }
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (TabItem tab in tabs.Items) tab.Content = null;
                tabs.Items.Clear();
            }
            for (int i = 0; i < Items.Count; i++)
            {
                if (i < tabs.Items.Count && ((TabItem)tabs.Items[i]).Content == Items[i]) continue;
                BaseLayoutItem item = Items[i];
                var caption = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
                caption.SetBinding(TextBlock.TextProperty, new Binding("Caption") { Source = item });
                var close = new Button { Content = "x", Margin = new Thickness(6, 0, 0, 0), Padding = new Thickness(3, 0, 3, 0) };
                close.Click += (s, args) => DockLayoutManager.Of(this)?.CloseItem(item);
                var header = new StackPanel { Orientation = Orientation.Horizontal };
                header.Children.Add(caption);
                header.Children.Add(close);
                tabs.Items.Insert(i, new TabItem { Header = header, Content = item });
            }
            Arrange();
        }
    }

    /// <summary>
    /// Always tabbed here, where a DevExpress DocumentGroup can also show its documents as MDI
    /// windows through MDIStyle.
    /// </summary>
    public class DocumentGroup : TabbedGroup
    {
    }

    /// <summary>A group kept at one edge of the DockLayoutManager.</summary>
    public class AutoHideGroup : LayoutGroup
    {
        /// <summary>
        /// The group stays fully shown, docked at this edge; a DevExpress auto-hide group shows
        /// only its items' tabs there and slides an item out when it is called up.
        /// </summary>
        public DevExpress.Xpf.Layout.Core.Dock DockType { get; set; }
    }
}

namespace DevExpress.Xpf.Layout.Core
{
    public enum Dock
    {
        Left, Top, Right, Bottom
    }
}
