using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using PdfUtility;

namespace ExcelUtility
{
    /// <summary>
    /// Exportação de uma grade para uma planilha do Excel.
    /// </summary>
    public static class XlsViewer
    {
        /// <summary>
        /// Grava as colunas visíveis da grade, na ordem e com o texto exibidos, numa planilha e a
        /// entrega ao programa do sistema para esse tipo de arquivo. Devolve o caminho do arquivo.
        /// </summary>
        public static string View(DataGridView grid, string nomeDoAplicativo, string titulo)
        {
            var colunas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var caminho = Path.Combine(Path.GetTempPath(), $"{titulo} {DateTime.Now:yyyyMMddHHmmss}.xlsx");

            using (var planilha = new XLWorkbook())
            {
                planilha.Properties.Title = titulo;
                planilha.Properties.Author = nomeDoAplicativo;
                var folha = planilha.Worksheets.Add("Dados");
                for (var c = 0; c < colunas.Count; c++)
                {
                    folha.Cell(1, c + 1).Value = colunas[c].HeaderText;
                    for (var l = 0; l < grid.RowCount; l++)
                    {
                        folha.Cell(l + 2, c + 1).Value = grid.Rows[l].Cells[colunas[c].Index].FormattedValue?.ToString();
                    }
                }
                planilha.SaveAs(caminho);
            }

            PdfViewer.View(caminho);
            return caminho;
        }
    }
}
