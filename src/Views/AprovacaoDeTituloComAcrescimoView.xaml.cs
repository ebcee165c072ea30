/*
 * Dialog that presents a caller-supplied approval, bound to a view model built from it; the
 * approve and reject buttons, and the Enter key through the approve handler, hand the view model's
 * outcome to DialogResult.
 */
using System.Windows;
using System.Windows.Input;
using DataTransfer.DTO;
using WelnoVia.ViewModels;

namespace WelnoVia.Views
{
    /// <summary>
    /// Lógica interna para AprovacaoDeTituloComAcrescimoView.xaml
    /// </summary>
    public partial class AprovacaoDeTituloComAcrescimoView : Window
    {
        private readonly AprovacaoDeTituloComAcrescimoViewModel viewModel;
        public AprovacaoDeTituloComAcrescimoView(AprovacaoDTO aprovacao)
        {
            InitializeComponent();

            viewModel = new AprovacaoDeTituloComAcrescimoViewModel(aprovacao);
            DataContext = viewModel;
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            
            btAprovar.Focus();
            btAprovar_Click(sender, e);
        }

        private void btAprovar_Click(object sender, RoutedEventArgs e)
        {
            // When the button is the default one but not focused, focusing it first takes focus
            // from whichever control held it before the view model approves.
            if(btAprovar.IsDefault && !btAprovar.IsFocused) btAprovar.Focus();
            DialogResult = viewModel.Aprova();
        }

        private void btIndeferir_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = viewModel.Indefere();
        }
    }
}
