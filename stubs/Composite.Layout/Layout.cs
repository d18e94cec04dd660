// Stand-in for the host's layout library (Composite.Layout): a layout is a content control whose regions show the views it names;
// the layout manager puts the loaded layout into the host's shell and registers its views with the region manager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Regions;

namespace Composite.Layout
{
    public interface ILayout
    {
        string Name { get; }
        IList<View> Views { get; }
        ContentControl ContentControl { get; }
    }

    public class Layout : ILayout
    {
        public Layout()
        {
            Views = new List<View>();
        }

        public string Name { get; set; }
        public string Fullname { get; set; }
        public string Description { get; set; }
        public ContentControl ContentControl { get; set; }
        public IList<View> Views { get; private set; }
    }

    /// <summary>A view type shown in a named region of a layout.</summary>
    public class View
    {
        public string RegionName { get; set; }
        public Type Type { get; set; }
    }

    public interface ILayoutManager
    {
        IList<ILayout> Layouts { get; }
        void LoadLayout(string name);
    }

    public class LayoutManager : ILayoutManager
    {
        private readonly ContentControl shell;
        private readonly IRegionManager regionManager;

        /// <param name="shell">The host's content area that shows the loaded layout.</param>
        public LayoutManager(ContentControl shell, IRegionManager regionManager)
        {
            this.shell = shell;
            this.regionManager = regionManager;
            Layouts = new List<ILayout>();
        }

        public IList<ILayout> Layouts { get; private set; }

        public void LoadLayout(string name)
        {
            ILayout layout = Layouts.First(l => l.Name == name);
            foreach (View view in layout.Views)
            {
                regionManager.RegisterViewWithRegion(view.RegionName, view.Type);
            }
            shell.Content = layout.ContentControl;
        }
    }
}
