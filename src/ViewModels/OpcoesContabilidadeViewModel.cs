/*
 * Exposes accounting options as typed properties over a list of name/value system parameters, each
 * property finding its parameter by name and converting between the stored text and bool, int or
 * DateTime. Booleans are written either as "Sim"/"Não" or as "1"/"0" depending on the property,
 * and all are read through ValorAsBool. A missing parameter reads as false, 0 or
 * DateTime.MinValue, and writes to it are dropped. The constructor must receive the list before
 * any property is used, and edits go into the caller's objects.
 */
using Constants;
using DataTransfer.DTO;
using System;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesContabilidadeViewModel
    {
        /// <summary>
        /// Shared by reference with the caller; every setter mutates the parameter objects in this
        /// list.
        /// </summary>
        private readonly List<ParametroDeSistemaDTO> parametros;
        /// <summary>
        /// Unlike the purchasing options, these pairs use string keys, while the selected value
        /// below is held as an int.
        /// </summary>
        public List<KeyValuePair<string, string>> OpcoesAbrangenciaExportacaoContabil => Constants.Constants.AbrangenciasDeExportacoesContabeis.Opcoes;

        public int AbrangenciaExportacaoContabil
        {
            get => GetParametroInt(NomesParametros.ABRANGENCIA_EXPORTACAO_CONTABIL);
            set => SetParametroInt(NomesParametros.ABRANGENCIA_EXPORTACAO_CONTABIL, value);
        }

        /// <summary>
        /// Stored as "1"/"0" through SetParametroInteiro so the parameter text stays numeric, yet
        /// read back through ValorAsBool like the others.
        /// </summary>
        public bool IsGeracaoCodigoReduzido
        {
            get => GetParametroBool(NomesParametros.CONTA_CONTABIL_ID_PADRAO_CODIGO_REDUZIDO);
            set => SetParametroInteiro(NomesParametros.CONTA_CONTABIL_ID_PADRAO_CODIGO_REDUZIDO, value);
        }

        /// <summary>
        /// Uses the same parameter as IsMapearContasContabeisParaExportacao, so changing either
        /// property changes what both return.
        /// </summary>
        public bool IsUtilizarMapeamentoExportacao
        {
            get => GetParametroBool(NomesParametros.MAPEAR_CONTAS_CONTABEIS_PARA_EXPORTACAO);
            set => SetParametroSimNao(NomesParametros.MAPEAR_CONTAS_CONTABEIS_PARA_EXPORTACAO, value);
        }

        public DateTime DataImplantacaoSaldo
        {
            get
            {
                var parametro = parametros.Find(p => p.Nome == NomesParametros.DATA_IMPLANTACAO_SALDO_CONTABIL);
                // A missing parameter reads as DateTime.MinValue; otherwise conversion of the
                // stored text is left to ValorAsDateTime.
                return parametro == null ? DateTime.MinValue : parametro.ValorAsDateTime;
            }
            set
            {
                // Only dates strictly between MinValue and MaxValue are kept; passing MinValue,
                // such as an unset default DateTime, stores the current local time instead.
                if (value > DateTime.MinValue && value < DateTime.MaxValue)
                    SetParametroDateTime(NomesParametros.DATA_IMPLANTACAO_SALDO_CONTABIL, value);
                else
                    SetParametroDateTime(NomesParametros.DATA_IMPLANTACAO_SALDO_CONTABIL, DateTime.Now);
            }
        }

        public bool ClassificarTitulosPorUnidadeDeNegocio
        {
            get => GetParametroBool(NomesParametros.CLASSIFICAR_TITULOS_POR_UNIDADE_DE_NEGOCIO);
            set => SetParametroSimNao(NomesParametros.CLASSIFICAR_TITULOS_POR_UNIDADE_DE_NEGOCIO, value);
        }

        public bool IsContabilizarImpostosNfSaida
        {
            get => GetParametroBool(NomesParametros.CONTABILIZAR_IMPOSTOS_NF_SAIDA);
            set => SetParametroSimNao(NomesParametros.CONTABILIZAR_IMPOSTOS_NF_SAIDA, value);
        }

        public bool IsContabilizarProvisoesJurosAPagar
        {
            get => GetParametroBool(NomesParametros.CONTABILIZAR_PROVISOES_DE_JUROS_A_PAGAR);
            set => SetParametroSimNao(NomesParametros.CONTABILIZAR_PROVISOES_DE_JUROS_A_PAGAR, value);
        }


        public bool IsIbsCbsHabilitadoCte
        {
            get => GetParametroBool(NomesParametros.IBS_CBS_HABILITADO_CTE);
            set => SetParametroSimNao(NomesParametros.IBS_CBS_HABILITADO_CTE, value);
        }

        public bool IsIbsCbsHabilitadoNfe
        {
            get => GetParametroBool(NomesParametros.IBS_CBS_HABILITADO_NFE);
            set => SetParametroSimNao(NomesParametros.IBS_CBS_HABILITADO_NFE, value);
        }

        public bool IsIbsCbsHabilitadoNFSe
        {
            get => GetParametroBool(NomesParametros.IBS_CBS_HABILITADO_NFSE);
            set => SetParametroSimNao(NomesParametros.IBS_CBS_HABILITADO_NFSE, value);
        }

        public bool IsDevolucaoIbsCbsHabilitada
        {
            get => GetParametroBool(NomesParametros.DEVOLUCAO_IBS_CBS_HABILITADA);
            set => SetParametroSimNao(NomesParametros.DEVOLUCAO_IBS_CBS_HABILITADA, value);
        }

        public bool IsIncluirAdiantamentosNoResultadoRegimeDeCaixa
        {
            get => GetParametroBool(NomesParametros.INCLUIR_ADIANTAMENTOS_NO_RESULTADO_REGIME_DE_CAIXA);
            set => SetParametroSimNao(NomesParametros.INCLUIR_ADIANTAMENTOS_NO_RESULTADO_REGIME_DE_CAIXA, value);
        }

        public bool IsIncluirObservacoesDeContasAPagarNoHistoricoContabil
        {
            get => GetParametroBool(NomesParametros.INCLUIR_OBSERVACOES_DE_CONTAS_A_PAGAR_NO_HISTORICO_CONTABIL);
            set => SetParametroSimNao(NomesParametros.INCLUIR_OBSERVACOES_DE_CONTAS_A_PAGAR_NO_HISTORICO_CONTABIL, value);
        }

        public bool IsRateioEmRegimeDeCaixa
        {
            get => GetParametroBool(NomesParametros.RATEIO_EM_REGIME_DE_CAIXA);
            set => SetParametroSimNao(NomesParametros.RATEIO_EM_REGIME_DE_CAIXA, value);
        }

        public bool IsHabilitarCpfProdutorRural
        {
            get => GetParametroBool(NomesParametros.HABILITAR_CPF_PRODUTOR_RURAL);
            set => SetParametroSimNao(NomesParametros.HABILITAR_CPF_PRODUTOR_RURAL, value);
        }

        /// <summary>
        /// Shares its parameter with IsUtilizarMapeamentoExportacao; both write "Sim"/"Não" to it.
        /// </summary>
        public bool IsMapearContasContabeisParaExportacao
        {
            get => GetParametroBool(NomesParametros.MAPEAR_CONTAS_CONTABEIS_PARA_EXPORTACAO);
            set => SetParametroSimNao(NomesParametros.MAPEAR_CONTAS_CONTABEIS_PARA_EXPORTACAO, value);
        }

        #region Métodos privados
        /// <summary>
        /// Retorna o valor do parâmetro <paramref name="nomeParametro"/> convertido em bool.
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <returns></returns>
        private bool GetParametroBool(string nomeParametro)
        {
            // Finds the first parameter whose name matches exactly and case-sensitively; a missing
            // one short-circuits to false.
            var parametro = parametros.Find(x => x.Nome == nomeParametro);

            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// Atribui ao <paramref name="nomeParametro"/> o valor informado como <see cref="string"/> ("Sim","Não").
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <param name="valor"></param>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            // Writes are dropped without notice when the name is not found.
            if (parametro != null)
                parametro.Valor = valor ? "Sim" : "Não";
        }

        /// <summary>
        /// Atribui ao <paramref name="nomeParametro"/> o valor informado como <see cref="string"/> ("1","0").
        /// Esse tipo de parâmetro existe para evitar que os mesmos não sejam convertidos para "Sim" e "Não".
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <param name="valor"></param>
        private void SetParametroInteiro(string nomeParametro, bool valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            // Keeps the text numeric, "1" for true and "0" for false.
            if (parametro != null)
                parametro.Valor = valor ? "1" : "0";
        }

        /// <summary>
        /// Retorna o valor do parâmetro <paramref name="nomeParametro"/> convertido em int.
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <returns></returns>
        private int GetParametroInt(string nomeParametro)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            // Both a missing parameter and text that is not an integer give 0, so a stored "0"
            // cannot be told apart from no value.
            return parametro != null && int.TryParse(parametro.Valor, out int valor) ? valor : 0;
        }

        /// <summary>
        /// Atribui ao <paramref name="nomeParametro"/> o valor informado como <see cref="string"/>.
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <param name="valor"></param>
        private void SetParametroInt(string nomeParametro, int valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            // Writes the decimal text of the int, so 3 becomes "3".
            if (parametro != null)
                parametro.Valor = valor.ToString();
        }

        /// <summary>
        /// Atribui ao <paramref name="nomeParametro"/> o valor informado como <see cref="DateTime"/>.
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <param name="valor"></param>
        private void SetParametroDateTime(string nomeParametro, DateTime valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);
            // Writes the date as year-month-day and 24-hour time to the second, so any
            // milliseconds in the value are lost.
            if (parametro != null)
                parametro.Valor = valor.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        public OpcoesContabilidadeViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            // Stores the list reference without a null check; a null list throws on the first
            // property access.
            this.parametros = parametros;
        }
    }
}
