// Stand-in for RennoRio.Controls.UIHelper: finds a named element below another, and clears styles.
using System;
using System.Windows;

namespace RennoRio.Controls
{
    public static class UIHelper
    {
        /// <summary>The first element of the type below parent (logical tree) whose Name or Uid is name, or null.</summary>
        public static DependencyObject FindChild(DependencyObject parent, string name, Type type)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                if (child is FrameworkElement element && type.IsInstanceOfType(element) && (element.Name == name || element.Uid == name))
                    return element;
                if (child is DependencyObject d)
                {
                    DependencyObject found = FindChild(d, name, type);
                    if (found != null) return found;
                }
            }
            return null;
        }

        /// <summary>Takes the style off the element and everything below it (logical tree), so each shows as plain WPF.</summary>
        public static void SetAllStylesNull(FrameworkElement element)
        {
            element.Style = null;
            foreach (object child in LogicalTreeHelper.GetChildren(element))
            {
                if (child is FrameworkElement c)
                    SetAllStylesNull(c);
            }
        }
    }
}
