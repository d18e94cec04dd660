// Stand-in for the host program's UI helpers (BelteLin.Infrastructure.Utilities): view model base, command, enum display names,
// visual tree search and the application's icon.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BelteLin.Infrastructure.Utilities.Attributes;

namespace BelteLin.Infrastructure.Utilities
{
    /// <summary>Base of view models that belong to one view.</summary>
    public class PropertyChangedViewModel : INotifyPropertyChanged
    {
        public UIElement View { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute();
        }

        public void Execute(object parameter)
        {
            execute();
        }
    }

    /// <summary>Turns the members of an enum into their display names (DisplayString attribute, else the name) and back.</summary>
    public class EnumDisplayer
    {
        private readonly Type enumType;

        public EnumDisplayer(Type enumType)
        {
            this.enumType = enumType;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var field = enumType.GetField(Enum.GetName(enumType, value) ?? value.ToString());
            var attribute = field == null ? null : field.GetCustomAttributes(typeof(DisplayStringAttribute), false).Cast<DisplayStringAttribute>().FirstOrDefault();
            return attribute != null ? attribute.Value : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            foreach (object member in Enum.GetValues(enumType))
            {
                if ((string)Convert(member, typeof(string), null, culture) == (string)value)
                    return member;
            }
            return Enum.Parse(enumType, (string)value, true);
        }
    }

    public static class UIHelper
    {
        /// <summary>The first element of the given type below the parent in the visual tree, or null.</summary>
        public static DependencyObject FindChild(DependencyObject parent, Type childType)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                DependencyObject found = childType.IsInstanceOfType(child) ? child : FindChild(child, childType);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public static class AppHelper
    {
        public static Icon AppIcon
        {
            get { return SystemIcons.Application; }
        }

        /// <summary>True when the analysis runs as its own program rather than inside the tracker; the host here is the tracker.</summary>
        public static bool IsSW2 { get; set; }

        public static ImageSource ToImageSource(this Icon icon)
        {
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
