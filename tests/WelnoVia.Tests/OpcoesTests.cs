using System;
using DataTransfer.DTO;
using WelnoVia.ViewModels;
using Xunit;

namespace WelnoVia.Tests
{
    /// <summary>
    /// OpcoesViewModel sobre o serviço substituto.
    /// </summary>
    public class OpcoesTests
    {
        public OpcoesTests()
        {
            Sessao.Garante();
        }

        private static ParametroDeSistemaDTO Parametro(OpcoesViewModel opcoes, string nome) => opcoes.Parametros.Find(p => p.Nome == nome);

        [Fact]
        public void Salva_EnviaSoOValorAlterado()
        {
            var primeira = new OpcoesViewModel();
            var segunda = new OpcoesViewModel();
            Assert.Contains(primeira.Parametros, p => p.Nome == "URL_BASE");

            Parametro(segunda, "ID_PASTA_ANEXOS").Valor = "anexos-" + Guid.NewGuid();
            segunda.Salva();
            // The first screen still holds the old ID_PASTA_ANEXOS: saving it with nothing changed,
            // and then with another value changed, must not send that stale value back.
            primeira.Salva();
            Parametro(primeira, "URL_BASE").Valor = "http://localhost:5080/" + Guid.NewGuid();
            primeira.Salva();

            var relida = new OpcoesViewModel();
            Assert.Equal(Parametro(segunda, "ID_PASTA_ANEXOS").Valor, Parametro(relida, "ID_PASTA_ANEXOS").Valor);
            Assert.Equal(Parametro(primeira, "URL_BASE").Valor, Parametro(relida, "URL_BASE").Valor);
        }
    }
}
