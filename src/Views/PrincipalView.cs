/*
 * MDI main window whose Administração menu opens the tag list and the options screen as child
 * windows and the profile editor as a modal dialog. An exception while opening the options screen
 * is shown to the user instead of escaping the click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DataTransfer.DTO;
using GRBase;
using Presentation.Infra.Context;

namespace WelnoVia.Views
{
    /// <summary>
    /// Janela principal: contém as telas abertas pelo menu.
    /// </summary>
    public class PrincipalView : Form
    {
        public PrincipalView()
        {
            InitializeComponent();
        }

        #region Events

        private void mnTags_Click(object sender, EventArgs e)
        {
            // Each click creates another TagsView, so several tag lists can be open at once.
            new TagsView { MdiParent = this }.Show();
        }

        private void mnOpcoes_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening goes through a separate method so that a missing integration assembly
                // fails when AbreOpcoes is compiled, which happens inside this try.
                AbreOpcoes();
            }
            catch (Exception ex)
            {
                new ViewServices().ShowError(ex);
            }
        }

        /// <summary>
        /// A tela de opções é WPF, hospedada num ElementHost; só abre no Windows (sob Mono falta o
        /// WindowsFormsIntegration, e o erro é mostrado por quem chama).
        /// </summary>
        private void AbreOpcoes()
        {
            var tela = new Form { MdiParent = this, Text = "Opções", ClientSize = new Size(900, 600) };
            tela.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = new UserControls.OpcoesUserControl(Handle) });
            tela.Show();
        }

        private void mnPerfil_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form, so the using block releases it after it
            // closes.
            using (var view = new PerfilView(new PerfilDTO(), false))
            {
                view.ShowDialog(this);
            }
        }

        #endregion

        #region Designer

        private MenuStrip menuPrincipal;
        private ToolStripMenuItem mnAdministracao;
        private ToolStripMenuItem mnTags;
        private ToolStripMenuItem mnOpcoes;
        private ToolStripMenuItem mnPerfil;

        /// <summary>
        /// IsMdiContainer must be true here, since the menu handlers assign this form as MdiParent.
        /// </summary>
        private void InitializeComponent()
        {
            menuPrincipal = new MenuStrip();
            mnAdministracao = new ToolStripMenuItem();
            mnTags = new ToolStripMenuItem();
            mnOpcoes = new ToolStripMenuItem();
            mnPerfil = new ToolStripMenuItem();
            menuPrincipal.SuspendLayout();
            SuspendLayout();

            // menuPrincipal
            menuPrincipal.Items.AddRange(new ToolStripItem[] { mnAdministracao });
            menuPrincipal.Name = "menuPrincipal";

            // mnAdministracao
            mnAdministracao.DropDownItems.AddRange(new ToolStripItem[] { mnTags, mnOpcoes, mnPerfil });
            mnAdministracao.Name = "mnAdministracao";
            mnAdministracao.Text = "Administração";

            // mnTags
            mnTags.Name = "mnTags";
            mnTags.Text = "Tags";
            mnTags.Click += mnTags_Click;

            // mnOpcoes
            mnOpcoes.Name = "mnOpcoes";
            mnOpcoes.Text = "Opções";
            mnOpcoes.Click += mnOpcoes_Click;

            // mnPerfil
            mnPerfil.Name = "mnPerfil";
            mnPerfil.Text = "Perfil de usuário";
            mnPerfil.Click += mnPerfil_Click;

            // PrincipalView
            ClientSize = new Size(1024, 700);
            Controls.Add(menuPrincipal);
            IsMdiContainer = true;
            MainMenuStrip = menuPrincipal;
            Name = "PrincipalView";
            Text = Context.NomeDoAplicativo;
            menuPrincipal.ResumeLayout(false);
            menuPrincipal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
