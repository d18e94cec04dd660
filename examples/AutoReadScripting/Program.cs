using System;
using System.Windows.Forms;
using AutoRead;
using RennoRio.Business;

// Opens the rule editor as its main window did, through the constructor that writes (when missing) and loads
// ColorDefinitions.xml in GlobalController.OutputPath: the folder given as the first argument, else the
// program's folder. Rules are kept in the Definitions folder beside the program.
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        GlobalController.OutputPath = args.Length > 0 ? args[0] : Application.StartupPath;
        Application.EnableVisualStyles();
        Application.Run(new frmScripting(new frmMain()));
    }
}
