using System.Windows;

namespace ZwUpdateHost
{
    public partial class App : Application
    {
    }
}
