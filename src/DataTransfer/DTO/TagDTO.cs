namespace DataTransfer.DTO
{
    public class TagDTO : IRegistroDTO
    {
        /// <summary>
        /// This is the record that ITagsView.EditaTag receives.
        /// </summary>
        public int Id { get; set; }
        public string Nome { get; set; }
        public long TimeStamp { get; set; }
    }
}
