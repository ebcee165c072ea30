/*
 * Maps the single VALIDA_HORA_DESCARGA parameter from a caller-owned list to a boolean property. A
 * missing entry reads as false, and writes go to that entry as "Sim" or "Não".
 */
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesGraosViewModel
    {
        private readonly List<ParametroDeSistemaDTO> parametros;

        public bool ValidaHoraDescarga
        {
            get
            {
                return GetParametroBool("VALIDA_HORA_DESCARGA");
            }
            set
            {
                SetParametroSimNao("VALIDA_HORA_DESCARGA", value);
            }
        }
        
        private bool GetParametroBool(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// Changes the matched entry in the shared list; if no entry has the name, the write is
        /// silently dropped.
        /// </summary>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "Sim" : "Não";
            }
        }

        public OpcoesGraosViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }
    }
}
