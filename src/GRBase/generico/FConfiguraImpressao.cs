using System.Drawing;
using System.Windows.Forms;
using PdfUtility;

namespace GRBase.generico
{
    /// <summary>
    /// Escolha do papel e da orientação de uma impressão em PDF.
    /// </summary>
    public class FConfiguraImpressao : Form
    {
        public ComboBox cbPapel;
        public ComboBox cbOrientacao;
        private Label lbPapel;
        private Label lbOrientacao;
        private Button btOk;
        private Button btCancelar;

        public FConfiguraImpressao()
        {
            InitializeComponent();
            // The items come from NomesDosPapeis, so SelectedIndex lines up with the paper index
            // that PdfBuilder.Build receives.
            cbPapel.Items.AddRange(PdfBuilder.NomesDosPapeis);
            cbPapel.SelectedIndex = 0;
            // The defaults are the first paper and "Retrato"; index 1 means "Paisagem".
            cbOrientacao.SelectedIndex = 0;
        }

        #region Designer

        private void InitializeComponent()
        {
            lbPapel = new Label();
            cbPapel = new ComboBox();
            lbOrientacao = new Label();
            cbOrientacao = new ComboBox();
            btOk = new Button();
            btCancelar = new Button();
            SuspendLayout();

            // lbPapel
            lbPapel.AutoSize = true;
            lbPapel.Location = new Point(12, 15);
            lbPapel.Text = "Papel";

            // cbPapel
            cbPapel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPapel.Location = new Point(90, 12);
            cbPapel.Name = "cbPapel";
            cbPapel.Size = new Size(150, 21);
            cbPapel.TabIndex = 0;

            // lbOrientacao
            lbOrientacao.AutoSize = true;
            lbOrientacao.Location = new Point(12, 42);
            lbOrientacao.Text = "Orientação";

            // cbOrientacao
            cbOrientacao.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOrientacao.Items.AddRange(new object[] { "Retrato", "Paisagem" });
            cbOrientacao.Location = new Point(90, 39);
            cbOrientacao.Name = "cbOrientacao";
            cbOrientacao.Size = new Size(150, 21);
            cbOrientacao.TabIndex = 1;

            // btOk
            btOk.DialogResult = DialogResult.OK;
            btOk.Location = new Point(84, 75);
            btOk.Name = "btOk";
            btOk.Size = new Size(75, 23);
            btOk.TabIndex = 2;
            btOk.Text = "OK";

            // btCancelar
            btCancelar.DialogResult = DialogResult.Cancel;
            btCancelar.Location = new Point(165, 75);
            btCancelar.Name = "btCancelar";
            btCancelar.Size = new Size(75, 23);
            btCancelar.TabIndex = 3;
            btCancelar.Text = "Cancelar";

            // FConfiguraImpressao
            AcceptButton = btOk;
            CancelButton = btCancelar;
            ClientSize = new Size(254, 110);
            Controls.AddRange(new Control[] { lbPapel, cbPapel, lbOrientacao, cbOrientacao, btOk, btCancelar });
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FConfiguraImpressao";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Configuração da impressão";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
