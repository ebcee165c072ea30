/*
 * Fetches the system parameters from the administration service once, when the view model is
 * built, using the current session id.
 */
using Facilities.classes;
using System.Collections.Generic;
using System.Linq;
using DataTransfer.DTO;
using WebserviceClients;

namespace WelnoVia.ViewModels
{
    public class ParametrosViewModel
    {
        public List<ParametroDeSistemaDTO> Parametros { get; private set; }

        public ParametrosViewModel()
        {
            this.Parametros = Services.Administracao.ListaParametrosDeSistema(Login.SessionId).ToList();
        }
    }
}
