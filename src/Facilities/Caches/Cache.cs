using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients;

namespace Facilities.Caches
{
    /// <summary>
    /// Dados do servidor guardados no cliente para as telas que os consultam.
    /// </summary>
    public abstract class CacheBase
    {
        public abstract void Carrega();
    }

    public class ParametroDeSistemaCache : CacheBase
    {
        public List<ParametroDeSistemaDTO> Parametros { get; private set; } = new List<ParametroDeSistemaDTO>();

        public override void Carrega()
        {
            Parametros = Services.Administracao.ListaParametrosDeSistema(Login.SessionId).ToList();
        }
    }

    public static class Cache
    {
        public static ParametroDeSistemaCache ParametroDeSistemaCache { get; } = new ParametroDeSistemaCache();

        /// <summary>
        /// Recarrega do servidor cada um dos caches informados.
        /// </summary>
        public static void Atualiza(List<CacheBase> caches)
        {
            caches.ForEach(cache => cache.Carrega());
        }
    }
}
