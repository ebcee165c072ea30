/*
 * Shows an options screen whose ListBox menu swaps the panel in AreaDeConteudo. The control
 * creates one OpcoesViewModel. Its Parametros goes to each new accounting panel's view model, and
 * the save button calls Salva on that same instance.
 */
using WelnoVia.UserControls;
using WelnoVia.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace WelnoVia.Views
{
    /// <summary>
    /// Interação lógica para OpcoesUserControl.xaml
    /// </summary>
    public partial class OpcoesUserControl : UserControl
    {
        private readonly nint parentOwner;
        private readonly OpcoesViewModel viewModel;

        public OpcoesUserControl(nint parentOwner)
        {
            this.InitializeComponent();
            viewModel = new OpcoesViewModel();
            this.parentOwner = parentOwner;
            // Starts on the administration panel, the one menu index 0 also shows.
            this.AreaDeConteudo.Content = new OpcoesAdministracaoUserControl();
        }

        private void Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var menuSelecionado = sender as ListBox;

            if (menuSelecionado == null)
                return;

            // Guards against the event arriving before the named content area exists.
            if (this.AreaDeConteudo == null)
                return;

            // Each selection builds a fresh panel, discarding the previous one. Indexes 3 and 4,
            // or -1 when nothing is selected, leave the current content in place.
            switch (menuSelecionado.SelectedIndex)
            {
                case 0:
                    this.AreaDeConteudo.Content = new OpcoesAdministracaoUserControl();
                    break;
                case 1:
                    this.AreaDeConteudo.Content = new OpcoesFinanceiroUserControl();
                    break;
                case 2:
                    var ucOpcoesContabilidade = new OpcoesContabilidadeUserControl();
                    // Only the accounting panel gets a DataContext, built over the shared
                    // Parametros.
                    ucOpcoesContabilidade.DataContext = new OpcoesContabilidadeViewModel(this.viewModel.Parametros);
                    this.AreaDeConteudo.Content = ucOpcoesContabilidade;
                    break;
                case 3:
                case 4:
                    break;
            }
        }

        private void btSalvar_Click(object sender, RoutedEventArgs e)
        {
            viewModel.Salva();
        }
    }
}
