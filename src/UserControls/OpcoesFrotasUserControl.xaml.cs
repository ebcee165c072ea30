using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesFrotasUserControl.xaml
    /// </summary>
    public partial class OpcoesFrotasUserControl : UserControl
    {
        public OpcoesFrotasUserControl()
        {
            InitializeComponent();
        }
    }
}
