using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesFinanceiroUserControl.xaml
    /// </summary>
    public partial class OpcoesFinanceiroUserControl : UserControl
    {
        public OpcoesFinanceiroUserControl()
        {
            // Only the XAML content is loaded; nothing else runs here.
            InitializeComponent();
        }
    }
}
