/*
 * Presents a fixed set of financial settings as typed properties for a view to bind to. The
 * settings come from a list of name/value parameter entries. Each boolean property finds its entry
 * by exact name on every get and set, reads it through ValorAsBool, and writes it back as the text
 * "Sim" or "Não". The three integer properties parse and write decimal text instead. The only
 * state is the list reference given to the constructor, so setter changes go to entries of the
 * caller's own list, and an entry missing from that list reads as false or 0 and ignores writes.
 */
using Constants;
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesFinanceiroViewModel
    {
        /// <summary>
        /// Set only in the constructor, because the field is readonly. Entries are matched on Nome
        /// with ordinal, case-sensitive string equality, and when two entries share a name the
        /// first one in list order wins for both reads and writes.
        /// </summary>
        private readonly List<ParametroDeSistemaDTO> parametros;

        /// <summary>
        /// Backed by the entry named APROVACAO_DUPLICATAS_A_RECEBER. Setting true stores "Sim" and
        /// setting false stores "Não", while the getter returns ValorAsBool of that entry, or false
        /// if there is none.
        /// </summary>
        public bool AprovacaoDuplicatasAReceber
        {
            get
            {
                return GetParametroBool("APROVACAO_DUPLICATAS_A_RECEBER");
            }
            set
            {
                SetParametroSimNao("APROVACAO_DUPLICATAS_A_RECEBER", value);
            }
        }

        /// <summary>
        /// The lookup is done again on every access rather than cached, so a change made elsewhere
        /// to this entry's Valor shows up on the next read.
        /// </summary>
        public bool AprovacaoPgtosComAcrescimo
        {
            get
            {
                return GetParametroBool("APROVACAO_PGTOS_COM_ACRESCIMO");
            }
            set
            {
                SetParametroSimNao("APROVACAO_PGTOS_COM_ACRESCIMO", value);
            }
        }

        public bool AprovacaoVencContasAPagar
        {
            get
            {
                return GetParametroBool("APROVACAO_VENC_CONTAS_A_PAGAR");
            }
            set
            {
                SetParametroSimNao("APROVACAO_VENC_CONTAS_A_PAGAR", value);
            }
        }

        public bool AprovacaoVencContasAReceber
        {
            get
            {
                return GetParametroBool("APROVACAO_VENC_CONTAS_A_RECEBER");
            }
            set
            {
                SetParametroSimNao("APROVACAO_VENC_CONTAS_A_RECEBER", value);
            }
        }

        public bool AprovacaoVencPrevisoesAPagar
        {
            get
            {
                return GetParametroBool("APROVACAO_VENC_PREVISOES_A_PAGAR");
            }
            set
            {
                SetParametroSimNao("APROVACAO_VENC_PREVISOES_A_PAGAR", value);
            }
        }

        public bool AprovacaoVencPrevisoesAReceber
        {
            get
            {
                return GetParametroBool("APROVACAO_VENC_PREVISOES_A_RECEBER");
            }
            set
            {
                SetParametroSimNao("APROVACAO_VENC_PREVISOES_A_RECEBER", value);
            }
        }

        /// <summary>
        /// A missing entry reads as false, so this getter cannot tell an option switched off from
        /// one absent from the list.
        /// </summary>
        public bool BloquearFornecedoresSemCnpjCpf
        {
            get
            {
                return GetParametroBool("BLOQUEAR_FORNECEDORES_SEM_CNPJ_CPF");
            }
            set
            {
                SetParametroSimNao("BLOQUEAR_FORNECEDORES_SEM_CNPJ_CPF", value);
            }
        }

        public bool IsPaisVisivel
        {
            get
            {
                return GetParametroBool("IS_PAIS_VISIVEL");
            }
            set
            {
                SetParametroSimNao("IS_PAIS_VISIVEL", value);
            }
        }

        public bool OperaEmMoedasEstrangeiras
        {
            get
            {
                return GetParametroBool("OPERA_EM_MOEDAS_ESTRANGEIRAS");
            }
            set
            {
                SetParametroSimNao("OPERA_EM_MOEDAS_ESTRANGEIRAS", value);
            }
        }

        /// <summary>
        /// Each property has its own key and touches only that entry, so setting one option never
        /// changes another.
        /// </summary>
        public bool PermiteTransferenciasEntreEmpresas
        {
            get
            {
                return GetParametroBool("PERMITE_TRANSFERENCIAS_ENTRE_EMPRESAS");
            }
            set
            {
                SetParametroSimNao("PERMITE_TRANSFERENCIAS_ENTRE_EMPRESAS", value);
            }
        }

        public bool UtilizaContasCorrentesCorporativas
        {
            get
            {
                return GetParametroBool("UTILIZA_CONTAS_CORRENTES_CORPORATIVAS");
            }
            set
            {
                SetParametroSimNao("UTILIZA_CONTAS_CORRENTES_CORPORATIVAS", value);
            }
        }

        public bool BaixarTitulosRecebidosPelaDataOcorrencia
        {
            get
            {
                return GetParametroBool("BAIXAR_TITULOS_RECEBIDOS_PELA_DATA_OCORRENCIA");
            }
            set
            {
                SetParametroSimNao("BAIXAR_TITULOS_RECEBIDOS_PELA_DATA_OCORRENCIA", value);
            }
        }

        public bool BoletosComBeneficiarioFinal
        {
            get
            {
                return GetParametroBool("BOLETOS_COM_BENEFICIARIO_FINAL");
            }
            set
            {
                SetParametroSimNao("BOLETOS_COM_BENEFICIARIO_FINAL", value);
            }
        }

        /// <summary>
        /// The key ends in NO_FLUXO and does not spell out the whole property name. Only this
        /// literal string is used for the lookup, so it must equal the stored Nome exactly, and
        /// renaming the property does not change it.
        /// </summary>
        public bool ConsiderarAdiantamentosAFornecedoresNoFluxoCaixa
        {
            get
            {
                return GetParametroBool("CONSIDERAR_ADIANTAMENTOS_A_FORNECEDORES_NO_FLUXO");
            }
            set
            {
                SetParametroSimNao("CONSIDERAR_ADIANTAMENTOS_A_FORNECEDORES_NO_FLUXO", value);
            }
        }

        public bool CriarPrevisaoContratosDeVenda
        {
            get
            {
                return GetParametroBool("CRIAR_PREVISAO_CONTRATOS_DE_VENDA");
            }
            set
            {
                SetParametroSimNao("CRIAR_PREVISAO_CONTRATOS_DE_VENDA", value);
            }
        }

        public bool DescreverTitulosPgtosEmLote
        {
            get
            {
                return GetParametroBool("DESCREVER_TITULOS_PGTOS_EM_LOTE");
            }
            set
            {
                SetParametroSimNao("DESCREVER_TITULOS_PGTOS_EM_LOTE", value);
            }
        }

        public bool DispensarConfFolha
        {
            get
            {
                return GetParametroBool("DISPENSAR_CONF_FOLHA");
            }
            set
            {
                SetParametroSimNao("DISPENSAR_CONF_FOLHA", value);
            }
        }

        public bool ExigirOcAdiantamentosFornecedores
        {
            get
            {
                return GetParametroBool("EXIGIR_OC_ADIANTAMENTOS_FORNECEDORES");
            }
            set
            {
                SetParametroSimNao("EXIGIR_OC_ADIANTAMENTOS_FORNECEDORES", value);
            }
        }

        /// <summary>
        /// Writes made while the entry is missing are lost, not queued; adding the entry to the
        /// list afterwards does not bring them back.
        /// </summary>
        public bool IsEmissaoDeBoletosPeloBanco
        {
            get
            {
                return GetParametroBool("IS_EMISSAO_DE_BOLETOS_PELO_BANCO");
            }
            set
            {
                SetParametroSimNao("IS_EMISSAO_DE_BOLETOS_PELO_BANCO", value);
            }
        }

        public bool IsProtestarVisivel
        {
            get
            {
                return GetParametroBool("IS_PROTESTAR_VISIVEL");
            }
            set
            {
                SetParametroSimNao("IS_PROTESTAR_VISIVEL", value);
            }
        }

        public bool JustificarExclusaoContasAPagar
        {
            get
            {
                return GetParametroBool("JUSTIFICAR_EXCLUSAO_CONTAS_A_PAGAR");
            }
            set
            {
                SetParametroSimNao("JUSTIFICAR_EXCLUSAO_CONTAS_A_PAGAR", value);
            }
        }

        public bool JustificarExclusaoContasAReceber
        {
            get
            {
                return GetParametroBool("JUSTIFICAR_EXCLUSAO_CONTAS_A_RECEBER");
            }
            set
            {
                SetParametroSimNao("JUSTIFICAR_EXCLUSAO_CONTAS_A_RECEBER", value);
            }
        }

        public bool ObservacoesObrigatoriasEmContasAPagar
        {
            get
            {
                return GetParametroBool("OBSERVACOES_OBRIGATORIAS_EM_CONTAS_A_PAGAR");
            }
            set
            {
                SetParametroSimNao("OBSERVACOES_OBRIGATORIAS_EM_CONTAS_A_PAGAR", value);
            }
        }

        public bool ObservacoesObrigatoriasEmContasAReceber
        {
            get
            {
                return GetParametroBool("OBSERVACOES_OBRIGATORIAS_EM_CONTAS_A_RECEBER");
            }
            set
            {
                SetParametroSimNao("OBSERVACOES_OBRIGATORIAS_EM_CONTAS_A_RECEBER", value);
            }
        }

        /// <summary>
        /// The setter returns nothing and reports no failure, so the caller cannot tell whether the
        /// value was stored.
        /// </summary>
        public bool PermitirPgtosAnterioresAsEmissoes
        {
            get
            {
                return GetParametroBool("PERMITIR_PGTOS_ANTERIORES_AS_EMISSOES");
            }
            set
            {
                SetParametroSimNao("PERMITIR_PGTOS_ANTERIORES_AS_EMISSOES", value);
            }
        }

        public bool UtilizarPrevisoesDeContasAPagar
        {
            get
            {
                return GetParametroBool("UTILIZAR_PREVISOES_DE_CONTAS_A_PAGAR");
            }
            set
            {
                SetParametroSimNao("UTILIZAR_PREVISOES_DE_CONTAS_A_PAGAR", value);
            }
        }

        public bool VerificaEntradaDeContasNoFuturo
        {
            get
            {
                return GetParametroBool("VERIFICA_ENTRADA_DE_CONTAS_NO_FUTURO");
            }
            set
            {
                SetParametroSimNao("VERIFICA_ENTRADA_DE_CONTAS_NO_FUTURO", value);
            }
        }

        /// <summary>
        /// Returns the list from Constants as it is. Nothing in this class filters it or checks
        /// CriterioNumeroDocumentoBoletos against it, so the setter below also accepts integers
        /// that are not among its keys.
        /// </summary>
        public List<KeyValuePair<int, string>> OpcoesCriterioNumeroDocumentoBoletos
        {
            get
            {
                return Constants.Constants.CriteriosNumeroDocumentoBoletos.Tipos;
            }
        }

        /// <summary>
        /// Read through GetParametroInt: a stored Valor of "2" gives 2, while a missing entry or
        /// unparsable text gives 0, so a stored 0 looks the same as an absent one.
        /// </summary>
        public int CriterioNumeroDocumentoBoletos
        {
            get
            {
                return GetParametroInt("CRITERIO_NUMERO_DOCUMENTO_BOLETOS");
            }
            set
            {
                SetParametroInt("CRITERIO_NUMERO_DOCUMENTO_BOLETOS", value);
            }
        }

        public List<KeyValuePair<int, string>> OpcoesRegraVencimentoFinalDeSemana
        {
            get
            {
                return Constants.Constants.RegrasVencimentoFinalDeSemana.Tipos;
            }
        }

        /// <summary>
        /// Has its own key, separate from the receivable rule in the next property, so the two can
        /// hold different integers.
        /// </summary>
        public int RegraVencimentoContasPagarFinalDeSemana
        {
            get
            {
                return GetParametroInt("REGRA_VENCIMENTO_CONTAS_PAGAR_FINAL_DE_SEMANA");
            }
            set
            {
                SetParametroInt("REGRA_VENCIMENTO_CONTAS_PAGAR_FINAL_DE_SEMANA", value);
            }
        }

        public int RegraVencimentoContasReceberFinalDeSemana
        {
            get
            {
                return GetParametroInt("REGRA_VENCIMENTO_CONTAS_RECEBER_FINAL_DE_SEMANA");
            }
            set
            {
                SetParametroInt("REGRA_VENCIMENTO_CONTAS_RECEBER_FINAL_DE_SEMANA", value);
            }
        }

        /// <summary>
        /// This is the first of four FINANCIAMENTOS_ entries that follow the same Sim/Não pattern;
        /// each is read and written on its own.
        /// </summary>
        public bool FinanciamentosCategoriaObrigatoria
        {
            get
            {
                return GetParametroBool("FINANCIAMENTOS_CATEGORIA_OBRIGATORIA");
            }
            set
            {
                SetParametroSimNao("FINANCIAMENTOS_CATEGORIA_OBRIGATORIA", value);
            }
        }

        public bool FinanciamentosGarantiaObrigatoria
        {
            get
            {
                return GetParametroBool("FINANCIAMENTOS_GARANTIA_OBRIGATORIA");
            }
            set
            {
                SetParametroSimNao("FINANCIAMENTOS_GARANTIA_OBRIGATORIA", value);
            }
        }

        public bool FinanciamentosTaxaDeJurosObrigatoria
        {
            get
            {
                return GetParametroBool("FINANCIAMENTOS_TAXA_DE_JUROS_OBRIGATORIA");
            }
            set
            {
                SetParametroSimNao("FINANCIAMENTOS_TAXA_DE_JUROS_OBRIGATORIA", value);
            }
        }

        public bool FinanciamentosTipoDeRecursoObrigatorio
        {
            get
            {
                return GetParametroBool("FINANCIAMENTOS_TIPO_DE_RECURSO_OBRIGATORIO");
            }
            set
            {
                SetParametroSimNao("FINANCIAMENTOS_TIPO_DE_RECURSO_OBRIGATORIO", value);
            }
        }

        /// <summary>
        /// The key uses the plural RELATORIO_DE_FINANCIAMENTOS while the property name is singular;
        /// only the string literal matters for the match.
        /// </summary>
        public bool JurosIncorridosHabilitadoEmRelatorioDeFinanciamento
        {
            get
            {
                return GetParametroBool("JUROS_INCORRIDOS_HABILITADO_EM_RELATORIO_DE_FINANCIAMENTOS");
            }
            set
            {
                SetParametroSimNao("JUROS_INCORRIDOS_HABILITADO_EM_RELATORIO_DE_FINANCIAMENTOS", value);
            }
        }

        /// <summary>
        /// List.Find scans the list from the start on every call. If no entry has this exact Nome,
        /// the &amp;&amp; short-circuit returns false without reading ValorAsBool on a null entry.
        /// </summary>
        private bool GetParametroBool(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// Writes "Sim" for true and "Não" (with the tilde) for false. When no entry has the name,
        /// the method does nothing and raises no error, so a misspelled key silently drops the
        /// change.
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
        /// int.TryParse uses the current culture's integer rules: surrounding whitespace and a
        /// leading sign are allowed, so " 3 " gives 3 and "-1" gives -1. A null Valor, text such as
        /// "1.5", or a number outside the Int32 range makes the parse fail, and the method returns
        /// 0.
        /// </summary>
        private int GetParametroInt(string nomeParametro)
        {
            ParametroDeSistemaDTO parametro = parametros.Find(x => x.Nome == nomeParametro);
            int valor;
            return parametro != null && int.TryParse(parametro.Valor, out valor) ? valor : 0;
        }

        /// <summary>
        /// Stores the decimal text of valor, so 2 becomes "2", which GetParametroInt parses back to
        /// 2. Like the other setters, it does nothing when no entry has this name.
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
        /// Stores the list as given, without copying or checking it. A null list is accepted here
        /// and makes the first property access throw NullReferenceException. Entries added to the
        /// list later are found by later lookups.
        /// </summary>
        public OpcoesFinanceiroViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }
    }
}
