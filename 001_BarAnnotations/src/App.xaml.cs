using System.Windows;

namespace BarAnnotations
{
    public partial class App : Application
    {
    }
}
