// Stand-in for Prism's region manager (Microsoft.Practices.Composite.Presentation.Regions.RegionManager): a content control that
// names a region (RegionManager.RegionName in XAML) shows the view registered for that name, made by the host's factory (its container).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Regions;

namespace Microsoft.Practices.Composite.Presentation.Regions
{
    public class RegionManager : IRegionManager
    {
        private static readonly List<ContentControl> hosts = new List<ContentControl>();
        private static readonly Dictionary<string, Func<object>> views = new Dictionary<string, Func<object>>();

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        private readonly Func<Type, object> createView;

        /// <param name="createView">Makes a view of a registered type, for example the host's container's Resolve.</param>
        public RegionManager(Func<Type, object> createView)
        {
            this.createView = createView;
        }

        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject element, string value)
        {
            element.SetValue(RegionNameProperty, value);
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            views[regionName] = () => createView(viewType);
            foreach (ContentControl host in hosts.ToArray())
            {
                Fill(host);
            }
            return this;
        }

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            var host = element as ContentControl;
            if (host != null)
            {
                hosts.Add(host);
                Fill(host);
            }
        }

        /// <summary>Puts the registered view into an empty region, once.</summary>
        private static void Fill(ContentControl host)
        {
            Func<object> view;
            if (host.Content == null && views.TryGetValue(GetRegionName(host), out view))
            {
                hosts.Remove(host);
                host.Content = view();
            }
        }
    }
}
