using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesRacoesUserControl.xaml
    /// </summary>
    public partial class OpcoesRacoesUserControl : UserControl
    {
        public OpcoesRacoesUserControl()
        {
            InitializeComponent();
        }
    }
}
