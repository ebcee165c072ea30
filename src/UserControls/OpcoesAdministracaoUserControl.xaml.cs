using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesAdministracaoUserControl.xaml
    /// </summary>
    public partial class OpcoesAdministracaoUserControl : UserControl
    {
        public OpcoesAdministracaoUserControl()
        {
            // All content comes from the XAML; this class adds no logic.
            InitializeComponent();
        }
    }
}
