using System;
using System.Windows;
using System.Windows.Controls;

namespace NoteCaddy.Contents
{
  /// <summary>
  /// Interaction logic for AboutNoteCaddy.xaml
  /// </summary>
  public partial class AboutNoteCaddy : Window
  {
    public AboutNoteCaddy()
    {
      InitializeComponent();

      // Reads the version from the DLL file on disk, and the relative name resolves against the
      // current working directory.
      System.Reflection.AssemblyName name = System.Reflection.AssemblyName.GetAssemblyName("NoteCaddy.Contents.dll");
      this.txtVersion.Text = "NoteCaddy version " + name.Version.ToString();
    }

    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }
  }
}
