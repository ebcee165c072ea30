/*
 * Shows a caller-supplied approval in a dialog and lets the user approve or reject it through a
 * view model built from that approval, with Enter taking the same path as the approve button.
 */
using DataTransfer.DTO;
using WelnoVia.ViewModels;
using System.Windows;
using System.Windows.Input;

namespace WelnoVia.Views
{
    /// <summary>
    /// Interaction logic for AprovacaoDeMedicaoView.xaml
    /// </summary>
    public partial class AprovacaoDeMedicaoView : Window
    {
        private readonly AprovacaoDeMedicaoViewModel viewModel;
        public AprovacaoDeMedicaoView(AprovacaoDTO aprovacao)
        {
            InitializeComponent();

            viewModel = new AprovacaoDeMedicaoViewModel(aprovacao);
            DataContext = viewModel;
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            
            // Focus leaves whatever control held it before Aprova runs; setting DialogResult then
            // closes a window opened with ShowDialog.
            btAprovar.Focus();
            btAprovar_Click(sender, e);
        }

        private void btAprovar_Click(object sender, RoutedEventArgs e)
        {
            if(btAprovar.IsDefault && !btAprovar.IsFocused) btAprovar.Focus();
            DialogResult = viewModel.Aprova();
        }

        private void btIndeferir_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = viewModel.Indefere();
        }
    }
}
