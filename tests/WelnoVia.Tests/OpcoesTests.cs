/*
 * Checks OpcoesViewModel against the stub service, which keeps saved values in memory. Also checks
 * the panel view models that read and write the shared ParametroDeSistemaDTO list, each storing
 * its switches and numbers as text. The tests cover which values a save sends and the text forms
 * different panels use for the same kind of switch. They also cover missing parameters,
 * non-numeric text, out-of-range counts and extreme dates.
 */
using System;
using System.Collections.Generic;
using DataTransfer.DTO;
using WelnoVia.ViewModels;
using Xunit;

namespace WelnoVia.Tests
{
    /// <summary>
    /// A tela de opções: OpcoesViewModel sobre o serviço substituto e os painéis como a tela os monta.
    /// </summary>
    public class OpcoesTests
    {
        public OpcoesTests()
        {
            Sessao.Garante();
        }

        /// <summary>
        /// List.Find returns null for an absent name, so callers would then fail with a
        /// NullReferenceException.
        /// </summary>
        private static ParametroDeSistemaDTO Parametro(OpcoesViewModel opcoes, string nome) => opcoes.Parametros.Find(p => p.Nome == nome);

        [Fact]
        public void Salva_EnviaSoOValorAlterado()
        {
            var primeira = new OpcoesViewModel();
            var segunda = new OpcoesViewModel();
            Assert.Contains(primeira.Parametros, p => p.Nome == "URL_BASE");

            Parametro(segunda, "ID_PASTA_ANEXOS").Valor = "anexos-" + Guid.NewGuid();
            segunda.Salva();
            // The first screen still holds the old ID_PASTA_ANEXOS: saving it with nothing changed,
            // and then with another value changed, must not send that stale value back.
            primeira.Salva();
            Parametro(primeira, "URL_BASE").Valor = "http://localhost:5080/" + Guid.NewGuid();
            primeira.Salva();

            // A new OpcoesViewModel reloads from the service, so these asserts compare with what
            // the service actually stored.
            var relida = new OpcoesViewModel();
            Assert.Equal(Parametro(segunda, "ID_PASTA_ANEXOS").Valor, Parametro(relida, "ID_PASTA_ANEXOS").Valor);
            Assert.Equal(Parametro(primeira, "URL_BASE").Valor, Parametro(relida, "URL_BASE").Valor);
        }

        [Fact]
        public void ChaveLigadaNoPainel_EhSalvaERelida()
        {
            var opcoes = new OpcoesViewModel();
            var valorAnterior = new OpcoesFinanceiroViewModel(opcoes.Parametros).IsPaisVisivel;
            // A second panel over the same list makes the change, showing that panels write into
            // the shared DTOs that opcoes saves rather than into copies.
            new OpcoesFinanceiroViewModel(opcoes.Parametros).IsPaisVisivel = !valorAnterior;
            opcoes.Salva();

            Assert.Equal(!valorAnterior, new OpcoesFinanceiroViewModel(new OpcoesViewModel().Parametros).IsPaisVisivel);
        }

        [Fact]
        public void ValorVoltadoAoOriginalDepoisDeSalvar_TambemEhSalvo()
        {
            var opcoes = new OpcoesViewModel();
            var painel = new OpcoesGraosViewModel(opcoes.Parametros);
            var original = painel.ValidaHoraDescarga;
            painel.ValidaHoraDescarga = !original;
            opcoes.Salva();
            // Returning to the loaded value after a save is still a change from what the service
            // holds, so the second save must send it; comparing only with the first load would
            // skip it.
            painel.ValidaHoraDescarga = original;
            opcoes.Salva();

            Assert.Equal(original, new OpcoesGraosViewModel(new OpcoesViewModel().Parametros).ValidaHoraDescarga);
        }

        [Fact]
        public void Chaves_GravamNaFormaQueCadaPainelLe()
        {
            var parametros = new List<ParametroDeSistemaDTO>
            {
                new ParametroDeSistemaDTO { Id = 1, Nome = "RATEIO_EM_REGIME_DE_CAIXA", Valor = "Não" },
                new ParametroDeSistemaDTO { Id = 2, Nome = "CONTA_CONTABIL_ID_PADRAO_CODIGO_REDUZIDO", Valor = "0" },
                new ParametroDeSistemaDTO { Id = 3, Nome = "CONTROLAR_ACESSO_POR_EMPRESA", Valor = "Sim" },
            };
            var contabilidade = new OpcoesContabilidadeViewModel(parametros);
            var irpf = new OpcoesIRPFViewModel(parametros);
            var administracao = new OpcoesAdministracaoViewModel(parametros);

            // "Sim" does not read as true for this panel, which uses the "True" form, as the later
            // assert shows.
            Assert.False(administracao.ControlarAcessoPorEmpresa);
            irpf.RateioEmRegimeDeCaixa = true;
            contabilidade.IsGeracaoCodigoReduzido = true;
            administracao.ControlarAcessoPorEmpresa = true;

            Assert.Equal(new[] { "Sim", "1", "True" }, parametros.ConvertAll(p => p.Valor));
            // RATEIO_EM_REGIME_DE_CAIXA is shared: the IRPF panel wrote "Sim", the contabilidade
            // panel reads it back as true, then writes "Não" when set to false.
            Assert.True(contabilidade.IsRateioEmRegimeDeCaixa);
            Assert.True(contabilidade.IsGeracaoCodigoReduzido);
            Assert.True(administracao.ControlarAcessoPorEmpresa);
            contabilidade.IsRateioEmRegimeDeCaixa = false;
            Assert.Equal("Não", parametros[0].Valor);
        }

        [Fact]
        public void ParametroAusente_LidoComoFalsoEEscritaDescartada()
        {
            var parametros = new List<ParametroDeSistemaDTO>();
            var graos = new OpcoesGraosViewModel(parametros);
            graos.ValidaHoraDescarga = true;

            Assert.False(graos.ValidaHoraDescarga);
            Assert.Empty(parametros);
        }

        [Fact]
        public void Inteiros_LidosDoTextoENumeroDeViasSoDe1A3()
        {
            var criterio = new ParametroDeSistemaDTO { Nome = "CRITERIO_NUMERO_DOCUMENTO_BOLETOS", Valor = "2" };
            var vias = new ParametroDeSistemaDTO { Nome = "NUMERO_VIAS_TICKET_PESAGEM", Valor = "1" };
            var financeiro = new OpcoesFinanceiroViewModel(new List<ParametroDeSistemaDTO> { criterio });
            var estoques = new OpcoesEstoquesViewModel(new List<ParametroDeSistemaDTO> { vias });

            Assert.Equal(2, financeiro.CriterioNumeroDocumentoBoletos);
            // Text that is not a whole number, such as "2 vias", reads as 0.
            criterio.Valor = "2 vias";
            Assert.Equal(0, financeiro.CriterioNumeroDocumentoBoletos);

            estoques.NumeroViasTicketPesagem = 3;
            Assert.Equal("3", vias.Valor);
            // Only 1 to 3 are accepted: 4 and 0 are ignored, and the stored count stays 3.
            estoques.NumeroViasTicketPesagem = 4;
            estoques.NumeroViasTicketPesagem = 0;
            Assert.Equal(3, estoques.NumeroViasTicketPesagem);
        }

        [Fact]
        public void DataImplantacaoSaldo_GravadaComoTextoEMinValueViraAgora()
        {
            var data = new ParametroDeSistemaDTO { Nome = "DATA_IMPLANTACAO_SALDO_CONTABIL" };
            var contabilidade = new OpcoesContabilidadeViewModel(new List<ParametroDeSistemaDTO> { data });

            contabilidade.DataImplantacaoSaldo = new DateTime(2024, 5, 6, 7, 8, 9);
            // The date is stored as text in year-month-day hour:minute:second form and parses back
            // to the same value.
            Assert.Equal("2024-05-06 07:08:09", data.Valor);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), contabilidade.DataImplantacaoSaldo);

            // Both MinValue and MaxValue are replaced by the current time, which the assert checks
            // within the last minute.
            foreach (var limite in new[] { DateTime.MinValue, DateTime.MaxValue })
            {
                contabilidade.DataImplantacaoSaldo = limite;
                Assert.InRange(contabilidade.DataImplantacaoSaldo, DateTime.Now.AddMinutes(-1), DateTime.Now);
            }
            // A panel without the parameter reads DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, new OpcoesContabilidadeViewModel(new List<ParametroDeSistemaDTO>()).DataImplantacaoSaldo);
        }
    }
}
