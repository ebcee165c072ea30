/*
 * Holds form settings with defaults. The purchase-order message lives inside a ConfiguracoesDTO
 * behind a wrapping property, while the subject, sender, year range and field flags are plain
 * auto-properties.
 */
using DataTransfer.DTO;

namespace WelnoVia.ViewModels
{
    public class ConfiguracoesViewModel
    {
        private readonly ConfiguracoesDTO configuracoes = new ConfiguracoesDTO
        {
            MensagemDaOrdemDeCompra = "Favor enviar Nota Fiscal acompanhar a mercadoria",
        };

        /// <summary>
        /// Reads and writes pass straight through to the DTO, so it holds the only copy of this
        /// text.
        /// </summary>
        public string MensagemDaOrdemDeCompra
        {
            get => configuracoes.MensagemDaOrdemDeCompra;
            set => configuracoes.MensagemDaOrdemDeCompra = value;
        }
       
        public string AssuntoDoEmail { get; set; } = "Ordem de compra";
        public string NomeDoRemetente { get; set; } = "Departamento de compras";
        public int MenorAnoInformado { get; set; } = 2000;
        public int MaiorAnoInformado { get; set; } = 2050;
        public bool MostrarCampoPais { get; set; } = true;
        public bool HabilitarCampoCpf { get; set; }
    }
}
