using System;
using System.IO;
using System.Windows;
using NoteCaddy.Business;
using NoteCaddy.Contents;

namespace NoteCaddyHost
{
    /// <summary>
    /// What the host program does with the note plug-in: it builds the model over a definitions folder and an output
    /// folder (embedded, with the host's password), puts the main screen in a window of its own, and terminates the model
    /// when the window closes. The host's sign-in is not here: it answers as a host with no licence does (SetHoldemPermission
    /// and SetOmahaPermission false), so the plug-in stays the limited version.
    /// </summary>
    public static class Program
    {
        /// <param name="args">The definitions folder and the output folder (default: "Definitions" and "Output" beside the program).</param>
        [STAThread]
        public static void Main(string[] args)
        {
            string home = AppDomain.CurrentDomain.BaseDirectory;
            string definitionPath = args.Length > 0 ? args[0] : Path.Combine(home, "Definitions");
            string outputPath = args.Length > 1 ? args[1] : Path.Combine(home, "Output");
            Directory.CreateDirectory(definitionPath);
            Directory.CreateDirectory(outputPath);

            var application = new Application();
            var model = new CaddyModel(definitionPath, outputPath, true, "PASG");
            model.SetHoldemPermission(false);
            model.SetOmahaPermission(false);
            var window = new Window { Title = "NoteCaddy", Width = 1100, Height = 750, Content = new CaddyInterface(model) };
            window.Closed += (sender, e) => model.Terminate();
            application.Run(window);
        }
    }
}
