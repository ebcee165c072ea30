/*
 * Shows a fixed-size modal dialog for one profile's name, backed by a PerfilViewModel that gets
 * this form, the profile and a view-only flag. On Load the name box is bound to the view model. In
 * view-only mode the save button is hidden. Save is handed to the view model, and cancel closes
 * the dialog.
 */
using WelnoVia.ViewModels;
using DataTransfer.DTO;
using GRBase.generico;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelnoVia.Views
{
    public class PerfilView : GenericFormModal
    {
        public PerfilView(PerfilDTO perfil, bool isModoConsulta)
        {
            InitializeComponent();
            // InitializeComponent runs first, so the controls already exist when the view model
            // receives this form.
            viewModel = new PerfilViewModel(this, perfil, isModoConsulta);
        }

        private readonly PerfilViewModel viewModel;

        #region ViewMethods

        public override void AtribuiDataBindings()
        {
            // OnPropertyChanged pushes each keystroke to Nome; the box uppercases input and caps
            // it at 60 characters.
            tbNome.DataBindings.Add("Text", viewModel, "Nome", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void AplicaModoConsulta()
        {
            btSalvar.Visible = false;
            btCancelar.Text = "Fechar";
        }

        #endregion

        #region Events

        private void view_Load(object sender, EventArgs e)
        {
            AtribuiDataBindings();

            // Bindings come first, so the name still displays when saving is hidden.
            if (viewModel.IsModoConsulta)
                AplicaModoConsulta();
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btSalvar_Click(object sender, EventArgs e)
        {
            // The form stays open here, because btSalvar sets no DialogResult.
            viewModel.Salva();
        }
        #endregion

        #region Designer

        private IContainer components;
        private TextBox tbNome;
        private Label label3;
        private Button btCancelar;
        private Button btSalvar;
        private Panel panelDados;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbNome = new TextBox();
            this.label3 = new Label();
            this.btCancelar = new Button();
            this.btSalvar = new Button();
            this.panelDados = new Panel();
            this.panelDados.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbNome
            // 
            this.tbNome.CharacterCasing = CharacterCasing.Upper;
            this.tbNome.Location = new Point(23, 35);
            this.tbNome.MaxLength = 60;
            this.tbNome.Name = "tbNome";
            this.tbNome.Size = new Size(393, 21);
            this.tbNome.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(23, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(43, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nome *";
            // 
            // btCancelar
            // 
            this.btCancelar.DialogResult = DialogResult.Cancel;
            this.btCancelar.Location = new Point(375, 107);
            this.btCancelar.Margin = new Padding(3, 3, 0, 3);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new Size(75, 23);
            this.btCancelar.TabIndex = 2;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new EventHandler(this.btCancelar_Click);
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new Point(294, 107);
            this.btSalvar.Margin = new Padding(3, 3, 0, 3);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new Size(75, 23);
            this.btSalvar.TabIndex = 1;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new EventHandler(this.btSalvar_Click);
            // 
            // panelDados
            // 
            this.panelDados.BackColor = Color.White;
            this.panelDados.BorderStyle = BorderStyle.FixedSingle;
            this.panelDados.Controls.Add(this.label3);
            this.panelDados.Controls.Add(this.tbNome);
            this.panelDados.Location = new Point(12, 12);
            this.panelDados.Margin = new Padding(0);
            this.panelDados.Name = "panelDados";
            this.panelDados.Size = new Size(438, 87);
            this.panelDados.TabIndex = 0;
            // 
            // PerfilView
            // 
            this.AcceptButton = this.btSalvar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new Size(461, 142);
            this.Controls.Add(this.panelDados);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btSalvar);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PerfilView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "014 - Perfil de usuário";
            this.Load += new EventHandler(this.view_Load);
            this.panelDados.ResumeLayout(false);
            this.panelDados.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
