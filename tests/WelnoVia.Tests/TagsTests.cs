/*
 * Drives TagsViewModel with the test class itself as the view. When the view model asks to edit a
 * tag, EditaTag plays the dialog: it builds a TagViewModel with the name in nomeDigitado and saves
 * it unless in consultation mode. Tests set nomeDigitado, call view model actions and compare
 * tags.Detalhes with the list read back from the service. xUnit makes a fresh instance per test,
 * so the fields start clean each time. The last test instead opens the real TagsView and exports
 * its grid to a spreadsheet and a PDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DataTransfer.DTO;
using ExcelUtility;
using GRBase.generico;
using PdfUtility;
using Presentation.Infra.Context;
using WebserviceClients.Rest;
using WelnoVia.Interfaces;
using WelnoVia.ViewModels;
using WelnoVia.Views;
using Xunit;

namespace WelnoVia.Tests
{
    /// <summary>
    /// A tela de tags: TagsViewModel com uma tela de teste que edita a tag como o diálogo edita.
    /// </summary>
    public class TagsTests : ITagsView, IView
    {
        /// <summary>
        /// Built over this instance, so its view callbacks land in EditaTag.
        /// </summary>
        private readonly TagsViewModel tags;
        private string nomeDigitado;
        /// <summary>
        /// Counts EditaTag calls, so a test can prove the dialog was never opened.
        /// </summary>
        private int edicoes;

        /// <summary>
        /// EditaTag reports success only when Salva has set this to OK.
        /// </summary>
        public DialogResult DialogResult { get; set; }

        public TagsTests()
        {
            Sessao.Garante();
            tags = new TagsViewModel(this);
            // Loads the service's tags into Detalhes before any test touches rows.
            tags.AtualizaView();
        }

        /// <summary>
        /// Faz o que o diálogo faz: o nome digitado vai para o TagViewModel e Salvar o grava.
        /// </summary>
        public bool EditaTag(TagDTO tag, bool isModoConsulta)
        {
            edicoes++;
            // Reset so an OK left by an earlier edit cannot make a refused save look accepted.
            DialogResult = DialogResult.None;
            var dialogo = new TagViewModel(this, tag, isModoConsulta) { Nome = nomeDigitado };
            // In consultation mode nothing is saved, and DialogResult stays None, so the method
            // returns false.
            if (!isModoConsulta)
            {
                dialogo.Salva();
            }
            return DialogResult == DialogResult.OK;
        }

        private static List<TagDTO> TagsNoServico() => RestClient.Get<List<TagDTO>>("AdministracaoAPI/Tags/ListaTags");

        private int IncluiTag(string nome)
        {
            nomeDigitado = nome;
            tags.IncluiTag();
            // Assumes the new tag is appended: with 5 rows before, Count becomes 6 and index 5 is
            // returned.
            return tags.Detalhes.Count - 1;
        }

        [Fact]
        public void IncluiTag_GravaEAcrescentaAUltimaLinha()
        {
            var nome = "TAG " + Guid.NewGuid();
            var linha = IncluiTag(nome);

            Assert.Equal(nome, tags.Detalhes[linha].Nome);
            Assert.Contains(TagsNoServico(), t => t.Id == tags.Detalhes[linha].Id && t.Nome == nome);
        }

        [Fact]
        public void AlteraTag_MostraONomeGravado_EOTimeStampSeguePara_AProximaGravacao()
        {
            var linha = IncluiTag("ANTES " + Guid.NewGuid());
            // Two rounds, so the second save succeeds only if the row carries the TimeStamp
            // written back by the first.
            for (var vez = 1; vez <= 2; vez++)
            {
                nomeDigitado = $"DEPOIS {vez} {Guid.NewGuid()}";
                // Zero boxes means no error message was shown during the change.
                Assert.Equal(0, Sessao.RespondeCaixas(DialogResult.OK, () => tags.AlteraTag(linha)));

                Assert.Equal(nomeDigitado, tags.Detalhes[linha].Nome);
                Assert.Contains(TagsNoServico(), t => t.Id == tags.Detalhes[linha].Id && t.Nome == nomeDigitado);
            }
        }

        [Fact]
        public void ExcluiTag_SoDepoisDeConfirmada()
        {
            var linha = IncluiTag("EXCLUIR " + Guid.NewGuid());
            var id = tags.Detalhes[linha].Id;

            // Answering No to the confirmation must leave both the row and the service record; the
            // Yes answer below then removes both, checked by Id since the row index may shift.
            Assert.Equal(1, Sessao.RespondeCaixas(DialogResult.No, () => tags.ExcluiTag(linha)));
            Assert.Equal(id, tags.Detalhes[linha].Id);
            Assert.Contains(TagsNoServico(), t => t.Id == id);

            Assert.Equal(1, Sessao.RespondeCaixas(DialogResult.Yes, () => tags.ExcluiTag(linha)));
            Assert.DoesNotContain(tags.Detalhes, d => d.Id == id);
            Assert.DoesNotContain(TagsNoServico(), t => t.Id == id);
        }

        [Fact]
        public void OrdenaTags_PelaColunaClicada()
        {
            // Guarantees at least one row before sorting.
            IncluiTag("AAA " + Guid.NewGuid());
            tags.OrdenaTags("Nome");
            // Compares the rows with a sorted copy made by the default string comparer.
            Assert.Equal(tags.Detalhes.Select(d => d.Nome).OrderBy(n => n), tags.Detalhes.Select(d => d.Nome));
            tags.OrdenaTags("Id");
            Assert.Equal(tags.Detalhes.Select(d => d.Id).OrderBy(i => i), tags.Detalhes.Select(d => d.Id));
        }

        [Fact]
        public void NenhumaLinhaSelecionada_NaoFazNada()
        {
            var linhas = tags.Detalhes.Count;
            var caixas = Sessao.RespondeCaixas(DialogResult.Yes, () =>
            {
                // -1 stands for no selected row; none of the three calls may open a box or the
                // dialog, so caixas plus edicoes must be 0.
                tags.AlteraTag(-1);
                tags.ConsultaTag(-1);
                tags.ExcluiTag(-1);
            });

            Assert.Equal(0, caixas + edicoes);
            Assert.Equal(linhas, tags.Detalhes.Count);
        }

        [Fact]
        public void DialogoDaTag_RecusaNomeVazioSemEnviar()
        {
            var antes = TagsNoServico().Count;
            nomeDigitado = "";

            // The one box is the empty-name warning, and the service count is unchanged.
            Assert.Equal(1, Sessao.RespondeCaixas(DialogResult.OK, () => tags.IncluiTag()));
            Assert.Equal(antes, TagsNoServico().Count);
            Assert.NotEqual(DialogResult.OK, DialogResult);
        }

        [Fact]
        public void Exportacoes_LevamAGradeDaTelaParaPlanilhaEPdf()
        {
            // The real form is shown so its grid holds rows before exporting.
            using (var tela = new TagsView())
            {
                tela.Show();
                // Single requires exactly one DataGridView placed directly on the form.
                var grade = tela.Controls.OfType<DataGridView>().Single();
                Assert.True(grade.RowCount > 0);

                using (var planilha = new XLWorkbook(XlsViewer.View(grade, Context.NomeDoAplicativo, tela.Text)))
                {
                    var folha = planilha.Worksheet(1);
                    Assert.Equal(new[] { "Id", "Nome" }, new[] { folha.Cell(1, 1).GetString(), folha.Cell(1, 2).GetString() });
                    // The header row plus one row per grid row, so 10 grid rows end on row 11.
                    Assert.Equal(grade.RowCount + 1, folha.LastRowUsed().RowNumber());
                    Assert.Equal(grade.Rows[0].Cells[1].FormattedValue, folha.Cell(2, 2).GetString());
                }

                // The PDF is written to a file and read back with PdfPig: one landscape page
                // holding the header and the last row's name.
                var caminho = FileWriter.Write(PdfBuilder.Build(0, grade, tela.Text, null, Context.NomeDoAplicativo, true));
                using (var pdf = UglyToad.PdfPig.PdfDocument.Open(caminho))
                {
                    var pagina = pdf.GetPage(1);
                    var palavras = string.Join(" ", pagina.GetWords().Select(p => p.Text));
                    Assert.Equal(1, pdf.NumberOfPages);
                    Assert.True(pagina.Width > pagina.Height);
                    Assert.Contains("Nome", palavras);
                    Assert.Contains(grade.Rows[grade.RowCount - 1].Cells[1].FormattedValue.ToString(), palavras);
                }
            }
        }
    }
}
