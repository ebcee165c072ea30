using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Medição de um serviço contratado por ordem de compra.
    /// </summary>
    public class MedicaoDeServicoDTO
    {
        public int Id { get; set; }
        public int IdOrdemDeCompra { get; set; }
        public string NumeroDoPedido { get; set; }
        public string NomeDoFornecedor { get; set; }
        public string DiscriminacaoDoServico { get; set; }
        public string AbreviaturaDaUnidadeDeMedida { get; set; }
        public decimal QuantidadeContratada { get; set; }
        /// <summary>
        /// This is the quantity from the other measurements, kept apart from QuantidadeMedida.
        /// </summary>
        public decimal QuantidadeDemaisMedicoes { get; set; }
        public DateTime DataDeRealizacao { get; set; }
        public decimal QuantidadeMedida { get; set; }
        public decimal PrecoUnitario { get; set; }
        /// <summary>
        /// The total is carried as given; nothing here recomputes it from the quantity and the
        /// price.
        /// </summary>
        public decimal ValorTotal { get; set; }
    }
}
