using System;
using DataTransfer.DTO;
using GRBase;
using GRBase.generico;
using GRBase.Interfaces;
using System.Windows.Forms;
using WebserviceClients.Rest;

namespace WelnoVia.ViewModels
{
    /// <summary>
    /// Edição de um perfil de usuário: grava o perfil no serviço e fecha o diálogo com OK.
    /// </summary>
    public class PerfilViewModel
    {
        private readonly IView view;
        private readonly PerfilDTO perfil;
        private readonly IViewServices viewServices = new ViewServices();

        public string Nome
        {
            get => perfil.Nome;
            set => perfil.Nome = value;
        }

        public bool IsModoConsulta { get; }

        public PerfilViewModel(IView view, PerfilDTO perfil, bool isModoConsulta)
        {
            this.view = view;
            this.perfil = perfil;
            IsModoConsulta = isModoConsulta;
        }

        /// <summary>
        /// Um perfil sem nome não é enviado; uma gravação recusada mantém o diálogo aberto.
        /// </summary>
        public void Salva()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                viewServices.ShowError(new ArgumentException("Informe o nome do perfil."));
                return;
            }

            try
            {
                viewServices.ShowWaitCursor();
                var identificador = RestClient.Post<IdentificadorDTO>("AdministracaoAPI/Perfis/SalvaPerfil", perfil);
                perfil.Id = identificador.Id;
                perfil.TimeStamp = identificador.TimeStamp;
                view.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                viewServices.ShowError(ex);
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }
    }
}
