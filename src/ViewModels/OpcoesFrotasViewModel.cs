/*
 * Presents four fleet settings from a list of name/value parameter entries as boolean properties.
 * Each get finds the entry by exact Nome and returns its ValorAsBool, or false when the entry is
 * missing. Each set writes "Sim" or "Não" into that entry's Valor, or does nothing when the entry
 * is missing. Changes go straight into the caller's list, which is kept by reference.
 */
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesFrotasViewModel
    {
        private readonly List<ParametroDeSistemaDTO> parametros;

        public bool HorimetroObrigatorioAbastecimentos
        {
            get
            {
                return getParametroBool("HORIMETRO_OBRIGATORIO_ABASTECIMENTOS");
            }
            set
            {
                setParametroSimNao("HORIMETRO_OBRIGATORIO_ABASTECIMENTOS", value);
            }
        }
        
        public bool HorimetroObrigatorioManutencoes
        {
            get
            {
                return getParametroBool("HORIMETRO_OBRIGATORIO_MANUTENCOES");
            }
            set
            {
                setParametroSimNao("HORIMETRO_OBRIGATORIO_MANUTENCOES", value);
            }
        }
        
        public bool OperacaoObrigatoriaNoAbastecimento
        {
            get
            {
                return getParametroBool("OPERACAO_OBRIGATORIA_NO_ABASTECIMENTO");
            }
            set
            {
                setParametroSimNao("OPERACAO_OBRIGATORIA_NO_ABASTECIMENTO", value);
            }
        }
        
        public bool OperadorObrigatorioAbastecimentos
        {
            get
            {
                return getParametroBool("OPERADOR_OBRIGATORIO_ABASTECIMENTOS");
            }
            set
            {
                setParametroSimNao("OPERADOR_OBRIGATORIO_ABASTECIMENTOS", value);
            }
        }
        
        /// <summary>
        /// Scans the list with Find on every call; the &amp;&amp; keeps a missing entry from being
        /// read and makes it return false.
        /// </summary>
        private bool getParametroBool(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// When no entry has this name, the call is ignored and raises no error.
        /// </summary>
        private void setParametroSimNao(string nomeParametro, bool valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "Sim" : "Não";
            }
        }

        /// <summary>
        /// The list is neither copied nor checked; a null list fails at the first property access.
        /// </summary>
        public OpcoesFrotasViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }
    }
}
