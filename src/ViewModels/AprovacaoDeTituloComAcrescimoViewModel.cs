/*
 * Shows one approval request whose payload is a JSON batch of bill payments with added charges,
 * and lets the user approve or reject it. The constructor deserializes the request's Dados into
 * the batch and fills Pagamentos with one PagamentoVM per payment. The header properties read
 * straight from the request and the batch. Aprova and Indefere follow the same sequence: snapshot
 * the decision fields, ask for confirmation, stamp the decision locally, post the whole request to
 * the same endpoint, and roll back on any exception. Both action buttons are visible only while
 * the request is pending.
 */
using System;
using System.Linq;
using Constants.VO;
using DataTransfer.DTO;
using Domain.dto;
using Facilities.classes;
using GRBase;
using GRBase.Interfaces;
using GRBase.viewModel;
using Newtonsoft.Json;
using Presentation.Infra.Collections;
using WebserviceClients.Rest;

namespace WelnoVia.ViewModels
{
    public class AprovacaoDeTituloComAcrescimoViewModel : VmBase
    {
        /// <summary>
        /// Visible only while the request is still pending and the logged-in user passes
        /// Login.PodeAcessar(1199). Once the request is approved or rejected it stays hidden
        /// whatever the permission. IsBotaoIndeferirVisivel applies the identical rule.
        /// </summary>
        public bool IsBotaoAprovarVisivel
        {
            get
            {
                if (aprovacao.CodigoDaSituacao != SituacaoDeAprovacaoVO.Pendente.Codigo)
                {
                    return false;
                }
                return Login.PodeAcessar(1199);
            }
        }

        public bool IsBotaoIndeferirVisivel
        {
            get
            {
                if (aprovacao.CodigoDaSituacao != SituacaoDeAprovacaoVO.Pendente.Codigo)
                {
                    return false;
                }
                return Login.PodeAcessar(1199);
            }
        }

        public DateTime DataDaSolicitacao => aprovacao.DataDaSolicitacao;
        public string NomeDoUsuarioSolicitante => aprovacao.UsuarioSolicitante.Nome;
        public string NomeDaEmpresa => aprovacao.Empresa.Nome;

        public DateTime DataDePagamento => lote.DataDePagamento;
        /// <summary>
        /// Sum of ValorParaPagamento across the batch. For example, payments of 100.00 and 50.50
        /// give 150.50, and an empty batch gives 0.
        /// </summary>
        public decimal ValorTotal => lote.Pagamentos.Sum(p => p.ValorParaPagamento);
        /// <summary>
        /// Null when Situacao finds no entry for the code, because of the ?. operator.
        /// </summary>
        public string NomeDaSituacao => SituacaoDeAprovacaoVO.Situacao(aprovacao.CodigoDaSituacao)?.Nome;
        public string Justificativa => aprovacao.Justificativa;



        #region Local Variables
        /// <summary>
        /// The request being decided. Aprova and Indefere change this same instance, so the caller
        /// sees the new state after a successful call.
        /// </summary>
        private readonly AprovacaoDTO aprovacao;
        private readonly PagamentoDeTitulosDTO lote;
        private readonly IViewServices viewServices = new ViewServices();
        #endregion

        public ExtendedObservableCollection<PagamentoVM> Pagamentos { get; } = new ExtendedObservableCollection<PagamentoVM>();

        public AprovacaoDeTituloComAcrescimoViewModel(AprovacaoDTO aprovacao)
        {
            this.aprovacao = aprovacao;
            // Dados holds the batch as JSON. The batch is read once here, and later changes to
            // Dados are not read again.
            lote = JsonConvert.DeserializeObject<PagamentoDeTitulosDTO>(aprovacao.Dados);
            carregaPagamentos();
        }

        public bool Aprova()
        {
            // Taken before the try so the catch can restore these three fields if the post throws.
            var situacao = aprovacao.CodigoDaSituacao;
            var dataDaAvaliacao = aprovacao.DataDaAvaliacao;
            var usuarioAvaliador = aprovacao.UsuarioAvaliador;
            try
            {
                viewServices.ShowWaitCursor();

                // Cancelling returns false before any field changes, and the finally still
                // restores the cursor.
                if (!viewServices.Confirm("Confirma aprovação da solicitação?"))
                {
                    return false;
                }

                // These fields change on the local object before the post. If the post fails, the
                // catch block puts their previous values back.
                aprovacao.CodigoDaSituacao = SituacaoDeAprovacaoVO.Aprovada.Codigo;
                aprovacao.DataDaAvaliacao = DateTime.Now;
                aprovacao.UsuarioAvaliador = new AprovacaoDTO.UsuarioDTO { Id = Login.Usuario.Id, Nome = Login.Usuario.Nome };

                var result = RestClient.Post<IdentificadorDTO>("AdministracaoAPI/Aprovacoes/SalvaAprovacao", aprovacao);
                // Keeps the server-returned stamp on the request, so a later post of this object
                // carries it.
                aprovacao.TimeStamp = result.TimeStamp;

                return true;
            }
            catch (Exception err)
            {
                // Nothing was saved, so the request shows as it was and can be decided again.
                aprovacao.CodigoDaSituacao = situacao;
                aprovacao.DataDaAvaliacao = dataDaAvaliacao;
                aprovacao.UsuarioAvaliador = usuarioAvaliador;
                viewServices.ShowError(err);
                return false;
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        /// <summary>
        /// Mirror of Aprova that records Indeferida instead. It posts to the same SalvaAprovacao
        /// endpoint, and the two differ only in the situation code and the confirmation text.
        /// </summary>
        public bool Indefere()
        {
            var situacao = aprovacao.CodigoDaSituacao;
            var dataDaAvaliacao = aprovacao.DataDaAvaliacao;
            var usuarioAvaliador = aprovacao.UsuarioAvaliador;
            try
            {
                viewServices.ShowWaitCursor();

                if (!viewServices.Confirm("Confirma indeferimento da solicitação?"))
                {
                    return false;
                }

                aprovacao.CodigoDaSituacao = SituacaoDeAprovacaoVO.Indeferida.Codigo;
                aprovacao.DataDaAvaliacao = DateTime.Now;
                aprovacao.UsuarioAvaliador = new AprovacaoDTO.UsuarioDTO { Id = Login.Usuario.Id, Nome = Login.Usuario.Nome };

                var result = RestClient.Post<IdentificadorDTO>("AdministracaoAPI/Aprovacoes/SalvaAprovacao", aprovacao);
                aprovacao.TimeStamp = result.TimeStamp;

                return true;
            }
            catch (Exception err)
            {
                // Nothing was saved, so the request shows as it was and can be decided again.
                aprovacao.CodigoDaSituacao = situacao;
                aprovacao.DataDaAvaliacao = dataDaAvaliacao;
                aprovacao.UsuarioAvaliador = usuarioAvaliador;
                viewServices.ShowError(err);
                return false;
            }
            finally
            {
                viewServices.ShowDefaultCursor();
            }
        }

        #region Local Functions

        /// <summary>
        /// Clears first so a repeated call does not duplicate rows. An exception midway is shown to
        /// the user and leaves the rows added so far in place.
        /// </summary>
        private void carregaPagamentos()
        {
            try
            {
                Pagamentos.ClearAll();

                foreach (var pagamento in lote.Pagamentos)
                {
                    Pagamentos.AddItem(new PagamentoVM(pagamento));
                }
            }
            catch (Exception err)
            {
                viewServices.ShowError(err);
            }
        }
        #endregion

        #region PagamentoVM

        /// <summary>
        /// Read-only row wrapper over one batch payment. ValorTotal exposes ValorParaPagamento, and
        /// ValorPrincipal stays nullable as it is on the payment.
        /// </summary>
        public class PagamentoVM : VmBase
        {
            public int IdContaAPagar => pagamento.IdContaAPagar;
            public string NomeDoFornecedor => pagamento.NomeDoFornecedor;
            public string NumeroDocumento => pagamento.NumeroDocumento;
            public DateTime DataDeVencimento => pagamento.DataVencimento;
            public decimal? ValorPrincipal => pagamento.ValorPrincipal;
            public decimal ValorDosDescontos => pagamento.ValorDosDescontos;
            public decimal ValorDosJuros => pagamento.ValorDosJuros;
            public decimal ValorDaMulta => pagamento.ValorDaMulta;
            public decimal ValorDeOutrosAcrescimos => pagamento.ValorDeOutrosAcrescimos;
            public decimal ValorDaVariacaoCambial => pagamento.ValorDaVariacaoCambial;
            public decimal ValorTotal => pagamento.ValorParaPagamento;


            #region Local variables
            private readonly PagamentoDeTitulosDTO.Pagamento pagamento;
            #endregion

            public PagamentoVM(PagamentoDeTitulosDTO.Pagamento pagamento)
            {
                this.pagamento = pagamento;
            }
        }
        #endregion
    }
}
