/*
 * Exercises the two approval view models against the stub service. Each is built from a request
 * whose Dados carries a serialized payment batch or service measurement, and the tests check the
 * fields they expose, the situation name and button visibility. Approving or rejecting goes
 * through message boxes answered by Sessao.RespondeCaixas. Each request gets a unique
 * Justificativa, so NoServico can find it among the records every test adds to the shared service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataTransfer.DTO;
using Domain.dto;
using Facilities.classes;
using Newtonsoft.Json;
using WebserviceClients.Rest;
using WelnoVia.ViewModels;
using Xunit;

namespace WelnoVia.Tests
{
    /// <summary>
    /// Os diálogos de aprovação, pelos view models que eles criam, sobre uma solicitação cujo Dados é JSON.
    /// </summary>
    public class AprovacoesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Sessao.Garante runs before each one.
        /// </summary>
        public AprovacoesTests()
        {
            Sessao.Garante();
        }

        /// <summary>
        /// Id 0 makes the stub treat the request as new and assign the next free Id when it is
        /// saved; situation 1 is the state the button test treats as pending.
        /// </summary>
        private static AprovacaoDTO Solicitacao(object dados, int situacao = 1, int id = 0) => new AprovacaoDTO
        {
            Id = id,
            CodigoDaSituacao = situacao,
            DataDaSolicitacao = new DateTime(2026, 12, 1),
            UsuarioSolicitante = new AprovacaoDTO.UsuarioDTO { Id = 7, Nome = "SOLICITANTE" },
            Empresa = new AprovacaoDTO.EmpresaDTO { Id = 1, Nome = "FAZENDA BOA VISTA" },
            Justificativa = "JUSTIFICATIVA " + Guid.NewGuid(),
            Dados = JsonConvert.SerializeObject(dados),
        };

        /// <summary>
        /// The two payments sum to 100.00 + 50.50 = 150.50, the ValorTotal the first test expects,
        /// so the 2 of interest on the first payment is not added to it.
        /// </summary>
        private static AprovacaoDTO Lote(int situacao = 1, int id = 0) => Solicitacao(new PagamentoDeTitulosDTO
        {
            DataDePagamento = new DateTime(2026, 12, 10),
            Pagamentos =
            {
                new PagamentoDeTitulosDTO.Pagamento { IdContaAPagar = 1, NomeDoFornecedor = "AGRO SUL", ValorParaPagamento = 100.00m, ValorDosJuros = 2m },
                new PagamentoDeTitulosDTO.Pagamento { IdContaAPagar = 2, NomeDoFornecedor = "SEMENTES", ValorParaPagamento = 50.50m },
            },
        }, situacao, id);

        /// <summary>
        /// 12.5 measured at 8 each gives the 100 stored as ValorTotal.
        /// </summary>
        private static AprovacaoDTO Medicao() => Solicitacao(new MedicaoDeServicoDTO
        {
            Id = 3, IdOrdemDeCompra = 40, NumeroDoPedido = "OC-40", NomeDoFornecedor = "COLHEITA LTDA",
            DataDeRealizacao = new DateTime(2026, 11, 30), QuantidadeMedida = 12.5m, PrecoUnitario = 8m, ValorTotal = 100m,
        });

        /// <summary>
        /// Reads the whole list from the service and returns null when the request never reached
        /// it, which is what the refused-confirmation test checks.
        /// </summary>
        private static AprovacaoDTO NoServico(AprovacaoDTO aprovacao) =>
            RestClient.Get<List<AprovacaoDTO>>("AdministracaoAPI/Aprovacoes/ListaAprovacoes").SingleOrDefault(a => a.Justificativa == aprovacao.Justificativa);

        [Fact]
        public void Lote_MostraOsPagamentosEOValorTotal()
        {
            var lote = new AprovacaoDeTituloComAcrescimoViewModel(Lote());

            Assert.Equal(new[] { "AGRO SUL", "SEMENTES" }, lote.Pagamentos.Select(p => p.NomeDoFornecedor));
            Assert.Equal(2m, lote.Pagamentos[0].ValorDosJuros);
            Assert.Equal(150.50m, lote.ValorTotal);
            Assert.Equal(new DateTime(2026, 12, 10), lote.DataDePagamento);
        }

        [Fact]
        public void Medicao_MostraOsCamposDaMedicaoEDaSolicitacao()
        {
            var medicao = new AprovacaoDeMedicaoViewModel(Medicao());

            Assert.Equal("OC-40", medicao.NumeroDoPedido);
            Assert.Equal(new DateTime(2026, 11, 30), medicao.DataDaMedicao);
            Assert.Equal(100m, medicao.ValorTotal);
            Assert.Equal("FAZENDA BOA VISTA", medicao.NomeDaEmpresa);
            Assert.Equal("SOLICITANTE", medicao.NomeDoUsuarioSolicitante);
        }

        [Fact]
        public void NomeDaSituacao_NuloParaCodigoDesconhecido()
        {
            Assert.Equal("Aprovada", new AprovacaoDeTituloComAcrescimoViewModel(Lote(situacao: 2)).NomeDaSituacao);
            // A situation code outside the known ones gives a null name rather than an exception.
            Assert.Null(new AprovacaoDeTituloComAcrescimoViewModel(Lote(situacao: 99)).NomeDaSituacao);
        }

        [Fact]
        public void Botoes_SoParaPendenteEComPermissao1199()
        {
            var pendente = new AprovacaoDeMedicaoViewModel(Medicao());
            Assert.True(pendente.IsBotaoAprovarVisivel && pendente.IsBotaoIndeferirVisivel);

            var aprovada = new AprovacaoDeTituloComAcrescimoViewModel(Lote(situacao: 2));
            Assert.False(aprovada.IsBotaoAprovarVisivel || aprovada.IsBotaoIndeferirVisivel);

            // Login.Permissoes is static and shared by all tests, so the removal is undone in
            // finally. Reading the same pendente instance afterwards shows the visibility is
            // recomputed on each read.
            Login.Permissoes.Remove(1199);
            try
            {
                Assert.False(pendente.IsBotaoAprovarVisivel || pendente.IsBotaoIndeferirVisivel);
            }
            finally
            {
                Login.Permissoes.Add(1199);
            }
        }

        [Fact]
        public void Aprova_ConfirmadoChegaAoServicoEGuardaOTimeStamp()
        {
            var aprovacao = Lote();
            var resultado = false;
            Sessao.RespondeCaixas(DialogResult.Yes, () => resultado = new AprovacaoDeTituloComAcrescimoViewModel(aprovacao).Aprova());

            var gravada = NoServico(aprovacao);
            Assert.True(resultado);
            Assert.Equal(2, gravada.CodigoDaSituacao);
            Assert.Equal(Login.Usuario.Id, gravada.UsuarioAvaliador.Id);
            Assert.NotNull(gravada.DataDaAvaliacao);
            // The view model copies the TimeStamp returned by the service into the DTO it was
            // given.
            Assert.Equal(gravada.TimeStamp, aprovacao.TimeStamp);
        }

        [Fact]
        public void Indefere_ConfirmadoChegaAoServico()
        {
            var aprovacao = Medicao();
            var resultado = false;
            Sessao.RespondeCaixas(DialogResult.Yes, () => resultado = new AprovacaoDeMedicaoViewModel(aprovacao).Indefere());

            Assert.True(resultado);
            Assert.Equal(3, NoServico(aprovacao).CodigoDaSituacao);
            Assert.Equal(Login.Usuario.Nome, NoServico(aprovacao).UsuarioAvaliador.Nome);
        }

        [Fact]
        public void Recusada_NaConfirmacao_NaoMudaNemEnviaNada()
        {
            var aprovacao = Lote();
            var resultado = true;
            Sessao.RespondeCaixas(DialogResult.No, () => resultado = new AprovacaoDeTituloComAcrescimoViewModel(aprovacao).Aprova());

            Assert.False(resultado);
            Assert.Equal(1, aprovacao.CodigoDaSituacao);
            Assert.Null(aprovacao.UsuarioAvaliador);
            Assert.Null(NoServico(aprovacao));
        }

        [Fact]
        public void PostRecusadoPeloServico_DevolveFalso()
        {
            var resultado = true;
            // Id 999 is a record the stub is expected not to hold, so its save is refused with 404
            // and RestClient turns that into an exception; the test expects caixas to be 2.
            var caixas = Sessao.RespondeCaixas(DialogResult.Yes, () => resultado = new AprovacaoDeMedicaoViewModel(Solicitacao(new MedicaoDeServicoDTO(), id: 999)).Aprova());

            Assert.False(resultado);
            Assert.Equal(2, caixas);
        }

        [Fact]
        public void PostQueFalha_DeixaASolicitacaoPendenteParaDecidirDeNovo()
        {
            var aprovacao = Lote(id: 999);
            var lote = new AprovacaoDeTituloComAcrescimoViewModel(aprovacao);

            // The same view model tries both decisions in turn, so each failure must leave a state
            // from which the other can still be attempted.
            foreach (var decide in new Func<bool>[] { lote.Aprova, lote.Indefere })
            {
                var resultado = true;
                Sessao.RespondeCaixas(DialogResult.Yes, () => resultado = decide());

                Assert.False(resultado);
                Assert.Equal(1, aprovacao.CodigoDaSituacao);
                Assert.Null(aprovacao.UsuarioAvaliador);
                Assert.Null(aprovacao.DataDaAvaliacao);
                Assert.True(lote.IsBotaoAprovarVisivel && lote.IsBotaoIndeferirVisivel);
            }
        }
    }
}
