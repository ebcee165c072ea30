/*
 * Exposes purchasing options as typed properties over a list of name/value system parameters, so a
 * settings screen can bind to booleans, integers and strings while every value stays stored as
 * text. Each property getter looks up its parameter by name and converts the text; each setter
 * finds the same entry and writes text back into it. A name with no entry in the list reads as
 * false, 0 or an empty string, and writes to it are dropped. The parameter list has to be passed
 * to the constructor before any property is read or written.
 */
using Constants;
using DataTransfer.DTO;
using System.Collections.Generic;

namespace WelnoVia.ViewModels
{
    public class OpcoesComprasViewModel
    {
        /// <summary>
        /// Holds the caller's list by reference, so every setter edits the caller's parameter
        /// objects directly and lookups scan it by name on each access.
        /// </summary>
        private readonly List<ParametroDeSistemaDTO> parametros;

        /// <summary>
        /// Option lists are read from the constants on every access and pair each integer code with
        /// a label; the matching int property holds the chosen code.
        /// </summary>
        public List<KeyValuePair<int, string>> OpcoesFormatoPrazoEntrega =>
            Constants.Constants.FormatosDePrazoDeEntregaDasOrdensDeCompra.Tipos;

        /// <summary>
        /// The code is stored as its decimal text, so choosing code 2 writes "2" and reading "2"
        /// back returns 2.
        /// </summary>
        public int OrdemDeCompraFormatoPrazoDeEntrega
        {
            get => GetParametroInt(NomesParametros.ORDEM_DE_COMPRA_FORMATO_PRAZO_DE_ENTREGA);
            set => SetParametroInt(NomesParametros.ORDEM_DE_COMPRA_FORMATO_PRAZO_DE_ENTREGA, value);
        }

        public List<KeyValuePair<int, string>> OpcoesAlcadasAprovacaoCompras =>
            Constants.Constants.TiposDeAprovacoesDeCompras.Tipos;

        public int AlcadaAprovacaoCompras
        {
            get => GetParametroInt(NomesParametros.ALCADA_APROVACAO_COMPRAS);
            set => SetParametroInt(NomesParametros.ALCADA_APROVACAO_COMPRAS, value);
        }

        public List<KeyValuePair<int, string>> OpcoesNivelValidacaoInscricaoEstadual =>
            Constants.Constants.NiveisDeValidacaoInscricaoEstadualCompras.Tipos;

        public int NivelValidacaoInscricaoEstadualCompras
        {
            get => GetParametroInt(NomesParametros.NIVEL_VALIDACAO_INSCRICAO_ESTADUAL_COMPRAS);
            set => SetParametroInt(NomesParametros.NIVEL_VALIDACAO_INSCRICAO_ESTADUAL_COMPRAS, value);
        }

        /// <summary>
        /// Boolean options follow one pattern: reading goes through ValorAsBool and writing stores
        /// "Sim" or "Não", so a missing parameter always reads false.
        /// </summary>
        public bool AprovacaoAutomaticaRequisicoesDeCompras
        {
            get => GetParametroBool(NomesParametros.APROVACAO_AUTOMATICA_REQUISICOES_DE_COMPRAS);
            set => SetParametroSimNao(NomesParametros.APROVACAO_AUTOMATICA_REQUISICOES_DE_COMPRAS, value);
        }

        public bool AprovacaoDeOcPeloEmitente
        {
            get => GetParametroBool(NomesParametros.APROVACAO_DE_OC_PELO_EMITENTE);
            set => SetParametroSimNao(NomesParametros.APROVACAO_DE_OC_PELO_EMITENTE, value);
        }

        public bool AprovacaoDeRcPeloEmitente
        {
            get => GetParametroBool(NomesParametros.APROVACAO_DE_RC_PELO_EMITENTE);
            set => SetParametroSimNao(NomesParametros.APROVACAO_DE_RC_PELO_EMITENTE, value);
        }

        public bool AprovacaoMedicaoSuperiorOc
        {
            get => GetParametroBool(NomesParametros.APROVACAO_MEDICAO_SUPERIOR_OC);
            set => SetParametroSimNao(NomesParametros.APROVACAO_MEDICAO_SUPERIOR_OC, value);
        }

        public bool AprovacaoNfSemOc
        {
            get => GetParametroBool(NomesParametros.APROVACAO_NF_SEM_OC);
            set => SetParametroSimNao(NomesParametros.APROVACAO_NF_SEM_OC, value);
        }

        /// <summary>
        /// The parameter name here is a string literal, so it must match the stored name exactly,
        /// including case, or the option reads false and ignores writes.
        /// </summary>
        public bool PermitirSolicitacaoDeAlteracaoDeRcAposAprovacao
        {
            get => GetParametroBool("PERMITIR_SOLICITACAO_DE_ALTERACAO_DE_RC_APOS_APROVACAO");
            set => SetParametroSimNao("PERMITIR_SOLICITACAO_DE_ALTERACAO_DE_RC_APOS_APROVACAO", value);
        }

        public bool AssinaOrdensDeCompra
        {
            get => GetParametroBool(NomesParametros.ASSINA_ORDENS_DE_COMPRA);
            set => SetParametroSimNao(NomesParametros.ASSINA_ORDENS_DE_COMPRA, value);
        }

        public bool ExigirOcParaFretes
        {
            get => GetParametroBool(NomesParametros.EXIGIR_OC_PARA_FRETES);
            set => SetParametroSimNao(NomesParametros.EXIGIR_OC_PARA_FRETES, value);
        }

        public bool OrdemDeCompraPrazoDeEntregaObrigatorio
        {
            get => GetParametroBool(NomesParametros.ORDEM_DE_COMPRA_PRAZO_DE_ENTREGA_OBRIGATORIO);
            set => SetParametroSimNao(NomesParametros.ORDEM_DE_COMPRA_PRAZO_DE_ENTREGA_OBRIGATORIO, value);
        }

        public bool PermitirAlteracaoOrdemDeCompraVinculadaARequisicao
        {
            get => GetParametroBool(NomesParametros.PERMITIR_ALTERACAO_ORDEM_DE_COMPRA_VINCULADA_A_REQUISICAO);
            set => SetParametroSimNao(NomesParametros.PERMITIR_ALTERACAO_ORDEM_DE_COMPRA_VINCULADA_A_REQUISICAO, value);
        }


        public bool PermitirOrdensDeCompraSemCodigoItem
        {
            get => GetParametroBool(NomesParametros.PERMITIR_ORDENS_DE_COMPRA_SEM_CODIGO_ITEM);
            set => SetParametroSimNao(NomesParametros.PERMITIR_ORDENS_DE_COMPRA_SEM_CODIGO_ITEM, value);
        }

        public bool VerificarParcelasVencidasOrdemDeCompra
        {
            get => GetParametroBool(NomesParametros.VERIFICAR_PARCELAS_VENCIDAS_ORDEM_DE_COMPRA);
            set => SetParametroSimNao(NomesParametros.VERIFICAR_PARCELAS_VENCIDAS_ORDEM_DE_COMPRA, value);
        }

        /// <summary>
        /// Text options return an empty string when the parameter is missing, and setting null
        /// stores an empty string, so bindings never receive null from the getter unless the stored
        /// value itself is null.
        /// </summary>
        public string AssuntoEmailOrdemCompra
        {
            get => GetParametroString(NomesParametros.ASSUNTO_DE_EMAIL_DE_ORDEM_DE_COMPRA);
            set => SetParametroString(NomesParametros.ASSUNTO_DE_EMAIL_DE_ORDEM_DE_COMPRA, value);
        }

        /// <summary>
        /// The e-mail body reads and writes the parameter named by EMAIL_TEXT, a key separate from
        /// the subject's.
        /// </summary>
        public string TextoEmailOrdemCompra
        {
            get => GetParametroString(NomesParametros.EMAIL_TEXT);
            set => SetParametroString(NomesParametros.EMAIL_TEXT, value);
        }

        public bool CentroDeCustoObrigatorioNaRequisicaoDeCompra
        {
            get => GetParametroBool(NomesParametros.CENTRO_DE_CUSTO_OBRIGATORIO_NA_REQUISICAO_DE_COMPRA);
            set => SetParametroSimNao(NomesParametros.CENTRO_DE_CUSTO_OBRIGATORIO_NA_REQUISICAO_DE_COMPRA, value);
        }

        public bool PermitirRequisicoesDeCompraSemCodigoItem
        {
            get => GetParametroBool(NomesParametros.PERMITIR_REQUISICOES_DE_COMPRA_SEM_CODIGO_ITEM);
            set => SetParametroSimNao(NomesParametros.PERMITIR_REQUISICOES_DE_COMPRA_SEM_CODIGO_ITEM, value);
        }

        public bool GeracaoContasAPagarTributosRetidos
        {
            get => GetParametroBool(NomesParametros.GERACAO_CONTAS_A_PAGAR_TRIBUTOS_RETIDOS);
            set => SetParametroSimNao(NomesParametros.GERACAO_CONTAS_A_PAGAR_TRIBUTOS_RETIDOS, value);
        }

        public bool HabilitarCfopNfsFornecedores
        {
            get => GetParametroBool(NomesParametros.HABILITAR_CFOP_NFS_FORNECEDORES);
            set => SetParametroSimNao(NomesParametros.HABILITAR_CFOP_NFS_FORNECEDORES, value);
        }

        public bool PermitirDestinatarioDaNfDiferenteDaOc
        {
            get => GetParametroBool(NomesParametros.PERMITIR_DESTINATARIO_DA_NF_DIFERENTE_DA_OC);
            set => SetParametroSimNao(NomesParametros.PERMITIR_DESTINATARIO_DA_NF_DIFERENTE_DA_OC, value);
        }

        public bool PermitirVinculacaoDeOcPelaRaizDoCnpj
        {
            get => GetParametroBool(NomesParametros.PERMITIR_VINCULACAO_DE_OC_PELA_RAIZ_DO_CNPJ);
            set => SetParametroSimNao(NomesParametros.PERMITIR_VINCULACAO_DE_OC_PELA_RAIZ_DO_CNPJ, value);
        }

        public bool ValidaNotaContraOrdem
        {
            get => GetParametroBool(NomesParametros.VALIDA_NOTA_CONTRA_ORDEM);
            set => SetParametroSimNao(NomesParametros.VALIDA_NOTA_CONTRA_ORDEM, value);
        }

        public bool ValidarMedicoesDeServicos
        {
            get => GetParametroBool(NomesParametros.VALIDAR_MEDICOES_DE_SERVICOS);
            set => SetParametroSimNao(NomesParametros.VALIDAR_MEDICOES_DE_SERVICOS, value);
        }

        public bool OrdemDeServicoAnotarCondicoesAmbientais
        {
            get => GetParametroBool(NomesParametros.ORDEM_DE_SERVICO_ANOTAR_CONDICOES_AMBIENTAIS);
            set => SetParametroSimNao(NomesParametros.ORDEM_DE_SERVICO_ANOTAR_CONDICOES_AMBIENTAIS, value);
        }

        public bool OrdemDeServicoAnotarEntregas
        {
            get => GetParametroBool(NomesParametros.ORDEM_DE_SERVICO_ANOTAR_ENTREGAS);
            set => SetParametroSimNao(NomesParametros.ORDEM_DE_SERVICO_ANOTAR_ENTREGAS, value);
        }

        public bool OrdemDeServicoAnotarEpis
        {
            get => GetParametroBool(NomesParametros.ORDEM_DE_SERVICO_ANOTAR_EPIS);
            set => SetParametroSimNao(NomesParametros.ORDEM_DE_SERVICO_ANOTAR_EPIS, value);

        }

        public bool HabilitarContratosDeServicosInternos
        {
            get => GetParametroBool(NomesParametros.HABILITAR_CONTRATOS_DE_SERVICOS_INTERNOS);
            set => SetParametroSimNao(NomesParametros.HABILITAR_CONTRATOS_DE_SERVICOS_INTERNOS, value);
        }

        public bool ControlarAcessoPorNaturezaDeOperacao
        {
            get => GetParametroBool(NomesParametros.CONTROLAR_ACESSO_POR_NATUREZA_DE_OPERACAO);
            set => SetParametroSimNao(NomesParametros.CONTROLAR_ACESSO_POR_NATUREZA_DE_OPERACAO, value);
        }


        /// <summary>
        /// Last of the boolean options; any new option added here needs a matching parameter entry
        /// in the list or its writes are silently lost.
        /// </summary>
        public bool ControlarComprasUsandoOrcamento
        {
            get => GetParametroBool(NomesParametros.CONTROLAR_COMPRAS_USANDO_ORCAMENTO);
            set => SetParametroSimNao(NomesParametros.CONTROLAR_COMPRAS_USANDO_ORCAMENTO, value);
        }

        #region Métodos privados

        /// <summary>
        /// Retorna o valor do parâmetro <paramref name="nomeParametro"/> convertido em bool.
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <returns></returns>
        private bool GetParametroBool(string nomeParametro)
        {
            // List.Find scans in order and returns the first entry whose name equals the key with
            // an ordinal, case-sensitive comparison, or null if none does.
            var parametro = parametros.Find(x => x.Nome == nomeParametro);

            // The null check short-circuits, so ValorAsBool is only evaluated on an existing
            // parameter and a missing one yields false.
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// Atribui ao <paramref name="nomeParametro"/> o valor informado como <see cref="string"/> ("Sim","Não").
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <param name="valor"></param>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            // When no parameter has this name the method does nothing, so the caller gets no
            // signal that the value was not kept.
            var parametro = parametros.Find(x => x.Nome == nomeParametro);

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
            // Writes "1" or "0" instead of "Sim"/"Não", for parameters whose stored text must stay
            // numeric.
            var parametro = parametros.Find(x => x.Nome == nomeParametro);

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

            // Missing parameters and unparseable text both yield 0, so "7" gives 7 while "abc" or
            // no entry gives 0, the same as a stored "0".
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

            // Any int is written as plain text, for example -5 becomes "-5", with no check against
            // the option list.
            if (parametro != null)
                parametro.Valor = valor.ToString();
        }

        /// <summary>
        /// Retorna o valor do parâmetro <paramref name="nomeParametro"/> sem conversão.
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <returns></returns>
        private string GetParametroString(string nomeParametro)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);

            // Returns the stored text unchanged; only a missing parameter is turned into an empty
            // string.
            return parametro == null ? string.Empty : parametro.Valor;
        }

        /// <summary>
        /// Atribui ao <paramref name="nomeParametro"/> o valor informado como <see cref="string"/>.
        /// </summary>
        /// <param name="nomeParametro"></param>
        /// <param name="valor"></param>
        private void SetParametroString(string nomeParametro, string valor)
        {
            var parametro = parametros.Find(x => x.Nome == nomeParametro);

            if (parametro != null)
                parametro.Valor = valor ?? string.Empty;
        }
        #endregion

        /// <summary>
        /// The list is not checked for null, so a null list throws NullReferenceException on the
        /// first property access rather than here.
        /// </summary>
        public OpcoesComprasViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            // The list is kept, not copied, so the caller saves the same list after editing to
            // persist the changes.
            this.parametros = parametros;
        }
    }
}
