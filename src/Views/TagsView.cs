/*
 * Windows Forms list screen for tags: a read-only grid of Id and Nome with a toolbar to add, edit,
 * delete, view, refresh and export. The form creates a TagsViewModel and passes itself as
 * ITagsView. Each row action forwards the selected row index to that view model, then reselects a
 * row and focuses the grid. The view model calls back into EditaTag to open the single-tag dialog.
 * On load, permissions and the data source are set before the first AtualizaView, and exports work
 * from the grid as currently shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelnoVia.ViewModels;
using ExcelUtility;
using PdfUtility;
using System.Collections.Generic;
using Facilities.classes;
using DataTransfer.DTO;
using Presentation.Infra;
using Presentation.Infra.Context;
using WelnoVia.Interfaces;

namespace WelnoVia.Views
{
    public class TagsView : GRBase.generico.GenericFormChild, ITagsView, GRBase.generico.IView
    {
        private readonly TagsViewModel viewModel;

        #region Controls

        private IContainer components;
        private ToolStrip tsDireitaSuperior;
        private ToolStripButton btExcluir;
        private ToolStripButton btAlterar;
        private ToolStripButton btIncluir;
        private DataGridView grid;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btAtualizar;
        private ToolStripButton btConsultar;
        private BindingSource detalheBindingSource;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Nome;
        private ToolStripDropDownButton btExportar;
        private ToolStripMenuItem mnExportarParaExcel;
        private ToolStripMenuItem mnExportarParaPdf;

        #endregion

        public TagsView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the grid and buttons already exist when the view
            // model is handed this form.
            viewModel = new TagsViewModel(this);
        }

        /// <summary>
        /// Isolado no ViewModel o método de edição o tag (Facilita a Automação de Testes)
        /// </summary>
        /// <returns>true - Tag Editada</returns>
        public bool EditaTag(TagDTO tag, bool isModoConsulta)
        {
            // The dialog is disposed when the method returns, and only an OK result counts as an
            // edit.
            using var view = new TagView(tag, isModoConsulta);
            view.ShowDialog();
            return view.DialogResult == DialogResult.OK;
        }

        #region Override

        public override void AtribuiDataSources()
        {
            // Replaces the design-time detalheBindingSource with the view model's Detalhes list.
            grid.DataSource = viewModel.Detalhes;
        }

        public override void AtribuiPermissoes()
        {
            btIncluir.Enabled = viewModel.InclusaoHabilitada;
            btAlterar.Enabled = viewModel.AlteracaoHabilitada;
            btExcluir.Enabled = viewModel.ExclusaoHabilitada;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Events

        private void TagsView_Load(object sender, EventArgs e)
        {
            // Permissions and grid binding are set before AtualizaView loads the rows.
            AtribuiPermissoes();
            AtribuiDataSources();
            viewModel.AtualizaView();
        }

        private void TagsView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even when a child control has focus.
            // The click handlers ignore their EventArgs, which is why null is passed.
            if (e.KeyCode == Keys.Insert)
            {
                btIncluir_Click(btIncluir, null);
            }

            if (e.KeyCode == Keys.F2)
            {
                btAlterar_Click(btAlterar, null);
            }

            // Delete acts only while the grid has focus, so pressing the key elsewhere on the form
            // removes no tag.
            if (e.KeyCode == Keys.Delete && grid.Focused)
            {
                btExcluir_Click(btExcluir, null);
            }

            if (e.KeyCode == Keys.F5)
            {
                btAtualizar_Click(btAtualizar, null);
            }

            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a column header (row -1) opens no edit.
            if (e.RowIndex < 0)
            {
                return;
            }
            btAlterar_Click(btAlterar, null);
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting uses the column's bound property name, Id or Nome, not its header text.
            viewModel.OrdenaTags(grid.Columns[e.ColumnIndex].DataPropertyName);
        }

        private void btIncluir_Click(object sender, EventArgs e)
        {
            viewModel.IncluiTag();
            // Selects the last grid row after the add. With a RowCount of 5, that is index 4.
            DataGridFacilities.SelectRow(grid, grid.RowCount - 1);
            grid.Focus();
        }

        private void btAlterar_Click(object sender, EventArgs e)
        {
            // The index is read before the edit and reselected afterwards, so the selection
            // returns to the same row position.
            var selIndex = DataGridFacilities.SelectedIndex(grid);
            viewModel.AlteraTag(selIndex);
            DataGridFacilities.SelectRow(grid, selIndex);
            grid.Focus();
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            // The same row position is reselected after the delete.
            var selIndex = DataGridFacilities.SelectedIndex(grid);
            viewModel.ExcluiTag(selIndex);
            DataGridFacilities.SelectRow(grid, selIndex);
            grid.Focus();
        }

        private void btConsultar_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaTag(DataGridFacilities.SelectedIndex(grid));
            grid.Focus();
        }

        private void btAtualizar_Click(object sender, EventArgs e)
        {
            viewModel.AtualizaView();
            grid.Focus();
        }

        private void mnExportarParaExcel_Click(object sender, EventArgs e)
        {
            try
            {
                showWaitCursor();
                // Exports the grid as displayed, titled with the form's caption.
                XlsViewer.View(grid, Context.NomeDoAplicativo, this.Text);
            }
            catch(Exception err)
            {
                showMessage(err);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void mnExportarParaPdf_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the print setup returns before the wait cursor is shown, and the
                // finally still resets the cursor.
                using var fConfiguracao = new  GRBase.generico.FConfiguraImpressao();
                if (fConfiguracao.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                showWaitCursor();

                var indiceDoTamanhoDaPagina = fConfiguracao.cbPapel.SelectedIndex;
                // Landscape is chosen only when the orientation combo's text is exactly Paisagem.
                // Any other text passes false.
                var isOrientacaoPaginaPaisagem = fConfiguracao.cbOrientacao.Text == "Paisagem";

                // The page size is passed as the paper combo's selected index, not as a size
                // value.
                var paths = PdfBuilder.Build(indiceDoTamanhoDaPagina, grid, this.Text, null, Context.NomeDoAplicativo, isOrientacaoPaginaPaisagem);

                var data = FileWriter.Write(paths);

                PdfViewer.View(data);
            }
            catch (Exception err)
            {
                showMessage(err);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Designer-style layout. AutoGenerateColumns is off, so only the Id and Nome columns
        /// appear. Id uses the #,##0 format, so 1234 shows as 1,234 under a comma-grouping culture.
        /// The BeginInit and SuspendLayout calls at the top pair with the EndInit and ResumeLayout
        /// calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var estiloCabecalho = new DataGridViewCellStyle();
            var estiloCelulas = new DataGridViewCellStyle();
            var estiloColunaId = new DataGridViewCellStyle();
            var estiloColunaNome = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(TagsView));
            grid = new DataGridView();
            Id = new DataGridViewTextBoxColumn();
            Nome = new DataGridViewTextBoxColumn();
            detalheBindingSource = new BindingSource(components);
            tsDireitaSuperior = new ToolStrip();
            btIncluir = new ToolStripButton();
            btAlterar = new ToolStripButton();
            btExcluir = new ToolStripButton();
            btConsultar = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btAtualizar = new ToolStripButton();
            btExportar = new ToolStripDropDownButton();
            mnExportarParaExcel = new ToolStripMenuItem();
            mnExportarParaPdf = new ToolStripMenuItem();
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)detalheBindingSource).BeginInit();
            tsDireitaSuperior.SuspendLayout();
            SuspendLayout();

            // grid
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoGenerateColumns = false;
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            estiloCabecalho.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloCabecalho.BackColor = Color.WhiteSmoke;
            estiloCabecalho.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloCabecalho.ForeColor = SystemColors.WindowText;
            estiloCabecalho.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalho.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalho.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            grid.ColumnHeadersHeight = 29;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.AddRange(new DataGridViewColumn[] { Id, Nome });
            grid.DataSource = detalheBindingSource;
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelulas.BackColor = SystemColors.Window;
            estiloCelulas.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloCelulas.ForeColor = SystemColors.ControlText;
            estiloCelulas.SelectionBackColor = SystemColors.MenuHighlight;
            estiloCelulas.SelectionForeColor = SystemColors.HighlightText;
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            grid.DefaultCellStyle = estiloCelulas;
            grid.Dock = DockStyle.Fill;
            grid.GridColor = SystemColors.ControlLight;
            grid.Location = new Point(0, 50);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.RowHeadersWidth = 51;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.RowTemplate.Height = 18;
            grid.RowTemplate.ReadOnly = true;
            grid.RowTemplate.Resizable = DataGridViewTriState.False;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.ShowCellErrors = false;
            grid.ShowCellToolTips = false;
            grid.ShowEditingIcon = false;
            grid.ShowRowErrors = false;
            grid.Size = new Size(690, 190);
            grid.TabIndex = 0;
            grid.CellDoubleClick += grid_CellDoubleClick;
            grid.ColumnHeaderMouseClick += grid_ColumnHeaderMouseClick;

            // Id
            Id.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Id.DataPropertyName = "Id";
            estiloColunaId.Alignment = DataGridViewContentAlignment.MiddleCenter;
            estiloColunaId.Format = "#,##0";
            Id.DefaultCellStyle = estiloColunaId;
            Id.HeaderText = "Id";
            Id.MinimumWidth = 6;
            Id.Name = "Id";
            Id.ReadOnly = true;
            Id.Width = 125;

            // Nome
            Nome.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Nome.DataPropertyName = "Nome";
            estiloColunaNome.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Nome.DefaultCellStyle = estiloColunaNome;
            Nome.HeaderText = "Nome";
            Nome.MinimumWidth = 6;
            Nome.Name = "Nome";
            Nome.ReadOnly = true;

            // detalheBindingSource
            detalheBindingSource.DataSource = typeof(TagsViewModel.Detalhe);

            // tsDireitaSuperior
            tsDireitaSuperior.BackColor = Color.LightSteelBlue;
            tsDireitaSuperior.GripStyle = ToolStripGripStyle.Hidden;
            tsDireitaSuperior.ImageScalingSize = new Size(20, 20);
            tsDireitaSuperior.Items.AddRange(new ToolStripItem[] { btIncluir, btAlterar, btExcluir, btConsultar, toolStripSeparator1, btAtualizar, btExportar });
            tsDireitaSuperior.Location = new Point(0, 0);
            tsDireitaSuperior.MinimumSize = new Size(0, 50);
            tsDireitaSuperior.Name = "tsDireitaSuperior";
            tsDireitaSuperior.Padding = new Padding(4);
            tsDireitaSuperior.RenderMode = ToolStripRenderMode.System;
            tsDireitaSuperior.Size = new Size(690, 50);
            tsDireitaSuperior.TabIndex = 1;

            // btIncluir
            btIncluir.Font = new Font("Segoe UI", 8.25F);
            btIncluir.Image = (Image)resources.GetObject("btIncluir.Image");
            btIncluir.ImageScaling = ToolStripItemImageScaling.None;
            btIncluir.ImageTransparentColor = Color.Magenta;
            btIncluir.Margin = new Padding(0, 1, 4, 0);
            btIncluir.Name = "btIncluir";
            btIncluir.Size = new Size(50, 41);
            btIncluir.Text = "Incluir";
            btIncluir.TextImageRelation = TextImageRelation.ImageAboveText;
            btIncluir.Click += btIncluir_Click;

            // btAlterar
            btAlterar.Font = new Font("Segoe UI", 8.25F);
            btAlterar.Image = (Image)resources.GetObject("btAlterar.Image");
            btAlterar.ImageScaling = ToolStripItemImageScaling.None;
            btAlterar.ImageTransparentColor = Color.Magenta;
            btAlterar.Margin = new Padding(0, 1, 4, 0);
            btAlterar.Name = "btAlterar";
            btAlterar.Size = new Size(58, 41);
            btAlterar.Text = "Alterar ";
            btAlterar.TextImageRelation = TextImageRelation.ImageAboveText;
            btAlterar.ToolTipText = "Alterar (F2)";
            btAlterar.Click += btAlterar_Click;

            // btExcluir
            btExcluir.Font = new Font("Segoe UI", 8.25F);
            btExcluir.Image = (Image)resources.GetObject("btExcluir.Image");
            btExcluir.ImageScaling = ToolStripItemImageScaling.None;
            btExcluir.ImageTransparentColor = Color.Magenta;
            btExcluir.Margin = new Padding(0, 1, 4, 0);
            btExcluir.Name = "btExcluir";
            btExcluir.Size = new Size(51, 41);
            btExcluir.Text = "Excluir";
            btExcluir.TextImageRelation = TextImageRelation.ImageAboveText;
            btExcluir.Click += btExcluir_Click;

            // btConsultar
            btConsultar.Font = new Font("Segoe UI", 8.25F);
            btConsultar.Image = Properties.Resources.page_white_find;
            btConsultar.ImageScaling = ToolStripItemImageScaling.None;
            btConsultar.ImageTransparentColor = Color.Magenta;
            btConsultar.Margin = new Padding(0, 1, 4, 0);
            btConsultar.Name = "btConsultar";
            btConsultar.Size = new Size(72, 41);
            btConsultar.Text = "Consultar";
            btConsultar.TextImageRelation = TextImageRelation.ImageAboveText;
            btConsultar.Click += btConsultar_Click;

            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 42);

            // btAtualizar
            btAtualizar.Font = new Font("Segoe UI", 8.25F);
            btAtualizar.Image = (Image)resources.GetObject("btAtualizar.Image");
            btAtualizar.ImageScaling = ToolStripItemImageScaling.None;
            btAtualizar.ImageTransparentColor = Color.Magenta;
            btAtualizar.Margin = new Padding(0, 1, 4, 0);
            btAtualizar.Name = "btAtualizar";
            btAtualizar.Size = new Size(66, 41);
            btAtualizar.Text = "Atualizar";
            btAtualizar.TextImageRelation = TextImageRelation.ImageAboveText;
            btAtualizar.ToolTipText = "Atualizar (F5)";
            btAtualizar.Click += btAtualizar_Click;

            // btExportar
            btExportar.DropDownItems.AddRange(new ToolStripItem[] { mnExportarParaExcel, mnExportarParaPdf });
            btExportar.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btExportar.Image = Properties.Resources.baseline_get_app_black_18dp;
            btExportar.ImageScaling = ToolStripItemImageScaling.None;
            btExportar.ImageTransparentColor = Color.Magenta;
            btExportar.Margin = new Padding(0, 1, 4, 0);
            btExportar.Name = "btExportar";
            btExportar.Size = new Size(74, 41);
            btExportar.Text = "Exportar";
            btExportar.TextImageRelation = TextImageRelation.ImageAboveText;

            // mnExportarParaExcel
            mnExportarParaExcel.Image = Properties.Resources.page_white_excel;
            mnExportarParaExcel.ImageScaling = ToolStripItemImageScaling.None;
            mnExportarParaExcel.Name = "mnExportarParaExcel";
            mnExportarParaExcel.ShortcutKeys = Keys.F6;
            mnExportarParaExcel.Size = new Size(224, 26);
            mnExportarParaExcel.Text = "Excel";
            mnExportarParaExcel.Click += mnExportarParaExcel_Click;

            // mnExportarParaPdf
            mnExportarParaPdf.Image = Properties.Resources.page_white_acrobat;
            mnExportarParaPdf.ImageScaling = ToolStripItemImageScaling.None;
            mnExportarParaPdf.Name = "mnExportarParaPdf";
            mnExportarParaPdf.ShortcutKeys = Keys.F7;
            mnExportarParaPdf.Size = new Size(224, 26);
            mnExportarParaPdf.Text = "Pdf";
            mnExportarParaPdf.Click += mnExportarParaPdf_Click;

            // TagsView
            AutoScaleDimensions = new SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(690, 240);
            Controls.Add(grid);
            Controls.Add(tsDireitaSuperior);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MinimizeBox = false;
            Name = "TagsView";
            Text = "165 - Tags";
            Load += TagsView_Load;
            KeyDown += TagsView_KeyDown;
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)detalheBindingSource).EndInit();
            tsDireitaSuperior.ResumeLayout(false);
            tsDireitaSuperior.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
