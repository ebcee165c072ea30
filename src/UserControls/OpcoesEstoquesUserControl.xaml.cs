using System.Windows.Controls;

namespace WelnoVia.UserControls
{
    /// <summary>
    /// Interaction logic for OpcoesEstoquesUserControl.xaml
    /// </summary>
    public partial class OpcoesEstoquesUserControl : UserControl
    {
        public OpcoesEstoquesUserControl()
        {
            InitializeComponent();
        }
    }
}
