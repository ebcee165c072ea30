namespace DataTransfer.DTO
{
    /// <summary>
    /// O que o serviço devolve ao gravar um registro: o seu Id e a nova marca de versão.
    /// </summary>
    public class IdentificadorDTO
    {
        public int Id { get; set; }
        public long TimeStamp { get; set; }
    }
}
