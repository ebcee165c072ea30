using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesControleAgricolaUserControl.xaml
    /// </summary>
    public partial class OpcoesControleAgricolaUserControl : UserControl
    {
        public OpcoesControleAgricolaUserControl()
        {
            // The XAML defines everything; this constructor only loads it.
            InitializeComponent();
        }
    }
}
