using System;
using System.Windows.Forms;

namespace Presentation.Infra
{
    /// <summary>
    /// Seleção de linhas em grades de uma linha selecionada por vez.
    /// </summary>
    public static class DataGridFacilities
    {
        /// <summary>
        /// O índice da linha selecionada, ou -1 quando não há nenhuma.
        /// </summary>
        public static int SelectedIndex(DataGridView grid)
        {
            return grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].Index : -1;
        }

        /// <summary>
        /// Seleciona a linha <paramref name="indice"/>, ou a última quando a grade tem menos linhas;
        /// um índice negativo ou uma grade vazia não mudam nada.
        /// </summary>
        public static void SelectRow(DataGridView grid, int indice)
        {
            if (indice < 0 || grid.RowCount == 0)
            {
                return;
            }

            var linha = grid.Rows[Math.Min(indice, grid.RowCount - 1)];
            grid.CurrentCell = linha.Cells[0];
            linha.Selected = true;
        }
    }
}
