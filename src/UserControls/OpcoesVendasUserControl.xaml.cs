using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesVendasUserControl.xaml
    /// </summary>
    public partial class OpcoesVendasUserControl : UserControl
    {
        public OpcoesVendasUserControl()
        {
            InitializeComponent();
        }
    }
}
