using System.Windows;

namespace CamController
{
    /// <summary>
    /// App.xaml의 상호 작용 논리
    /// </summary>
    public partial class App : Application
    { }
}
