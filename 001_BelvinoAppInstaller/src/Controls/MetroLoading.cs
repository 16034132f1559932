using System.Windows;
using System.Windows.Controls;

namespace Belvino.AppInstaller.Controls
{
    /// <summary>
    /// Interaction logic for MetroLoading.xaml
    /// </summary>
    public partial class MetroLoading : UserControl
    {
        /// <summary>
        /// Only loads the five blocks declared in the XAML; this class adds no behaviour of its
        /// own.
        /// </summary>
        public MetroLoading()
        {
            InitializeComponent();
        }
    }
}
