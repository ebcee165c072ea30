namespace DataTransfer.DTO
{
    public class ConfiguracoesDTO
    {
        /// <summary>
        /// This is the only setting this DTO carries, and it stays null when the service sends
        /// none.
        /// </summary>
        public string MensagemDaOrdemDeCompra { get; set; }
    }
}
