/*
 * Exposes stock-related system parameters as typed properties over a caller-supplied list of
 * parameter DTOs, found by exact name. Two yes/no options are stored as "Sim" or "Não" text. The
 * weighing-ticket copy count is stored as integer text, and its setter accepts only 1 through 3,
 * the same keys as the choices listed for selection. Setters change the DTOs in the caller's list
 * and do nothing for a parameter that is absent.
 */
namespace WelnoVia.ViewModels
{
    using System.Collections.Generic;

    using DataTransfer.DTO;

    public class OpcoesEstoquesViewModel
    {
        #region Fields

        /// <summary>
        /// Shared with the caller rather than copied, so writes through the setters are visible in
        /// the caller's DTO objects.
        /// </summary>
        private readonly List<ParametroDeSistemaDTO> parametros;

        #endregion

        #region Constructors and Destructors

        public OpcoesEstoquesViewModel(List<ParametroDeSistemaDTO> parametros)
        {
            this.parametros = parametros;
        }

        #endregion

        #region Public Properties

        public bool RecalculoAutomaticoCustoMedioEstoques
        {
            get
            {
                return this.GetParametroBool("RECALCULO_AUTOMATICO_CUSTO_MEDIO_ESTOQUES");
            }

            set
            {
                this.SetParametroSimNao("RECALCULO_AUTOMATICO_CUSTO_MEDIO_ESTOQUES", value);
            }
        }

        public bool UsarNomeDoPrincipioAtivoComoReferencia
        {
            get
            {
                return this.GetParametroBool("USAR_NOME_DO_PRINCIPIO_ATIVO_COMO_REFERENCIA");
            }

            set
            {
                this.SetParametroSimNao("USAR_NOME_DO_PRINCIPIO_ATIVO_COMO_REFERENCIA", value);
            }
        }

        /// <summary>
        /// Retorna as opções parametrizáveis de Número de vias do Ticket de Pesagem.
        /// </summary>
        public List<KeyValuePair<int, string>> OpcoesNumeroViasTicketPesagem
        {
            get
            {
                // A new list is built on every read, so a caller may change it without affecting
                // later reads; its keys 1 to 3 match the range the setter accepts.
                return new List<KeyValuePair<int, string>>
                {
                    new KeyValuePair<int, string>(1, "1 via"), 
                    new KeyValuePair<int, string>(2, "2 vias"), 
                    new KeyValuePair<int, string>(3, "3 vias")
                };
            }
        }

        /// <summary>
        /// Seta o número de vias do Ticket de Pesagem.
        /// </summary>
        public int NumeroViasTicketPesagem
        {
            get
            {
                // Can return 0, which is not among the offered keys, when the parameter is missing
                // or its text is not an integer.
                return this.GetParametroInt("NUMERO_VIAS_TICKET_PESAGEM");
            }

            set
            {
                // Out-of-range values are dropped silently: setting 4 or 0 leaves the stored text
                // unchanged and raises no error.
                if (value > 3 || value < 1)
                {
                    return;
                }

                this.SetParametroInt("NUMERO_VIAS_TICKET_PESAGEM", value);                
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the first DTO with an exactly matching name is consulted; none found reads as
        /// false.
        /// </summary>
        private bool GetParametroBool(string nomeParametro)
        {
            var parametro =
                this.parametros.Find(
                    x => x.Nome == nomeParametro);
            return parametro != null && parametro.ValorAsBool;
        }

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
            // For example, Valor "3" gives 3, while "três" or null fails TryParse and gives 0.
            if (parametro == null || !int.TryParse(parametro.Valor, out valor))
            {
                return 0;
            }

            return valor;
        }

        /// <summary>
        /// Writes the integer's text straight into the shared DTO; if no DTO has this name, nothing
        /// is stored.
        /// </summary>
        private void SetParametroInt(string nomeParametro, int valor)
        {
            var parametro =
                this.parametros.Find(
                    x => x.Nome == nomeParametro);
            if (parametro != null)
            {
                parametro.Valor = valor.ToString();
            }
        }

        #endregion
    }
}
