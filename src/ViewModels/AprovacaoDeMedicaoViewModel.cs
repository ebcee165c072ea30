/*
 * Shows one approval request for a service measurement and lets the user approve or reject it. The
 * constructor keeps the approval DTO and deserializes its Dados JSON into the measurement DTO. The
 * read-only properties expose both objects. Aprova and Indefere follow the same sequence: confirm,
 * set status, date and evaluator on the DTO, post the whole approval to one endpoint, then store
 * the returned timestamp.
 */
using DataTransfer.DTO;
using Facilities.classes;
using GRBase;
using GRBase.Interfaces;
using GRBase.viewModel;
using Newtonsoft.Json;
using Presentation.Infra.Collections;
using System;
using WebserviceClients.Rest;
using Constantes = Constants.VO;

namespace WelnoVia.ViewModels
{
    public class AprovacaoDeMedicaoViewModel : VmBase
    {
        private readonly AprovacaoDTO aprovacao;
        private readonly MedicaoDeServicoDTO medicao;

        public bool IsBotaoAprovarVisivel
        {
            get
            {
                // Both buttons are hidden once the request is no longer pending, so this view
                // cannot evaluate it a second time. A pending request still needs permission 1199,
                // the same code for both buttons.
                if (aprovacao.CodigoDaSituacao != Constantes.SituacaoDeAprovacaoVO.Pendente.Codigo) return false;
                return Login.PodeAcessar(1199);
            }
        }
        public bool IsBotaoIndeferirVisivel
        {
            get
            {
                if (aprovacao.CodigoDaSituacao != Constantes.SituacaoDeAprovacaoVO.Pendente.Codigo) return false;
                return Login.PodeAcessar(1199);
            }
        }

        public DateTime DataDaSolicitacao => aprovacao.DataDaSolicitacao;
        public string NomeDoUsuarioSolicitante => aprovacao.UsuarioSolicitante.Nome;
        public string NomeDaEmpresa => aprovacao.Empresa.Nome;

        public int IdOrdemDeCompra => medicao.IdOrdemDeCompra;
        public int IdMedicao => medicao.Id;
        public string NumeroDoPedido => medicao.NumeroDoPedido;
        public string NomeDoFornecedor => medicao.NomeDoFornecedor;
        public string DiscriminacaoDoServico => medicao.DiscriminacaoDoServico;
        public string AbreviaturaDaUnidadeDeMedida => medicao.AbreviaturaDaUnidadeDeMedida;
        public decimal QuantidadeContratada => medicao.QuantidadeContratada;
        public decimal QuantidadeDemaisMedicoes => medicao.QuantidadeDemaisMedicoes;
        public DateTime DataDaMedicao => medicao.DataDeRealizacao;
        public decimal QuantidadeMedida => medicao.QuantidadeMedida;
        public decimal PrecoUnitario => medicao.PrecoUnitario;
        public decimal ValorTotal => medicao.ValorTotal;

        /// <summary>
        /// The null-conditional makes the name null instead of throwing when the stored code
        /// matches no known situation.
        /// </summary>
        public string NomeDaSituacao => Constantes.SituacaoDeAprovacaoVO.Situacao(aprovacao.CodigoDaSituacao)?.Nome;
        public string Justificativa => aprovacao.Justificativa;

        private readonly IViewServices viewServices = new ViewServices();
        /// <summary>
        /// The collection is get-only, so bindings always see the same instance and its contents
        /// change in place. Each item wraps one entry line in a PartidaVM.
        /// </summary>
        public ExtendedObservableCollection<PartidaVM> PartidasContabeis { get; } = new ExtendedObservableCollection<PartidaVM>();

        public AprovacaoDeMedicaoViewModel(AprovacaoDTO aprovacao)
        {
            this.aprovacao = aprovacao;
            // The measurement is read from Dados once, here. Every measurement property reflects
            // this snapshot, and later changes to Dados are not seen.
            medicao = JsonConvert.DeserializeObject<MedicaoDeServicoDTO>(aprovacao.Dados);
        }

        public bool Aprova()
        {
            // These three values are captured before any change, so the catch block can put the
            // DTO back as it was.
            var situacao = aprovacao.CodigoDaSituacao;
            var dataDaAvaliacao = aprovacao.DataDaAvaliacao;
            var usuarioAvaliador = aprovacao.UsuarioAvaliador;
            try
            {
                // The wait cursor appears before the confirmation dialog. The finally block
                // restores the default cursor on every exit, including a cancelled confirmation.
                viewServices.ShowWaitCursor();
                // Cancelling returns false before the DTO is touched, so nothing needs restoring.
                if (!viewServices.Confirm("Confirma aprovação da solicitação?")) return false;
                // The status, evaluation date and evaluator are set on the DTO before the post; if
                // the post throws, the catch block restores them and the method returns false.
                aprovacao.CodigoDaSituacao = Constantes.SituacaoDeAprovacaoVO.Aprovada.Codigo;
                aprovacao.DataDaAvaliacao = DateTime.Now;
                aprovacao.UsuarioAvaliador = new AprovacaoDTO.UsuarioDTO { Id = Login.Usuario.Id, Nome = Login.Usuario.Nome };
                var rt = RestClient.Post<IdentificadorDTO>("AdministracaoAPI/Aprovacoes/SalvaAprovacao", aprovacao);
                // The server's timestamp is kept on the DTO and is sent with the rest of the
                // approval on any later post.
                aprovacao.TimeStamp = rt.TimeStamp;
                return true;
            }
            catch (Exception ex)
            {
                aprovacao.CodigoDaSituacao = situacao;
                aprovacao.DataDaAvaliacao = dataDaAvaliacao;
                aprovacao.UsuarioAvaliador = usuarioAvaliador;
                viewServices.ShowError(ex);
                return false;
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        /// <summary>
        /// Same sequence as Aprova, with its own confirmation text and the Indeferida status code,
        /// posted to the same endpoint.
        /// </summary>
        public bool Indefere()
        {
            var situacao = aprovacao.CodigoDaSituacao;
            var dataDaAvaliacao = aprovacao.DataDaAvaliacao;
            var usuarioAvaliador = aprovacao.UsuarioAvaliador;
            try
            {
                viewServices.ShowWaitCursor();
                if (!viewServices.Confirm("Confirma indeferimento da solicitação?")) return false;
                aprovacao.CodigoDaSituacao = Constantes.SituacaoDeAprovacaoVO.Indeferida.Codigo;
                aprovacao.DataDaAvaliacao = DateTime.Now;
                aprovacao.UsuarioAvaliador = new AprovacaoDTO.UsuarioDTO { Id = Login.Usuario.Id, Nome = Login.Usuario.Nome };
                var rt = RestClient.Post<IdentificadorDTO>("AdministracaoAPI/Aprovacoes/SalvaAprovacao", aprovacao);
                aprovacao.TimeStamp = rt.TimeStamp;
                return true;
            }
            catch (Exception ex)
            {
                aprovacao.CodigoDaSituacao = situacao;
                aprovacao.DataDaAvaliacao = dataDaAvaliacao;
                aprovacao.UsuarioAvaliador = usuarioAvaliador;
                viewServices.ShowError(ex);
                return false;
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        /// <summary>
        /// Read-only wrapper around one ledger entry line. Debit and credit are nullable, so a side
        /// without an amount shows as null.
        /// </summary>
        public class PartidaVM : VmBase
        {
            private readonly LancamentoContabilDTO.Partida partida;

            public int Id => partida.Id;
            public string NomeDaContaContabil => partida.NomeDaContaContabil;
            public string NomeDaUnidadeOuCentro => partida.NomeDaUnidadeOuCentro;
            public decimal? ValorDebito => partida.ValorDebito;
            public decimal? ValorCredito => partida.ValorCredito;

            public PartidaVM(LancamentoContabilDTO.Partida partida)
            {
                this.partida = partida;
            }
        }
    }
}
