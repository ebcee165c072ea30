using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesIRPFUserControl.xaml
    /// </summary>
    public partial class OpcoesIRPFUserControl : UserControl
    {
        public OpcoesIRPFUserControl()
        {
            InitializeComponent();
        }
    }
}
