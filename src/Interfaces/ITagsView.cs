using DataTransfer.DTO;

namespace WelnoVia.Interfaces
{
    /// <summary>
    /// O que o TagsViewModel pede à tela de tags.
    /// </summary>
    public interface ITagsView
    {
        /// <summary>
        /// Abre o diálogo da tag; true quando a tag foi gravada.
        /// </summary>
        bool EditaTag(TagDTO tag, bool isModoConsulta);
    }
}
