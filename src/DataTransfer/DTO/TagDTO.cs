namespace DataTransfer.DTO
{
    public class TagDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public long TimeStamp { get; set; }
    }
}
