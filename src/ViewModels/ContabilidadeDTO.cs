/*
 * Holds accounting settings as plain settable properties with no logic of their own. One value is
 * an integer, one is a date, and the rest are strings, so flags with yes/no names accept any text.
 */
namespace WelnoVia.ViewModels
{
    public class ContabilidadeDTO
    {
        /// <summary>
        /// Typed as int rather than bool, so any integer can be stored and no range is enforced
        /// here.
        /// </summary>
        public int IsGeracaoCodigoReduzido { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so it reads as DateTime.MinValue until set.
        /// </summary>
        public System.DateTime DataImplantacaoSaldo { get; set; }
        public string IsUtilizarMapeamentoExportacao { get; set; }
        public string ClassificarTitulosPorUnidadeDeNegocio { get; set; }
        public string ContabilizarImpostosNfSaida { get; set; }
        public string ContabilizarProvisoesJurosAPagar { get; set; }
        public string IbsCbsHabilitadoCte { get; set; }
        public string IbsCbsHabilitadoNfe { get; set; }
        public string IbsCbsHabilitadoNFSe { get; set; }
        public string DevolucaoIbsCbsHabilitada { get; set; }
        public string IncluirAdiantamentosNoResultadoRegimeDeCaixa { get; set; }
        public string IncluirObservacoesDeContasAPagarNoHistoricoContabil { get; set; }
        public string RateioEmRegimeDeCaixa { get; set; }
        public string MapearContasContabeisParaExportacao { get; set; }
        public string HabilitarCpfProdutorRural { get; set; }
    }
}
