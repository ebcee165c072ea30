/*
 * Hosts the options screen: a side menu picks which options page fills the content area, and every
 * page gets a view model built from the same Parametros of one shared view model. A menu selection
 * replaces the content with a newly built page. Save and refresh act on that shared view model.
 * Refresh rebuilds the current page by clearing and then restoring the menu selection.
 */
using WelnoVia.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace WelnoVia.UserControls
{
  /// <summary>
  /// Interaction logic for OpcoesUserControl.xaml
  /// </summary>
  public partial class OpcoesUserControl : UserControl
  {
    private readonly nint parentOwner;

    /// <summary>
    /// The one view model behind the whole screen. Its Parametros is handed to every page view
    /// model, and Salva and CarregaParametros are called on it.
    /// </summary>
    private readonly OpcoesViewModel viewModel;

    public OpcoesUserControl(nint parentOwner)
    {
      InitializeComponent();

      // Must exist before the first page is built below, since that page reads
      // viewModel.Parametros.
      viewModel = new();

      this.parentOwner = parentOwner;

      // Shows the administration page (menu index 0) right away, so the content area is filled
      // before any menu selection change is handled.
      var viewOpcoesAdministracao = new OpcoesAdministracaoUserControl();
      {
        viewOpcoesAdministracao.DataContext = new OpcoesAdministracaoViewModel(viewModel.Parametros);
        AreaDeConteudo.Content = viewOpcoesAdministracao;
      }
    }

    private void Menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      var menuSelecionado = sender as ListBox;

      // Returns without changing the content if the sender is not a ListBox or the content area is
      // not available.
      if (menuSelecionado == null || AreaDeConteudo == null)
      {
        return;
      }

      // Only the listed indexes have a page. Any other index, such as 6, 10, 12, 13 or -1 when
      // nothing is selected, matches no case and leaves the current page on screen. For example,
      // index 8 builds the grains page.
      switch (menuSelecionado.SelectedIndex)
      {
        case 0:
          // Each selection builds a new view and a new view model; nothing is kept between
          // selections.
          var viewOpcoesAdministracao = new OpcoesAdministracaoUserControl();
          {
            viewOpcoesAdministracao.DataContext = new OpcoesAdministracaoViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesAdministracao;
          }
          break;

        case 1:
          var viewOpcoesFinanceiro = new OpcoesFinanceiroUserControl();
          {
            viewOpcoesFinanceiro.DataContext = new OpcoesFinanceiroViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesFinanceiro;
          }
          break;

        case 2:
          var viewOpcoesContabilidade = new OpcoesContabilidadeUserControl();
          {
            viewOpcoesContabilidade.DataContext = new OpcoesContabilidadeViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesContabilidade;
          }
          break;

        case 3:
          var viewOpcoesEstoques = new OpcoesEstoquesUserControl();
          {
            viewOpcoesEstoques.DataContext = new OpcoesEstoquesViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesEstoques;
          }
          break;

        case 4:
          var viewOpcoesCompras = new OpcoesComprasUserControl();
          {
            viewOpcoesCompras.DataContext = new OpcoesComprasViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesCompras;
          }
          break;

        case 5:
          var viewOpcoesVendas = new OpcoesVendasUserControl();
          {
            viewOpcoesVendas.DataContext = new OpcoesVendasViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesVendas;
          }
          break;

        case 7:
          var viewOpcoesControleAgricola = new OpcoesControleAgricolaUserControl();
          {
            viewOpcoesControleAgricola.DataContext = new OpcoesControleAgricolaViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesControleAgricola;
          }
          break;

        case 8:
          var viewOpcoesGraos = new OpcoesGraosUserControl();
          {
            viewOpcoesGraos.DataContext = new OpcoesGraosViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesGraos;
          }
          break;

        case 9:
          var viewOpcoesRacoes = new OpcoesRacoesUserControl();
          {
            viewOpcoesRacoes.DataContext = new OpcoesRacoesViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesRacoes;
          }
          break;

        case 11:
          var viewOpcoesFrotas = new OpcoesFrotasUserControl();
          {
            viewOpcoesFrotas.DataContext = new OpcoesFrotasViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesFrotas;
          }
          break;

        case 14:
          var viewOpcoesIRPF = new OpcoesIRPFUserControl();
          {
            viewOpcoesIRPF.DataContext = new OpcoesIRPFViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesIRPF;
          }
          break;

        case 15:
          var viewOpcoesPecuaria = new OpcoesPecuariaUserControl();
          {
            viewOpcoesPecuaria.DataContext = new OpcoesPecuariaViewModel(viewModel.Parametros);
            AreaDeConteudo.Content = viewOpcoesPecuaria;
          }
          break;
      }
    }

    private void btSalvar_Click(object sender, RoutedEventArgs e)
    {
      // Saves through the shared view model, whichever page is on screen.
      viewModel.Salva();
    }

    private void btAtualizar_Click(object sender, RoutedEventArgs e)
    {
      // With no menu item selected there is no page to rebuild, so the refresh does nothing.
      if (menuLateral == null || menuLateral.SelectedIndex == -1)
      {
        return;
      }

      var indiceEmExecucao = menuLateral.SelectedIndex;

      // Reloading comes before reselecting, so the rebuilt page is given the freshly loaded
      // Parametros.
      viewModel.CarregaParametros();
      // Setting the same index again would raise no selection change. Going through -1 first gives
      // two changes: -1 matches no case, then the restored index rebuilds the page, e.g. 3 to -1
      // to 3 rebuilds the stocks page.
      menuLateral.SelectedIndex = -1;
      menuLateral.SelectedIndex = indiceEmExecucao;
    }
  }
}
