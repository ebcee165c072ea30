namespace DataTransfer.DTO
{
    public class LancamentoContabilDTO
    {
        /// <summary>
        /// Uma linha do lançamento: débito ou crédito numa conta contábil.
        /// </summary>
        public class Partida
        {
            public int Id { get; set; }
            public string NomeDaContaContabil { get; set; }
            public string NomeDaUnidadeOuCentro { get; set; }
            public decimal? ValorDebito { get; set; }
            public decimal? ValorCredito { get; set; }
        }
    }
}
