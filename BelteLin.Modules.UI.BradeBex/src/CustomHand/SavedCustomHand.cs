/*
 * Holds a saved custom hand's name and save time; OpenHandWindow's SelectedHand supplies the Name
 * used to reopen it.
 */
using System;

namespace BelteLin.Modules.UI.BradeBex.CustomHand
{
    public class SavedCustomHand
    {
        #region Properties

        public DateTime SavedTime 
        { 
            get;
            set;
        }

        public String Name 
        { 
            get;
            set; 
        }

        #endregion

    }
}
