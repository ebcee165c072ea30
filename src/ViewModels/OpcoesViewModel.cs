/*
 * Loads the system parameters into an editable list and keeps a clone of each, keyed by Id, as a
 * snapshot. Salva compares each parameter's Valor with its snapshot, posts only the changed ones,
 * then retakes the snapshot and refreshes the parameter cache. Both methods report exceptions
 * through viewServices instead of rethrowing.
 */
using DataTransfer.DTO;
using Facilities.classes;
using Facilities.Caches;
using GRBase;
using System;
using System.Collections.Generic;
using System.Linq;
using WebserviceClients;
using WebserviceClients.Rest;

namespace WelnoVia.ViewModels
{
    public class OpcoesViewModel
    {
        private readonly ViewServices viewServices = new ViewServices();
        /// <summary>
        /// Salva compares against this to find edited values; it is retaken after every successful
        /// post.
        /// </summary>
        private Dictionary<int, ParametroDeSistemaDTO> cloneDosParametros;

        public List<ParametroDeSistemaDTO> Parametros { get; private set; }

        public OpcoesViewModel()
        {
            CarregaParametros();
        }

        public void CarregaParametros()
        {
            try
            {
                viewServices.ShowWaitCursor();

                Parametros = Services.Administracao.ListaParametrosDeSistema(Login.SessionId).ToList();
                // A duplicate Id makes ToDictionary throw, which the catch reports after
                // Parametros was already replaced.
                cloneDosParametros = Parametros.Select(p => p.Clona()).ToDictionary(p => p.Id);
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

        public void Salva()
        {
            try
            {
                var parametrosAtualizados = new List<ParametroDeSistemaDTO>();
                foreach (var parametro in Parametros)
                {
                    // A parameter without a snapshot entry is never sent.
                    if (cloneDosParametros.ContainsKey(parametro.Id))
                    {
                        var original = cloneDosParametros[parametro.Id];
                        if (parametro.Valor != original.Valor)
                            parametrosAtualizados.Add(parametro);
                    }
                }
                // Returning here still runs the finally, so ShowDefaultCursor is called without a
                // matching wait cursor.
                if (!parametrosAtualizados.Any())
                    return;

                viewServices.ShowWaitCursor();
                // If the post throws, the snapshot is kept, so the same changes are sent again
                // next time.
                RestClient.Post("AdministracaoAPI/ParametrosDeSistema/SalvaParametros", parametrosAtualizados);
                // The saved values become the new snapshot, so a value changed back afterwards is
                // sent too.
                cloneDosParametros = Parametros.Select(p => p.Clona()).ToDictionary(p => p.Id);
                Cache.Atualiza(new List<CacheBase> { Cache.ParametroDeSistemaCache });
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
