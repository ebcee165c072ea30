/*
 * Base for editing a record that has only a name. Subclasses supply the save route and the
 * empty-name message, and Nome reads and writes the record directly. Salva posts the whole record,
 * copies the returned Id and TimeStamp into that same object and sets the view's DialogResult to
 * OK. Because the record is the caller's own object, the caller sees the service's values after a
 * successful save.
 */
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
    /// Edição de um registro que só tem nome: grava o registro no serviço e fecha o diálogo com OK.
    /// </summary>
    public abstract class CadastroPorNomeViewModel<TRegistro> where TRegistro : IRegistroDTO
    {
        private readonly IView view;
        private readonly TRegistro registro;
        private readonly string rotaDeGravacao;
        private readonly string mensagemDeNomeVazio;
        private readonly IViewServices viewServices = new ViewServices();

        public string Nome
        {
            get => registro.Nome;
            set => registro.Nome = value;
        }

        /// <summary>
        /// Salva does not read this flag; read-only use depends on the view hiding its save button,
        /// as TagView does.
        /// </summary>
        public bool IsModoConsulta { get; }

        protected CadastroPorNomeViewModel(IView view, TRegistro registro, bool isModoConsulta, string rotaDeGravacao, string mensagemDeNomeVazio)
        {
            this.view = view;
            this.registro = registro;
            this.rotaDeGravacao = rotaDeGravacao;
            this.mensagemDeNomeVazio = mensagemDeNomeVazio;
            IsModoConsulta = isModoConsulta;
        }

        /// <summary>
        /// Um registro sem nome não é enviado; uma gravação recusada mantém o diálogo aberto.
        /// </summary>
        public void Salva()
        {
            // Whitespace counts as empty, so a name made only of spaces is refused before any
            // request is made.
            if (string.IsNullOrWhiteSpace(Nome))
            {
                viewServices.ShowError(new ArgumentException(mensagemDeNomeVazio));
                return;
            }

            try
            {
                viewServices.ShowWaitCursor();
                var identificador = RestClient.Post<IdentificadorDTO>(rotaDeGravacao, registro);
                // Writing the new TimeStamp back matters if the same object is saved again, since
                // the stub service refuses with 409 a record whose TimeStamp is no longer the
                // current one.
                registro.Id = identificador.Id;
                registro.TimeStamp = identificador.TimeStamp;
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
