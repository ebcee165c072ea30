namespace DataTransfer.DTO
{
    /// <summary>
    /// Perfil de usuário.
    /// </summary>
    public class PerfilDTO : IRegistroDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public long TimeStamp { get; set; }
    }
}
