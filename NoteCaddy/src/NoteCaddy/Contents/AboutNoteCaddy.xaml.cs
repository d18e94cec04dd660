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

      // Reads the version from the loaded assembly, wherever the host loaded it from.
      System.Reflection.AssemblyName name = typeof(AboutNoteCaddy).Assembly.GetName();
      this.txtVersion.Text = "NoteCaddy version " + name.Version.ToString();
    }

    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }
  }
}
