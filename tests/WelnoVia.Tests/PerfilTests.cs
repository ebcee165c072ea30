/*
 * Runs the profile view model against the live REST service. Each test builds a PerfilView and a
 * PerfilViewModel over a PerfilDTO and calls Salva. It then checks the view's DialogResult and
 * reads the profile list back from the service. Sessao enters the system once, and
 * Sessao.RespondeCaixas answers and counts the message boxes that Salva opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTransfer.DTO;
using WebserviceClients.Rest;
using WelnoVia.ViewModels;
using WelnoVia.Views;
using Xunit;

namespace WelnoVia.Tests
{
    public class PerfilTests
    {
        public PerfilTests()
        {
            // The empty Garante call forces Sessao's static constructor to run
            // EntradaNoSistema.Entra before any service call.
            Sessao.Garante();
        }

        private static List<PerfilDTO> PerfisNoServico() => RestClient.Get<List<PerfilDTO>>("AdministracaoAPI/Perfis/ListaPerfis");

        [Fact]
        public void Salva_GravaNoServicoEFechaComOK()
        {
            var perfil = new PerfilDTO();
            using (var tela = new PerfilView(perfil, false))
            {
                // A Guid in the name keeps it unique on a shared service across runs.
                var perfilViewModel = new PerfilViewModel(tela, perfil, false) { Nome = "PERFIL " + Guid.NewGuid() };
                perfilViewModel.Salva();

                Assert.Equal(DialogResult.OK, tela.DialogResult);
                // Salva must write the new Id and TimeStamp back into the same DTO, because the
                // assertions read them from perfil.
                Assert.NotEqual(0, perfil.Id);
                Assert.Contains(PerfisNoServico(), p => p.Id == perfil.Id && p.Nome == perfil.Nome && p.TimeStamp == perfil.TimeStamp);
            }
        }

        [Fact]
        public void NomeVazio_NadaEhEnviado()
        {
            // The count is taken first, so the test can show that the refused save added nothing.
            var antes = PerfisNoServico().Count;
            using (var tela = new PerfilView(new PerfilDTO(), false))
            {
                var perfilViewModel = new PerfilViewModel(tela, new PerfilDTO { Nome = " " }, false);

                // A name made only of a space must produce exactly one warning box, answered with
                // OK.
                Assert.Equal(1, Sessao.RespondeCaixas(DialogResult.OK, perfilViewModel.Salva));
                Assert.NotEqual(DialogResult.OK, tela.DialogResult);
                Assert.Equal(antes, PerfisNoServico().Count);
            }
        }

        [Fact]
        public void SegundaGravacaoComTimeStampVencido_EhRecusada()
        {
            var perfil = new PerfilDTO { Nome = "PERFIL " + Guid.NewGuid() };
            using (var tela = new PerfilView(perfil, false))
            {
                new PerfilViewModel(tela, perfil, false).Salva();
                // The copy holds the TimeStamp from the first save, which the second save of
                // perfil makes stale.
                var copiaVencida = new PerfilDTO { Id = perfil.Id, Nome = "OUTRO NOME", TimeStamp = perfil.TimeStamp };
                new PerfilViewModel(tela, perfil, false).Salva();

                // The earlier saves left OK here, so it is reset to let the next check prove the
                // refused save did not touch it.
                tela.DialogResult = DialogResult.None;
                Assert.Equal(1, Sessao.RespondeCaixas(DialogResult.OK, new PerfilViewModel(tela, copiaVencida, false).Salva));
                Assert.Equal(DialogResult.None, tela.DialogResult);
                // The stored name is still perfil's, not "OUTRO NOME".
                Assert.Contains(PerfisNoServico(), p => p.Id == perfil.Id && p.Nome == perfil.Nome);
            }
        }
    }
}
