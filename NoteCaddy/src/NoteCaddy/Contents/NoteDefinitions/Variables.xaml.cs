/*
 * Shows a help window listing the variables a note description may contain, with word wrap and
 * kept in front of other windows. Clicking the help image asks the operating system to open a web
 * page and ignores any failure.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Input;


namespace NoteCaddy.Contents.NoteDefinitions
{
    /// <summary>
    /// Interaction logic for Variables.xaml
    /// </summary>
    public partial class Variables : Window
    {
        public Variables()
        {
            InitializeComponent();
            // The list is fixed text, so adding or renaming a variable means editing this string.
            txtVariables.Text = "Variables can be inserted into your note description to get more dynamic output.  You may use\r\n\r\n$pfposition\r\n$stacksize\r\n$cards\r\n$cardrange\r\n$enemycardrange\r\n$enemypfposition\r\n$pfaction\r\n$pfactionrange\r\n$pfraiseinbigblinds\r\n$flopboard\r\n$flopboardrange\r\n$flophand\r\n$flophandrange\r\n$flopaction\r\n$flopactionrange\r\n$flopbetaspotfraction\r\n$turnboard\r\n$turnboardrange\r\n$turnhand\r\n$turnhandrange\r\n$turnaction\r\n$turnactionrange\r\n$turnbetaspotfraction\r\n$riverboard\r\n$riverboardrange\r\n$riverhand\r\n$riverhandrange\r\n$riveraction\r\n$riveractionrange\r\n$riverbetaspotfraction\r\n$gamesize\r\n$playersdealtin\r\n$gamesize\r\n$effectivestack\r\n$flopeffectivestack\r\n$turneffectivestack\r\n$rivereffectivestack\r\n$bigblind\r\n$flopposition\r\n$successversusaverage\r\n$strengthversusaverage\r\n$winrateversusaverage\r\n$definitionversusstat\r\n$definitionversusdefinition\r\n$winorlose\r\n\r\nVariables are case sensitive.  When you use a variable in your description, the actual value is inserted into where you had put the variable.  Make sure to specify that the player showed down (in this tab) if you are trying to print ranges.  VARIABLES THAT END WITH THE WORD RANGE WILL PRINT VALUES ON TO A SINGLE LINE.  For example $flopboardrange could print {A73ss, K63sss}";
            txtVariables.TextWrapping = TextWrapping.Wrap;
            // Topmost keeps the window in front even after it loses focus, so it stays visible
            // while the user goes back to typing a description.
            this.Topmost = true;
        }
        private void imgHelp_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Starting a process whose FileName is a web address depends on shell execution
            // picking the default browser. Any exception is swallowed, so a failed launch just
            // makes the click do nothing.
            try
            {
                System.Diagnostics.Process browser = new System.Diagnostics.Process();
                browser.StartInfo.FileName = "http://www.vendor.example/videos/variables/variables.html";
                browser.Start();
            }
            catch
            { }
        }
    }
}
