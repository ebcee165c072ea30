using System;
using System.Windows.Forms;
using GRBase.Interfaces;
using Presentation.Infra.Context;

namespace GRBase
{
    /// <summary>
    /// <see cref="IViewServices"/> sobre o cursor e as caixas de mensagem do Windows Forms.
    /// </summary>
    public class ViewServices : IViewServices
    {
        public void ShowWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void ShowDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }

        public bool Confirm(string texto)
        {
            // Any answer other than Yes gives false.
            return MessageBox.Show(texto, Context.NomeDoAplicativo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void ShowError(Exception erro)
        {
            // Only Message is shown; the inner exception and the stack trace are not.
            MessageBox.Show(erro.Message, Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
