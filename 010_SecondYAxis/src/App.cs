/*
 * Declares the WPF application class for the chart sample.
 */
namespace SecondYAxis {
    public partial class App : System.Windows.Application {
        public App() {}
    }
}
