// Stand-in for the vendor's dock manager (DevExpress.Xpf.Docking): shows its layout root with the auto-hide groups at
// their edges, asks DockItemClosing before an item closes, and saves and restores the groups' splitter shares as XML.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using DevExpress.Xpf.Docking.Base;

namespace DevExpress.Xpf.Docking
{
    public class DockLayoutManager : ContentControl
    {
        LayoutGroup layoutRoot;

        public DockLayoutManager()
        {
            AutoHideGroups.CollectionChanged += (s, e) => Build();
            DockController = new DockController();
        }

        public LayoutGroup LayoutRoot
        {
            get { return layoutRoot; }
            set { layoutRoot = value; Build(); }
        }

        public ObservableCollection<AutoHideGroup> AutoHideGroups { get; } = new ObservableCollection<AutoHideGroup>();

        public DockController DockController { get; private set; }

        /// <summary>Raised before an item closes; setting Cancel keeps it.</summary>
        public event ItemCancelEventHandler DockItemClosing;

        void Build()
        {
            // An element keeps one parent: the panel built before gives them up.
            (Content as DockPanel)?.Children.Clear();
            var panel = new DockPanel();
            foreach (AutoHideGroup group in AutoHideGroups)
            {
                DockPanel.SetDock(group, (Dock)Enum.Parse(typeof(Dock), group.DockType.ToString()));
                panel.Children.Add(group);
            }
            if (layoutRoot != null)
            {
                panel.Children.Add(layoutRoot);
            }
            panel.LastChildFill = layoutRoot != null;
            Content = panel;
        }

        /// <summary>Closes an item as its close button does: DockItemClosing first, then, unless cancelled, out of its group.</summary>
        public void CloseItem(BaseLayoutItem item)
        {
            var args = new ItemCancelEventArgs(item);
            DockItemClosing?.Invoke(this, args);
            if (!args.Cancel)
            {
                DockController.RemovePanel(item);
            }
        }

        /// <summary>The manager that shows an element, or null.</summary>
        internal static DockLayoutManager Of(DependencyObject element)
        {
            for (DependencyObject d = element; d != null; d = VisualTreeHelper.GetParent(d) ?? LogicalTreeHelper.GetParent(d))
            {
                if (d is DockLayoutManager manager) return manager;
            }
            return null;
        }

        IEnumerable<LayoutGroup> Groups(LayoutGroup group)
        {
            if (group == null) yield break;
            yield return group;
            foreach (LayoutGroup child in group.Items.OfType<LayoutGroup>().SelectMany(Groups))
            {
                yield return child;
            }
        }

        /// <summary>Writes each named group's item shares.</summary>
        public void SaveLayoutToXml(string path)
        {
            new XElement("Layout", Groups(layoutRoot).Where(g => !String.IsNullOrEmpty(g.Name)).Select(g =>
                new XElement("Group", new XAttribute("Name", g.Name),
                    new XAttribute("Sizes", String.Join(";", g.GetSizes().Select(v => v.ToString(CultureInfo.InvariantCulture)))))))
                .Save(path);
        }

        /// <summary>Gives the named groups of this layout the shares a saved layout has for them.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            foreach (XElement saved in XElement.Load(path).Elements("Group"))
            {
                LayoutGroup group = Groups(layoutRoot).FirstOrDefault(g => g.Name == (string)saved.Attribute("Name"));
                group?.SetSizes(((string)saved.Attribute("Sizes")).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray());
            }
        }
    }

    public class DockController
    {
        /// <summary>Takes an item out of the group that holds it.</summary>
        public bool RemovePanel(BaseLayoutItem item)
        {
            return item.Group != null && item.Group.Items.Remove(item);
        }
    }
}

namespace DevExpress.Xpf.Docking.Base
{
    public class ItemCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ItemCancelEventArgs(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; private set; }
    }

    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);
}
