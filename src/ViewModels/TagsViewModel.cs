/*
 * Keeps the tag list shown by the tags screen in a BindingList of read-only rows, loads it from
 * the service and reorders it by a named property. Inclusion, change and viewing go through the
 * view's EditaTag dialog, always on a TagDTO separate from any existing row. A row is added or
 * replaced only when the dialog returns true. Exclusion asks for confirmation and removes the row
 * only after the service accepts the request. The permission flags are evaluated against Login on
 * every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using GRBase;
using GRBase.Interfaces;
using WebserviceClients.Rest;
using WelnoVia.Interfaces;

namespace WelnoVia.ViewModels
{
    /// <summary>
    /// Lista de tags: inclusão, alteração, consulta e exclusão pelo diálogo da tag que a tela abre.
    /// Um índice -1 (nenhuma linha selecionada) não faz nada.
    /// </summary>
    public class TagsViewModel
    {
        /// <summary>
        /// These are the permission codes handed to Login.PodeAcessar; the three flags below
        /// recompute on each read, so they follow any change to the session's permissions.
        /// </summary>
        private const int PermissaoDeInclusao = 1651;
        private const int PermissaoDeAlteracao = 1652;
        private const int PermissaoDeExclusao = 1653;

        private readonly ITagsView view;
        private readonly IViewServices viewServices = new ViewServices();

        public BindingList<Detalhe> Detalhes { get; } = new BindingList<Detalhe>();

        public bool InclusaoHabilitada => Login.PodeAcessar(PermissaoDeInclusao);
        public bool AlteracaoHabilitada => Login.PodeAcessar(PermissaoDeAlteracao);
        public bool ExclusaoHabilitada => Login.PodeAcessar(PermissaoDeExclusao);

        public TagsViewModel(ITagsView view)
        {
            this.view = view;
        }

        public void AtualizaView()
        {
            try
            {
                viewServices.ShowWaitCursor();
                // RestClient.Get runs before SubstituiDetalhes clears anything, so a failed load
                // leaves the current rows in place.
                SubstituiDetalhes(RestClient.Get<List<TagDTO>>("AdministracaoAPI/Tags/ListaTags").Select(t => new Detalhe(t)));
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

        /// <summary>
        /// Ordena as linhas pela propriedade de <see cref="Detalhe"/> de nome <paramref name="propriedade"/>.
        /// </summary>
        public void OrdenaTags(string propriedade)
        {
            var coluna = typeof(Detalhe).GetProperty(propriedade);
            // ToList copies the sorted rows before SubstituiDetalhes clears Detalhes; a lazy
            // OrderBy over the list being cleared would yield nothing.
            SubstituiDetalhes(Detalhes.OrderBy(d => coluna.GetValue(d)).ToList());
        }

        public void IncluiTag()
        {
            var tag = new TagDTO();
            if (view.EditaTag(tag, false))
            {
                // The row wraps the same TagDTO the dialog edited, so it shows whatever Id the
                // dialog stored there.
                Detalhes.Add(new Detalhe(tag));
            }
        }

        public void AlteraTag(int indice)
        {
            // Negative indexes are screened out; a non-negative index must be inside the list, or
            // the BindingList indexer throws.
            if (indice < 0)
            {
                return;
            }

            // The dialog edits a copy, so a cancelled edit leaves the row as it was.
            var tag = Detalhes[indice].Copia();
            if (view.EditaTag(tag, false))
            {
                // Assigning a new Detalhe raises an item-changed event, so a bound grid repaints
                // that row.
                Detalhes[indice] = new Detalhe(tag);
            }
        }

        public void ConsultaTag(int indice)
        {
            if (indice >= 0)
            {
                view.EditaTag(Detalhes[indice].Copia(), true);
            }
        }

        public void ExcluiTag(int indice)
        {
            if (indice < 0)
            {
                return;
            }

            try
            {
                // Returning here still runs the finally block, which restores the default cursor
                // even though the wait cursor was never shown.
                if (!viewServices.Confirm("Confirma a exclusão da tag?"))
                {
                    return;
                }

                viewServices.ShowWaitCursor();
                // RemoveAt runs only if the post returned without throwing, so a refused exclusion
                // keeps the row.
                RestClient.Post("AdministracaoAPI/Tags/ExcluiTag", Detalhes[indice].Copia());
                Detalhes.RemoveAt(indice);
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

        private void SubstituiDetalhes(IEnumerable<Detalhe> detalhes)
        {
            // Turning events off while refilling avoids one notification per row; ResetBindings
            // then sends a single reset, so bound controls redraw once.
            Detalhes.RaiseListChangedEvents = false;
            Detalhes.Clear();
            foreach (var detalhe in detalhes)
            {
                Detalhes.Add(detalhe);
            }
            Detalhes.RaiseListChangedEvents = true;
            Detalhes.ResetBindings();
        }

        /// <summary>
        /// Uma linha da lista de tags.
        /// </summary>
        public class Detalhe
        {
            private readonly TagDTO tag;

            public int Id => tag.Id;
            public string Nome => tag.Nome;

            public Detalhe(TagDTO tag)
            {
                this.tag = tag;
            }

            /// <summary>
            /// Returns a new DTO with Id, Nome and TimeStamp, so dialogs and requests never change
            /// the TagDTO held by the row.
            /// </summary>
            public TagDTO Copia()
            {
                return new TagDTO { Id = tag.Id, Nome = tag.Nome, TimeStamp = tag.TimeStamp };
            }
        }
    }
}
