/*
 * Maps two feed-related parameters from a caller-owned list of entries to boolean properties. Each
 * access finds the entry by exact Nome, reads ValorAsBool or false when it is missing, and writes
 * "Sim" or "Não" into Valor.
 */
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesRacoesViewModel
    {
        private readonly List<ParametroDeSistemaDTO> parametros;

        public bool HabilitarAfinidadeRacaoGranja
        {
            get
            {
                return GetParametroBool("HABILITAR_AFINIDADE_RACAO_GRANJA");
            }
            set
            {
                SetParametroSimNao("HABILITAR_AFINIDADE_RACAO_GRANJA", value);
            }
        }

        public bool RacoesHabilitarToleranciaFormulas
        {
            get
            {
                return GetParametroBool("RACOES_HABILITAR_TOLERANCIA_FORMULAS");
            }
            set
            {
                SetParametroSimNao("RACOES_HABILITAR_TOLERANCIA_FORMULAS", value);
            }
        }

        /// <summary>
        /// Searches the whole list on each call; the &amp;&amp; short-circuit keeps a null entry
        /// from being read and turns it into false.
        /// </summary>
        private bool GetParametroBool(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "Sim" : "Não";
            }
        }

        public OpcoesRacoesViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }
    }
}
