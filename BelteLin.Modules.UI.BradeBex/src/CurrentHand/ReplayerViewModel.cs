/*
 * Holds the maximized state of the replayer view and notifies bindings through
 * INotifyPropertyChanged only when that state actually changes.
 */
using System.ComponentModel;
using BelteLin.Modules.UI.BradeBex.Interfaces;

namespace BelteLin.Modules.UI.BradeBex.CurrentHand
{
    public class ReplayerViewModel
        : INotifyPropertyChanged
    {
        private bool viewMaximized;

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        public bool ViewMaximized
        {
            get { return viewMaximized; }
            set
            {
                if (viewMaximized != value)
                {
                    viewMaximized = value;
                    RaisePropertyChanged("ViewMaximized");
                }
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached; subclasses can override it to add their own
        /// handling.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
