using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesPecuariaUserControl.xaml
    /// </summary>
    public partial class OpcoesPecuariaUserControl : UserControl
    {
        public OpcoesPecuariaUserControl()
        {
            InitializeComponent();
        }
    }
}
