/*
 * Name-only editing of a tag, which saves through the tags route and refuses an empty name with a
 * tag-specific message.
 */
using DataTransfer.DTO;
using GRBase.generico;

namespace WelnoVia.ViewModels
{
    /// <summary>
    /// Edição de uma tag.
    /// </summary>
    public class TagViewModel : CadastroPorNomeViewModel<TagDTO>
    {
        public TagViewModel(IView view, TagDTO tag, bool isModoConsulta)
            : base(view, tag, isModoConsulta, "AdministracaoAPI/Tags/SalvaTag", "Informe o nome da tag.")
        {
        }
    }
}
