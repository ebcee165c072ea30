namespace DataTransfer.DTO
{
    /// <summary>
    /// Registro de cadastro identificado pelo Id, com nome e marca de versão (TimeStamp).
    /// </summary>
    public interface IRegistroDTO
    {
        int Id { get; set; }
        string Nome { get; set; }
        long TimeStamp { get; set; }
    }
}
