using System.Windows;
using System.Windows.Controls;

namespace Demo
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		/// <summary>
		/// Main window opened through StartupUri in App.xaml.
		/// </summary>
		public Window1()
        {
            this.InitializeComponent();                       
        }
	}
}
