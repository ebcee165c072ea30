/*
 * Carries a flat set of general parameter values as public auto-properties, with no methods,
 * validation or logic, so every setting is read and written independently of the others. Nearly
 * all members are strings, so the class fixes no format for on/off values; the code that fills it
 * and the code that reads it must agree on one. Two members differ: an int and a DateTime, the
 * latter being why System is imported. A property that is never set keeps its language default:
 * null for each string, 0 for the int and DateTime.MinValue for the date.
 */
using System;

namespace WelnoVia.ViewModels
{
    /// <summary>
    /// Has only the implicit parameterless constructor and settable properties, so any code that
    /// builds it by assigning properties by name relies on these exact names and types.
    /// </summary>
    public class ParametrosGeraisDTO
    {
        /// <summary>
        /// Like every string member here, this accepts any text, including null or empty, and
        /// nothing in the class normalizes case or trims it.
        /// </summary>
        public string AprovacaoDuplicatasAReceber { get; set; }
        public string AprovacaoPgtosComAcrescimo { get; set; }
        public string AprovacaoVencContasAPagar { get; set; }
        public string AprovacaoVencContasAReceber { get; set; }
        public string AprovacaoVencPrevisoesAPagar { get; set; }
        public string AprovacaoVencPrevisoesAReceber { get; set; }
        /// <summary>
        /// No setter checks other members, so combinations of settings that contradict each other
        /// are stored as given.
        /// </summary>
        public string BloquearFornecedoresSemCnpjCpf { get; set; }
        public string IsPaisVisivel { get; set; }
        public string OperaEmMoedasEstrangeiras { get; set; }
        public string PermiteTransferenciasEntreEmpresas { get; set; }
        public string UtilizaContasCorrentesCorporativas { get; set; }
        public string BaixarTitulosRecebidosPelaDataOcorrencia { get; set; }
        public string BoletosComBeneficiarioFinal { get; set; }
        public string ConsiderarAdiantamentosAFornecedoresNoFluxoCaixa { get; set; }
        public string CriarPrevisaoContratosDeVenda { get; set; }
        public string DescreverTitulosPgtosEmLote { get; set; }
        public string DispensarConfFolha { get; set; }
        public string ExigirOcAdiantamentosFornecedores { get; set; }
        public string IsEmissaoDeBoletosPeloBanco { get; set; }
        public string IsProtestarVisivel { get; set; }
        public string JustificarExclusaoContasAPagar { get; set; }
        public string JustificarExclusaoContasAReceber { get; set; }
        public string ObservacoesObrigatoriasEmContasAPagar { get; set; }
        public string ObservacoesObrigatoriasEmContasAReceber { get; set; }
        public string PermitirPgtosAnterioresAsEmissoes { get; set; }
        public string UtilizarPrevisoesDeContasAPagar { get; set; }
        public string VerificaEntradaDeContasNoFuturo { get; set; }
        public string FinanciamentosCategoriaObrigatoria { get; set; }
        public string FinanciamentosGarantiaObrigatoria { get; set; }
        public string FinanciamentosTaxaDeJurosObrigatoria { get; set; }
        public string FinanciamentosTipoDeRecursoObrigatorio { get; set; }
        public string JurosIncorridosHabilitadoEmRelatorioDeFinanciamento { get; set; }
        /// <summary>
        /// Unlike its neighbors this is an int, so when it is left unset it reads as 0 rather than
        /// null, and the class cannot tell an unset value apart from an explicit 0.
        /// </summary>
        public int IsGeracaoCodigoReduzido { get; set; }
        /// <summary>
        /// DateTime is a value type, so this is never null; when left unset it holds
        /// DateTime.MinValue, and its Kind is whatever the assigning code supplies, Unspecified by
        /// default.
        /// </summary>
        public DateTime DataImplantacaoSaldo { get; set; }
        public string IsUtilizarMapeamentoExportacao { get; set; }
        public string ClassificarTitulosPorUnidadeDeNegocio { get; set; }
        public string ContabilizarImpostosNfSaida { get; set; }
        public string ContabilizarProvisoesJurosAPagar { get; set; }
        /// <summary>
        /// This and the next three members are separate strings, so each can be set or left null
        /// without affecting the others.
        /// </summary>
        public string IbsCbsHabilitadoCte { get; set; }
        public string IbsCbsHabilitadoNfe { get; set; }
        public string IbsCbsHabilitadoNFSe { get; set; }
        public string DevolucaoIbsCbsHabilitada { get; set; }
        public string RateioEmRegimeDeCaixa { get; set; }
        public string IncluirAdiantamentosNoResultadoRegimeDeCaixa { get; set; }
        public string IncluirObservacoesDeContasAPagarNoHistoricoContabil { get; set; }
        public string MapearContasContabeisParaExportacao { get; set; }
        public string HabilitarCpfProdutorRural { get; set; }
        public string RecalculoAutomaticoCustoMedioEstoques { get; set; }
        public string UsarNomeDoPrincipioAtivoComoReferencia { get; set; }
        public string AprovacaoAutomaticaRequisicoesDeCompras { get; set; }
        public string AprovacaoDeOcPeloEmitente { get; set; }
        public string AprovacaoDeRcPeloEmitente { get; set; }
        public string AprovacaoMedicaoSuperiorOc { get; set; }
        public string AprovacaoNfSemOc { get; set; }
        public string PermitirSolicitacaoDeAlteracaoDeRcAposAprovacao { get; set; }
        public string AssinaOrdensDeCompra { get; set; }
        public string ExigirOcParaFretes { get; set; }
        public string OrdemDeCompraPrazoDeEntregaObrigatorio { get; set; }
        public string PermitirAlteracaoOrdemDeCompraVinculadaARequisicao { get; set; }
        public string PermitirOrdensDeCompraSemCodigoItem { get; set; }
        public string VerificarParcelasVencidasOrdemDeCompra { get; set; }
        public string CentroDeCustoObrigatorioNaRequisicaoDeCompra { get; set; }
        public string PermitirRequisicoesDeCompraSemCodigoItem { get; set; }
        public string GeracaoContasAPagarTributosRetidos { get; set; }
        public string HabilitarCfopNfsFornecedores { get; set; }
        public string PermitirDestinatarioDaNfDiferenteDaOc { get; set; }
        public string PermitirVinculacaoDeOcPelaRaizDoCnpj { get; set; }
        public string ValidaNotaContraOrdem { get; set; }
        public string ValidarMedicoesDeServicos { get; set; }
        public string OrdemDeServicoAnotarCondicoesAmbientais { get; set; }
        public string OrdemDeServicoAnotarEntregas { get; set; }
        public string OrdemDeServicoAnotarEpis { get; set; }
        public string HabilitarContratosDeServicosInternos { get; set; }
        public string ControlarAcessoPorNaturezaDeOperacao { get; set; }
        public string ControlarComprasUsandoOrcamento { get; set; }
        public string AprovacaoVendasAInadimplentes { get; set; }
        public string VerificarConfirmacaoDeEntregaEmFretesDeVendas { get; set; }
        public string AutorizarContabilistaNfe { get; set; }
        public string ClassificarNfsSaidaUsandoCfop { get; set; }
        public string DeduzirDescontosClassificacaoNFSaida { get; set; }
        public string EnvioAutomaticoNFe { get; set; }
        public string HabilitaDadosFiscaisNaNFSaida { get; set; }
        public string UsoObrigatorioRegrasContabilizacaoEmNfsSaida { get; set; }
        public string LavouraVisivelNoPedidoDeVenda { get; set; }
        public string EncerramentoOsSemApontamento { get; set; }
        public string IncrementarDecrementarOrdemDeInsumos { get; set; }
        public string PermitirAreaSuperiorNaOs { get; set; }
        public string ValidarDisponibilidadeInsumosOs { get; set; }
        public string ValidarServicosAgricolasNaOc { get; set; }
        public string ValidaHoraDescarga { get; set; }
        public string HabilitarAfinidadeRacaoGranja { get; set; }
        public string RacoesHabilitarToleranciaFormulas { get; set; }
        public string ReaproveitarCodigosPecuaria { get; set; }
        public string HorimetroObrigatorioAbastecimentos { get; set; }
        public string HorimetroObrigatorioManutencoes { get; set; }
        /// <summary>
        /// This group behaves like the rest: plain strings with no link between the members, so
        /// setting this one does not set the export or bookkeeping members that follow it.
        /// </summary>
        public string IRPFAtivado { get; set; }
        public string MapearContasIRPFParaExportacao { get; set; }
        public string IrpfEscriturarRemessaFatAntecipado { get; set; }
        public string IRPFEscriturarBonificacoesRecebidas { get; set; }
        public string ConsiderarCompensacoesDeAdiantamentosAFornecedoresNoIRPF { get; set; }
        public string ConsiderarCompensacoesDeAdiantamentosDeClientesNoIRPF { get; set; }
        /// <summary>
        /// Nothing depends on member order, so a setting added here is just another independent
        /// property with a null default.
        /// </summary>
        public string ConsiderarCompensacoesDeAdiantamentosDeClientesNoLCDPR { get; set; }

    }
}
