using System;
using System.Windows.Forms;
using HMImport;

// Opens the auto-rate rules dialog over the rule files in config\autorate beside the program (the defaults are
// written there for a missing file). After it closes, prints the icon that the chosen rule set gives a player
// of 100 hands who put money in 45 times and raised 5 times before the flop, bet 10 times and called 30 times.
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        using (frmAutoRules dialog = new frmAutoRules())
            dialog.ShowDialog();
        int icon = frmAutoRules.GetAutoRateIcon(frmAutoRules.rateType, 0, 100, 45, 5, 0, 0, 0, 0, 10, 30, 0, 0, 0, 0);
        Console.WriteLine(icon < 0 ? "No rule matches" : "Icon " + icon);
    }
}
