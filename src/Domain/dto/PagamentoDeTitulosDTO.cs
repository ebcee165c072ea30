using System;
using System.Collections.Generic;

namespace Domain.dto
{
    /// <summary>
    /// Lote de pagamentos de títulos a pagar numa mesma data.
    /// </summary>
    public class PagamentoDeTitulosDTO
    {
        public DateTime DataDePagamento { get; set; }
        /// <summary>
        /// The list starts empty and is not null unless a caller assigns null.
        /// </summary>
        public List<Pagamento> Pagamentos { get; set; } = new List<Pagamento>();

        public class Pagamento
        {
            public int IdContaAPagar { get; set; }
            public string NomeDoFornecedor { get; set; }
            public string NumeroDocumento { get; set; }
            public DateTime DataVencimento { get; set; }
            /// <summary>
            /// Only the principal amount is nullable; the adjustments below default to 0.
            /// </summary>
            public decimal? ValorPrincipal { get; set; }
            public decimal ValorDosDescontos { get; set; }
            public decimal ValorDosJuros { get; set; }
            public decimal ValorDaMulta { get; set; }
            public decimal ValorDeOutrosAcrescimos { get; set; }
            public decimal ValorDaVariacaoCambial { get; set; }
            /// <summary>
            /// The amount to pay is stored as given, and no total is computed in this class.
            /// </summary>
            public decimal ValorParaPagamento { get; set; }
        }
    }
}
