/*
 * Presents nine income-tax settings from a list of parameter entries as boolean properties for
 * binding. Every get and set finds its entry by exact Nome through List.Find. Reads return
 * ValorAsBool, or false if the entry is missing. Writes store "Sim" or "Não" in the entry's Valor,
 * or do nothing if it is missing. The constructor stores the caller's list by reference, so edits
 * are visible to whoever holds that list.
 */
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesIRPFViewModel
    {
        private readonly List<ParametroDeSistemaDTO> parametros;

        /// <summary>
        /// The key is matched case-sensitively, so "IRPF_ATIVADO" and an entry spelled
        /// "Irpf_Ativado" are different and the latter reads as false.
        /// </summary>
        public bool IRPFAtivado
        {
            get
            {
                return GetParametroBool("IRPF_ATIVADO");
            }
            set
            {
                SetParametroSimNao("IRPF_ATIVADO", value);
            }
        }

        public bool MapearContasIRPFParaExportacao
        {
            get
            {
                return GetParametroBool("MAPEAR_CONTAS_IRPF_PARA_EXPORTACAO");
            }
            set
            {
                SetParametroSimNao("MAPEAR_CONTAS_IRPF_PARA_EXPORTACAO", value);
            }
        }

        public bool IrpfEscriturarRemessaFatAntecipado
        {
            get
            {
                return GetParametroBool("IRPF_ESCRITURAR_REMESSA_FAT_ANTECIPADO");
            }
            set
            {
                SetParametroSimNao("IRPF_ESCRITURAR_REMESSA_FAT_ANTECIPADO", value);
            }
        }

        public bool IRPFEscriturarBonificacoesRecebidas
        {
            get
            {
                return GetParametroBool("IRPF_ESCRITURAR_BONIFICACOES_RECEBIDAS");
            }
            set
            {
                SetParametroSimNao("IRPF_ESCRITURAR_BONIFICACOES_RECEBIDAS", value);
            }
        }

        public bool ConsiderarCompensacoesDeAdiantamentosAFornecedoresNoIRPF
        {
            get
            {
                return GetParametroBool("CONSIDERAR_COMPENSACOES_DE_ADIANTAMENTOS_A_FORNECEDORES_NO_IRPF");
            }
            set
            {
                SetParametroSimNao("CONSIDERAR_COMPENSACOES_DE_ADIANTAMENTOS_A_FORNECEDORES_NO_IRPF", value);
            }
        }

        public bool ConsiderarCompensacoesDeAdiantamentosDeClientesNoIRPF
        {
            get
            {
                return GetParametroBool("CONSIDERAR_COMPENSACOES_DE_ADIANTAMENTOS_DE_CLIENTES_NO_IRPF");
            }
            set
            {
                SetParametroSimNao("CONSIDERAR_COMPENSACOES_DE_ADIANTAMENTOS_DE_CLIENTES_NO_IRPF", value);
            }
        }

        /// <summary>
        /// Uses an LCDPR key separate from the IRPF one in the previous property, so the two
        /// options are stored and changed independently.
        /// </summary>
        public bool ConsiderarCompensacoesDeAdiantamentosDeClientesNoLCDPR
        {
            get
            {
                return GetParametroBool("CONSIDERAR_COMPENSACOES_DE_ADIANTAMENTOS_DE_CLIENTES_NO_LCDPR");
            }
            set
            {
                SetParametroSimNao("CONSIDERAR_COMPENSACOES_DE_ADIANTAMENTOS_DE_CLIENTES_NO_LCDPR", value);
            }
        }

        public bool RateioEmRegimeDeCaixa
        {
            get
            {
                return GetParametroBool("RATEIO_EM_REGIME_DE_CAIXA");
            }
            set
            {
                SetParametroSimNao("RATEIO_EM_REGIME_DE_CAIXA", value);
            }
        }

        public bool IncluirAdiantamentosNoResultadoRegimeDeCaixa
        {
            get
            {
                return GetParametroBool("INCLUIR_ADIANTAMENTOS_NO_RESULTADO_REGIME_DE_CAIXA");
            }
            set
            {
                SetParametroSimNao("INCLUIR_ADIANTAMENTOS_NO_RESULTADO_REGIME_DE_CAIXA", value);
            }
        }

        /// <summary>
        /// Returns false both for a missing entry and for one whose ValorAsBool is false; callers
        /// cannot tell the two apart.
        /// </summary>
        private bool GetParametroBool(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// If two entries share the name, only the first in list order is changed.
        /// </summary>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "Sim" : "Não";
            }
        }

        /// <summary>
        /// The list is not copied, so entries added later are found, and a null list makes the
        /// first property access throw NullReferenceException.
        /// </summary>
        public OpcoesIRPFViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }
    }
}
