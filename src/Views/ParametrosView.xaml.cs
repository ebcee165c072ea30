/*
 * Hosts a settings screen whose menu swaps the content area between administration, finance and
 * accounting option panels. The parameter list is loaded once, when the view is created. It is
 * handed to each new accounting panel's view model, so switching menus rebuilds the panels without
 * fetching the parameters again.
 */
using System.Windows.Controls;
using DataTransfer.DTO;
using WelnoVia.UserControls;
using WelnoVia.ViewModels;

namespace WelnoVia.Views
{
    public partial class ParametrosView : UserControl
    {
        private readonly nint parentOwner;
        private readonly ParametrosViewModel viewModel;

        public ParametrosView(nint parentOwner)
        {
            InitializeComponent();

            this.viewModel = new ParametrosViewModel();
            this.parentOwner = parentOwner;

            this.AreaDeConteudo.Content = new OpcoesAdministracaoUserControl();
        }

        private void Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores events from senders that are not a ListBox, or any that arrive before the
            // content area exists.
            if(!(sender is ListBox menu) || this.AreaDeConteudo == null)
                return;

            // Indices outside 0 to 2 leave the current panel in place.
            switch (menu.SelectedIndex)
            {
                case 0: this.AreaDeConteudo.Content = new OpcoesAdministracaoUserControl(); break;
                case 1: this.AreaDeConteudo.Content = new OpcoesFinanceiroUserControl(); break;
                case 2:
                    var ucOpcoesContabilidade = new OpcoesContabilidadeUserControl();
                    ucOpcoesContabilidade.DataContext = new OpcoesContabilidadeViewModel(this.viewModel.Parametros);
                    this.AreaDeConteudo.Content = ucOpcoesContabilidade;
                    break;
            }
        }
    }
}
