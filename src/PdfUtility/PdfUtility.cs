using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace PdfUtility
{
    /// <summary>
    /// Montagem de um relatório em PDF a partir de uma grade.
    /// </summary>
    public static class PdfBuilder
    {
        /// <summary>
        /// Os papéis aceitos, na ordem do índice que <see cref="Build"/> recebe.
        /// </summary>
        public static readonly string[] NomesDosPapeis = { "A4", "A3", "Carta", "Ofício" };

        private static readonly PageSize[] papeis = { PageSize.A4, PageSize.A3, PageSize.Letter, PageSize.Legal };

        static PdfBuilder()
        {
            // Where the system has no Arial (outside Windows), the text falls back to the fonts
            // that come with PDFsharp.
            GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
        }

        private const double Margem = 36;
        private const double AlturaDaLinha = 14;

        /// <summary>
        /// Dispõe as colunas visíveis da grade como uma tabela em páginas do papel e da orientação
        /// pedidos, com o título, o subtítulo e, no rodapé, o nome do aplicativo e o número da página.
        /// </summary>
        public static PdfDocument Build(int indiceDoTamanhoDaPagina, DataGridView grid, string titulo, string subtitulo, string nomeDoAplicativo, bool isPaisagem)
        {
            var colunas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var fonte = new XFont("Arial", 8);
            var fonteDoTitulo = new XFont("Arial", 12, XFontStyleEx.Bold);
            var documento = new PdfDocument();
            documento.Info.Title = titulo;
            documento.Info.Creator = nomeDoAplicativo;

            var linha = 0;
            do
            {
                var pagina = documento.AddPage();
                pagina.Size = papeis[Math.Max(0, indiceDoTamanhoDaPagina)];
                pagina.Orientation = isPaisagem ? PageOrientation.Landscape : PageOrientation.Portrait;
                using (var grafico = XGraphics.FromPdfPage(pagina))
                {
                    var largura = pagina.Width.Point - 2 * Margem;
                    var escala = largura / Math.Max(1, colunas.Sum(c => c.Width));
                    var y = Margem;
                    grafico.DrawString(titulo, fonteDoTitulo, XBrushes.Black, Margem, y + 12);
                    y += 20;
                    if (!string.IsNullOrEmpty(subtitulo))
                    {
                        grafico.DrawString(subtitulo, fonte, XBrushes.Black, Margem, y + 10);
                        y += AlturaDaLinha;
                    }

                    y = EscreveLinha(grafico, fonte, colunas.Select(c => c.HeaderText), colunas, escala, y);
                    grafico.DrawLine(XPens.Black, Margem, y, Margem + largura, y);
                    for (; linha < grid.RowCount && y + AlturaDaLinha < pagina.Height.Point - 2 * Margem; linha++)
                    {
                        var celulas = grid.Rows[linha].Cells;
                        y = EscreveLinha(grafico, fonte, colunas.Select(c => celulas[c.Index].FormattedValue?.ToString()), colunas, escala, y);
                    }

                    grafico.DrawString($"{nomeDoAplicativo} - página {documento.PageCount}", fonte, XBrushes.Black, Margem, pagina.Height.Point - Margem);
                }
            }
            while (linha < grid.RowCount);

            return documento;
        }

        private static double EscreveLinha(XGraphics grafico, XFont fonte, IEnumerable<string> textos, List<DataGridViewColumn> colunas, double escala, double y)
        {
            var x = Margem;
            var i = 0;
            foreach (var texto in textos)
            {
                var largura = colunas[i++].Width * escala;
                grafico.DrawString(texto ?? "", fonte, XBrushes.Black, new XRect(x + 2, y, largura - 4, AlturaDaLinha), XStringFormats.CenterLeft);
                x += largura;
            }
            return y + AlturaDaLinha;
        }
    }

    public static class FileWriter
    {
        /// <summary>
        /// Grava o documento num arquivo temporário com o seu título e devolve o caminho.
        /// </summary>
        public static string Write(PdfDocument documento)
        {
            var caminho = Path.Combine(Path.GetTempPath(), $"{documento.Info.Title} {DateTime.Now:yyyyMMddHHmmss}.pdf");
            documento.Save(caminho);
            return caminho;
        }
    }

    public static class PdfViewer
    {
        /// <summary>
        /// Entrega o arquivo (o PDF, ou a planilha do XlsViewer) ao programa do sistema para o seu
        /// tipo; sem um, o arquivo gravado é o resultado.
        /// </summary>
        public static void View(string caminho)
        {
            try
            {
                Process.Start(new ProcessStartInfo(caminho) { UseShellExecute = true });
            }
            catch (Win32Exception)
            {
            }
        }
    }
}
