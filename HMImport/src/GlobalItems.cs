using HMImport;

namespace HandMachine_Main_Tab.Generic
{
    /// <summary>
    /// What the whole program shares: every player of the database, read from the Players table on first use.
    /// </summary>
    public static class GlobalItems
    {
        public static AllPlayers AllDBPlayers = new AllPlayers();

        // Without a static constructor the runtime may fill the field before the host has read its configuration.
        static GlobalItems() { }
    }
}

// ImporterDB.cs imports these two namespaces of the program as well; nothing it calls lies in them.
namespace HandMachine_Main_Tab.Database { }
namespace HandMachine_Main_Tab.Importing { }
