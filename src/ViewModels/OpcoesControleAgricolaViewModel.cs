/*
 * Exposes agricultural-control system parameters as typed properties over a list of parameter DTOs
 * supplied by the caller. Each property finds its parameter by exact name. Yes/no options are read
 * through the DTO's boolean view and written back as the text "Sim" or "Não", while the crop-model
 * option is read and written as integer text. Setters change the DTO objects in the caller's own
 * list, and a parameter absent from that list reads as false or 0 and is never added.
 */
namespace WelnoVia.ViewModels
{
    using System.Collections.Generic;

    using Constants;

    using DataTransfer.DTO;

    public class OpcoesControleAgricolaViewModel
    {
        #region Fields

        /// <summary>
        /// Kept by reference, not copied, so every property works on the caller's DTO objects; a
        /// null list makes any property throw on first access.
        /// </summary>
        private readonly List<ParametroDeSistemaDTO> parametros;

        #endregion

        #region Constructors and Destructors

        public OpcoesControleAgricolaViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }

        #endregion

        #region Public Properties

        public bool EncerramentoOsSemApontamento
        {
            get
            {
                return this.GetParametroBool("ENCERRAMENTO_OS_SEM_APONTAMENTO");
            }

            set
            {
                this.SetParametroSimNao("ENCERRAMENTO_OS_SEM_APONTAMENTO", value);
            }
        }

        public bool IncrementarDecrementarOrdemDeInsumos
        {
            get
            {
                return this.GetParametroBool("INCREMENTAR_DECREMENTAR_ORDEM_DE_INSUMOS");
            }

            set
            {
                this.SetParametroSimNao("INCREMENTAR_DECREMENTAR_ORDEM_DE_INSUMOS", value);
            }
        }

        public bool PermitirAreaSuperiorNaOs
        {
            get
            {
                return this.GetParametroBool("PERMITIR_AREA_SUPERIOR_NA_OS");
            }

            set
            {
                this.SetParametroSimNao("PERMITIR_AREA_SUPERIOR_NA_OS", value);
            }
        }

        public bool ValidarDisponibilidadeInsumosOs
        {
            get
            {
                return this.GetParametroBool("VALIDAR_DISPONIBILIDADE_INSUMOS_OS");
            }

            set
            {
                this.SetParametroSimNao("VALIDAR_DISPONIBILIDADE_INSUMOS_OS", value);
            }
        }

        public bool ValidarServicosAgricolasNaOc
        {
            get
            {
                return this.GetParametroBool("VALIDAR_SERVICOS_AGRICOLAS_NA_OC");
            }

            set
            {
                this.SetParametroSimNao("VALIDAR_SERVICOS_AGRICOLAS_NA_OC", value);
            }
        }

        /// <summary>
        /// Retorna as opções parametrizáveis para Modelo de Safras.
        /// </summary>
        public List<KeyValuePair<string, string>> OpcoesModeloSafras
        {
            get
            {
                return Constants.ModelosSafras.Tipos;
            }
        }

        /// <summary>
        /// Seta a opção de como o sistema irá considerar o modelo de safras.
        /// </summary>
        public int ModeloSafras
        {
            get
            {
                // Returns 0 both when the parameter is missing and when its text is not an
                // integer, so those cases cannot be told apart from a stored 0.
                return this.GetParametroInt("MODELO_SAFRAS");
            }

            set
            {
                this.SetParametroInt("MODELO_SAFRAS", value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// List.Find returns the first DTO whose name matches exactly, so with duplicate names only
        /// the first is read; no match reads as false.
        /// </summary>
        private bool GetParametroBool(string nomeParametro)
        {
            var parametro =
                this.parametros.Find(
                    x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

        /// <summary>
        /// With no matching DTO this is a silent no-op, so setting an option whose parameter was
        /// not loaded has no effect.
        /// </summary>
        private void SetParametroSimNao(string nomeParametro, bool valor)
        {
            var param =
                this.parametros.Find(
                    x => x.Nome == nomeParametro);
            if (param != null)
            {
                param.Valor = valor ? "Sim" : "Não";
            }
        }

        private int GetParametroInt(string nomeParametro)
        {
            var parametro =
                this.parametros.Find(
                    x => x.Nome == nomeParametro);
            int valor;
            // For example, Valor "2" gives 2, while "abc" or null fails TryParse and gives 0.
            if (parametro == null || !int.TryParse(parametro.Valor, out valor))
            {
                return 0;
            }

            return valor;
        }

        /// <summary>
        /// No range is checked here, so any int is written as its text and GetParametroInt can
        /// parse it back.
        /// </summary>
        private void SetParametroInt(string nomeParametro, int valor)
        {
            var parametro =
                this.parametros.Find(
                    x => x.Nome == nomeParametro);
            if(parametro != null)
            {
                parametro.Valor = valor.ToString();
            }
        }

        #endregion
    }
}
