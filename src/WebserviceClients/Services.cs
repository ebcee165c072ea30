/*
 * Static entry points for service queries; the one shown reads the system parameters for a session
 * through RestClient.
 */
using System;
using System.Collections.Generic;
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients
{
    /// <summary>
    /// Consultas aos serviços do ERP, agrupadas por módulo.
    /// </summary>
    public static class Services
    {
        public static class Administracao
        {
            public static List<ParametroDeSistemaDTO> ListaParametrosDeSistema(string sessionId)
            {
                // EscapeDataString encodes the session id for the query string, and a null id is
                // sent as an empty value.
                return RestClient.Get<List<ParametroDeSistemaDTO>>(
                    "AdministracaoAPI/ParametrosDeSistema/ListaParametros?sessionId=" + Uri.EscapeDataString(sessionId ?? ""));
            }
        }
    }
}
