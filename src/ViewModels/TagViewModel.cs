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
    /// Edição de uma tag: grava a tag no serviço e fecha o diálogo com OK.
    /// </summary>
    public class TagViewModel
    {
        private readonly IView view;
        private readonly TagDTO tag;
        private readonly IViewServices viewServices = new ViewServices();

        public string Nome
        {
            get => tag.Nome;
            set => tag.Nome = value;
        }

        public bool IsModoConsulta { get; }

        public TagViewModel(IView view, TagDTO tag, bool isModoConsulta)
        {
            this.view = view;
            this.tag = tag;
            IsModoConsulta = isModoConsulta;
        }

        /// <summary>
        /// Uma tag sem nome não é enviada; uma gravação recusada mantém o diálogo aberto.
        /// </summary>
        public void Salva()
        {
            if (string.IsNullOrWhiteSpace(Nome))
            {
                viewServices.ShowError(new ArgumentException("Informe o nome da tag."));
                return;
            }

            try
            {
                viewServices.ShowWaitCursor();
                var identificador = RestClient.Post<IdentificadorDTO>("AdministracaoAPI/Tags/SalvaTag", tag);
                tag.Id = identificador.Id;
                tag.TimeStamp = identificador.TimeStamp;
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
