using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesContabilidadeUserControl.xaml
    /// </summary>
    public partial class OpcoesContabilidadeUserControl : UserControl
    {
        public OpcoesContabilidadeUserControl()
        {
            // Only the XAML is loaded; the control has no behaviour of its own.
            InitializeComponent();
        }
    }
}
