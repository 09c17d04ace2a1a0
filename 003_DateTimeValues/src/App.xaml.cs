namespace DateTimeValues
{
    public partial class App : System.Windows.Application
    {

    }
}
