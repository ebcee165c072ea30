using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesComprasUserControl.xaml
    /// </summary>
    public partial class OpcoesComprasUserControl : UserControl
    {
        public OpcoesComprasUserControl()
        {
            InitializeComponent();
        }
    }
}
