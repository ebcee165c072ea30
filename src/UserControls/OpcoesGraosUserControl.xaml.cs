using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesGraosUserControl.xaml
    /// </summary>
    public partial class OpcoesGraosUserControl : UserControl
    {
        public OpcoesGraosUserControl()
        {
            InitializeComponent();
        }
    }
}
