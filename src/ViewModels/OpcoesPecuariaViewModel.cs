/*
 * Maps the REAPROVEITAR_CODIGOS_PECUARIA parameter from a caller-owned list of entries to one
 * boolean property. It reads ValorAsBool, or false when the entry is missing, and writes "Sim" or
 * "Não".
 */
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesPecuariaViewModel
    {
        private readonly List<ParametroDeSistemaDTO> parametros;

        public bool ReaproveitarCodigosPecuaria
        {
            get
            {
                return GetParametroBool("REAPROVEITAR_CODIGOS_PECUARIA");
            }
            set
            {
                SetParametroSimNao("REAPROVEITAR_CODIGOS_PECUARIA", value);
            }
        }

        private bool GetParametroBool(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// A missing entry makes this a no-op with no error, so the property then keeps reading
        /// false.
        /// </summary>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "Sim" : "Não";
            }
        }

        public OpcoesPecuariaViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }
    }
}
