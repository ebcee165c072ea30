/*
 * Exposes named system parameters as typed properties over a list of ParametroDeSistemaDTO given
 * to the constructor. Each getter and setter looks up its entry by exact, case-sensitive name.
 * When the entry is absent, getters fall back to an empty string or false, and setters do nothing,
 * since no entry is ever added. Setters change the Valor of the found entry in place, so edits
 * show in the caller's list.
 */
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesAdministracaoViewModel
    {
        private readonly List<ParametroDeSistemaDTO> parametros;

        public string UrlBase { get => GetParametroString("URL_BASE"); 
            set => SetParametroString("URL_BASE", value); }
        
        public string IdPastaAnexos { get=>GetParametroString("ID_PASTA_ANEXOS");
            set=> SetParametroString("ID_PASTA_ANEXOS", value); }
        public bool ControlarAcessoPorEmpresa { get => GetParametroBoolLiteral("CONTROLAR_ACESSO_POR_EMPRESA");
            set => SetParametroBoolLiteral("CONTROLAR_ACESSO_POR_EMPRESA", value); }
        public bool ItensDeMenuVisiveisSemPermissao { get => GetParametroBoolLiteral("ITENS_DE_MENU_VISIVEIS_SEM_PERMISSAO");
            set => SetParametroBoolLiteral("ITENS_DE_MENU_VISIVEIS_SEM_PERMISSAO", value); }

     
        private bool GetParametroBoolLiteral(string nomeParametro)
        {
            // Find returns the first match, so a duplicate name after it is ignored.
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro == null || string.IsNullOrEmpty(parametro.Valor))
            {
                return false;
            }
            else
            {
                // A failed parse leaves res false, so a value such as "Sim" reads as false here,
                // while "true" or "TRUE" read as true.
                bool.TryParse(parametro.Valor, out bool res);
                return res;
            }
        }

        private void SetParametroBoolLiteral(string nomeParametro, bool valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                // bool.ToString writes "True" or "False", which the literal getter parses back.
                parametro.Valor = valor.ToString();
            }
        }
        private bool GetParametroBool(string nomeParametro)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            return (parametro != null && parametro.ValorAsBool);
        }

        /// <summary>
        /// The "Sim"/"Não" text written here would read as false through GetParametroBoolLiteral.
        /// </summary>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "Sim" : "Não";
            }
        }
        private string GetParametroString(string nomeParametro)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro == null)
            {
                return string.Empty;
            }
            else
            {
                return parametro.Valor;
            }
        }

        private void SetParametroString(string nomeParametro, string valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor;
            }
        }

        /// <summary>
        /// The list reference is kept as is, not copied.
        /// </summary>
        public OpcoesAdministracaoViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
            
        }
    }
}
