/*
 * Name-only editing of a user profile, which saves through the profiles route and refuses an empty
 * name with a profile-specific message.
 */
using DataTransfer.DTO;
using GRBase.generico;

namespace WelnoVia.ViewModels
{
    /// <summary>
    /// Edição de um perfil de usuário.
    /// </summary>
    public class PerfilViewModel : CadastroPorNomeViewModel<PerfilDTO>
    {
        public PerfilViewModel(IView view, PerfilDTO perfil, bool isModoConsulta)
            : base(view, perfil, isModoConsulta, "AdministracaoAPI/Perfis/SalvaPerfil", "Informe o nome do perfil.")
        {
        }
    }
}
