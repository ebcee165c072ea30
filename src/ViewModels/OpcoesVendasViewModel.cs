using Constants;
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    /// <summary>
    /// Presents sales settings from a caller-owned list of parameter entries as typed properties.
    /// Boolean options are read through ValorAsBool and written as "Sim" or "Não". The two integer
    /// options are parsed from and written as decimal text, and each is paired with an options list
    /// taken unchanged from Constants. Every access finds its entry again by exact Nome, so the
    /// list passed to the constructor is the only state, and a missing entry reads as false or 0
    /// and ignores writes.
    /// </summary>
    public class OpcoesVendasViewModel
    {
        private readonly List<ParametroDeSistemaDTO> parametros;

        /// <summary>
        /// Reads false when the APROVACAO_VENDAS_A_INADIMPLENTES entry is missing, and writing true
        /// then has no effect.
        /// </summary>
        public bool AprovacaoVendasAInadimplentes
        {
            get
            {
                return GetParametroBool("APROVACAO_VENDAS_A_INADIMPLENTES");
            }
            set
            {
                SetParametroSimNao("APROVACAO_VENDAS_A_INADIMPLENTES", value);
            }
        }

        public bool VerificarConfirmacaoDeEntregaEmFretesDeVendas
        {
            get
            {
                return GetParametroBool("VERIFICAR_CONFIRMACAO_DE_ENTREGA_EM_FRETES_DE_VENDAS");
            }
            set
            {
                SetParametroSimNao("VERIFICAR_CONFIRMACAO_DE_ENTREGA_EM_FRETES_DE_VENDAS", value);
            }
        }

        public bool AutorizarContabilistaNfe
        {
            get
            {
                return GetParametroBool("AUTORIZAR_CONTABILISTA_NFE");
            }
            set
            {
                SetParametroSimNao("AUTORIZAR_CONTABILISTA_NFE", value);
            }
        }

        public bool ClassificarNfsSaidaUsandoCfop
        {
            get
            {
                return GetParametroBool("CLASSIFICAR_NFS_SAIDA_USANDO_CFOP");
            }
            set
            {
                SetParametroSimNao("CLASSIFICAR_NFS_SAIDA_USANDO_CFOP", value);
            }
        }

        public bool DeduzirDescontosClassificacaoNFSaida
        {
            get
            {
                return GetParametroBool("DEDUZIR_DESCONTOS_CLASSIFICACAO_NF_SAIDA");
            }
            set
            {
                SetParametroSimNao("DEDUZIR_DESCONTOS_CLASSIFICACAO_NF_SAIDA", value);
            }
        }

        public bool EnvioAutomaticoNFe
        {
            get
            {
                return GetParametroBool("ENVIO_AUTOMATICO_NFE");
            }
            set
            {
                SetParametroSimNao("ENVIO_AUTOMATICO_NFE", value);
            }
        }

        public bool HabilitaDadosFiscaisNaNFSaida
        {
            get
            {
                return GetParametroBool("HABILITA_DADOS_FISCAIS_NA_NF_SAIDA");
            }
            set
            {
                SetParametroSimNao("HABILITA_DADOS_FISCAIS_NA_NF_SAIDA", value);
            }
        }

        public bool UsoObrigatorioRegrasContabilizacaoEmNfsSaida
        {
            get
            {
                return GetParametroBool("USO_OBRIGATORIO_REGRAS_CONTABILIZACAO_EM_NFS_SAIDA");
            }
            set
            {
                SetParametroSimNao("USO_OBRIGATORIO_REGRAS_CONTABILIZACAO_EM_NFS_SAIDA", value);
            }
        }

        public bool LavouraVisivelNoPedidoDeVenda
        {
            get
            {
                return GetParametroBool("LAVOURA_VISIVEL_NO_PEDIDO_DE_VENDA");
            }
            set
            {
                SetParametroSimNao("LAVOURA_VISIVEL_NO_PEDIDO_DE_VENDA", value);
            }
        }

        /// <summary>
        /// Returns the Constants list directly. The setter of MetodoCalculoFaturasContratos does
        /// not check its value against the keys here, so any integer is stored.
        /// </summary>
        public List<KeyValuePair<int, string>> OpcoesMetodoCalculoFaturas
        {
            get
            {
                return Constants.Constants.MetodosDeCalculoDeFaturasDeContratos.Opcoes;
            }
        }

        /// <summary>
        /// A stored "1" reads as 1. Missing or unparsable text reads as 0, which is
        /// indistinguishable from a stored "0".
        /// </summary>
        public int MetodoCalculoFaturasContratos
        {
            get
            {
                return GetParametroInt("METODO_DE_CALCULO_DE_FATURAS_DE_CONTRATOS");
            }
            set
            {
                SetParametroInt("METODO_DE_CALCULO_DE_FATURAS_DE_CONTRATOS", value);
            }
        }

        public List<KeyValuePair<int, string>> OpcoesModoContabilizacaoVendas
        {
            get
            {
                return Constants.Constants.ModosDeContabilizacaoDasVendas.Tipos;
            }
        }

        /// <summary>
        /// The key is MODO_CONTABILIZACAO_VENDAS_COM_FATURAMENTO_CONSOLIDADO, which is longer than
        /// the property name. The lookup uses only this literal, so it must match the stored Nome
        /// exactly.
        /// </summary>
        public int ModoContabilizacaoVendas
        {
            get
            {
                return GetParametroInt("MODO_CONTABILIZACAO_VENDAS_COM_FATURAMENTO_CONSOLIDADO");
            }
            set
            {
                SetParametroInt("MODO_CONTABILIZACAO_VENDAS_COM_FATURAMENTO_CONSOLIDADO", value);
            }
        }

        /// <summary>
        /// Uses List.Find, a linear scan from the start, on every call, and the first entry with a
        /// matching name wins.
        /// </summary>
        private bool GetParametroBool(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// Writes "Sim" for true and "Não" for false into the shared entry; when the name is not
        /// found, nothing happens and no error is raised.
        /// </summary>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "Sim" : "Não";
            }
        }

        private void SetParametroInteiro(string nomeParametro, bool valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor ? "1" : "0";
            }
        }

        /// <summary>
        /// Uses int.TryParse with current-culture integer rules, so " 4 " gives 4. Text such as
        /// "2.0", a null Valor, or a number outside the Int32 range yields 0.
        /// </summary>
        private int GetParametroInt(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            int valor;
            return parametro != null && int.TryParse(parametro.Valor, out valor) ? valor : 0;
        }

        /// <summary>
        /// Writes valor.ToString(), so 3 becomes "3" and reads back as 3 through GetParametroInt. A
        /// missing entry makes the call a no-op.
        /// </summary>
        private void SetParametroInt(string nomeParametro, int valor)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor.ToString();
            }
        }

        /// <summary>
        /// Keeps the given list by reference without copying or checking it. A null list throws
        /// NullReferenceException at the first property access.
        /// </summary>
        public OpcoesVendasViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }
    }
}
