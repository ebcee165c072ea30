using System;
using System.Linq;
using System.Windows.Forms;
using Facilities.classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelnoVia.Tests
{
    /// <summary>
    /// Entra no sistema como o programa entra (App.config) e responde às caixas de mensagem.
    /// </summary>
    public static class Sessao
    {
        static Sessao()
        {
            EntradaNoSistema.Entra();
        }

        public static void Garante()
        {
        }

        /// <summary>
        /// Executa a ação respondendo com <paramref name="resposta"/> a cada caixa de mensagem que
        /// ela abrir; devolve quantas caixas foram abertas.
        /// </summary>
        public static int RespondeCaixas(DialogResult resposta, Action acao)
        {
            Garante();
            var caixas = 0;
            using (var relogio = new Timer { Interval = 50 })
            {
                relogio.Tick += (s, e) =>
                {
                    foreach (var caixa in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox") && f.Visible).ToList())
                    {
                        caixas++;
                        caixa.DialogResult = resposta;
                    }
                };
                relogio.Start();
                acao();
            }
            return caixas;
        }
    }
}
