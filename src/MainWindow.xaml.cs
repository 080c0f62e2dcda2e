/*
 * Fills the window's CcdCount text with the device count from a new CcdState, once, when built.
 */
using System.Windows;

namespace CamController
{
    /// <summary>
    /// MainWindow.xaml의 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            CcdCount.Text = new CcdState().GetCcdDeviceCount().ToString();
        }
    }
}
