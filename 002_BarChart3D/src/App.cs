/*
 * Starts the WPF application on its STA thread and opens Window1.xaml as the first window.
 */
namespace BarChart3D;
public class App : System.Windows.Application {

	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public void InitializeComponent() {
		this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
	}

	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[System.STAThreadAttribute()]
	public static void Main() {
		BarChart3D.App app = new BarChart3D.App();
		app.InitializeComponent();
		app.Run();
	}
}
