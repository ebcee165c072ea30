/*
 * Checks how ParametroDeSistemaDTO reads its Valor text as a bool and as a date, and how
 * RestClient reports a call the service refuses.
 */
using System;
using DataTransfer.DTO;
using WebserviceClients.Rest;
using Xunit;

namespace WelnoVia.Tests
{
    public class RegrasTests
    {
        /// <summary>
        /// Only "Sim" and "1" turn the flag on; "True" and null are both off.
        /// </summary>
        [Theory]
        [InlineData("Sim", true)]
        [InlineData("1", true)]
        [InlineData("Não", false)]
        [InlineData("0", false)]
        [InlineData("True", false)]
        [InlineData(null, false)]
        public void ValorAsBool_LigadoSoComSimOu1(string valor, bool esperado)
        {
            Assert.Equal(esperado, new ParametroDeSistemaDTO { Valor = valor }.ValorAsBool);
        }

        [Fact]
        public void ValorAsDateTime_LeOTextoDaContabilidadeEOResto_EhMinValue()
        {
            // Text in "yyyy-MM-dd HH:mm:ss" form is parsed, while any other form, such as
            // "06/05/2024", yields DateTime.MinValue instead of throwing.
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), new ParametroDeSistemaDTO { Valor = "2024-05-06 07:08:09" }.ValorAsDateTime);
            Assert.Equal(DateTime.MinValue, new ParametroDeSistemaDTO { Valor = "06/05/2024" }.ValorAsDateTime);
        }

        [Fact]
        public void ChamadaRecusada_ChegaComoExcecaoComAMensagemDoServico()
        {
            // Id 999 is unknown to the service, and its refusal must arrive as an
            // InvalidOperationException whose Message is the service's text unchanged.
            var erro = Assert.Throws<InvalidOperationException>(() =>
                RestClient.Post("AdministracaoAPI/ParametrosDeSistema/SalvaParametros", new[] { new ParametroDeSistemaDTO { Id = 999, Nome = "INEXISTENTE" } }));
            Assert.Equal("Parâmetro INEXISTENTE não encontrado.", erro.Message);
        }
    }
}
