using System.Drawing;
using System.Windows.Forms;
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

        #region Designer

        private MenuStrip menuPrincipal;
        private ToolStripMenuItem mnAdministracao;

        private void InitializeComponent()
        {
            menuPrincipal = new MenuStrip();
            mnAdministracao = new ToolStripMenuItem();
            menuPrincipal.SuspendLayout();
            SuspendLayout();

            // menuPrincipal
            menuPrincipal.Items.AddRange(new ToolStripItem[] { mnAdministracao });
            menuPrincipal.Name = "menuPrincipal";

            // mnAdministracao
            mnAdministracao.Name = "mnAdministracao";
            mnAdministracao.Text = "Administração";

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
