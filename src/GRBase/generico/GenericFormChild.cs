using System;
using System.Windows.Forms;
using GRBase.Interfaces;

namespace GRBase.generico
{
    /// <summary>
    /// Base das telas abertas dentro da janela principal (filhas MDI).
    /// </summary>
    public class GenericFormChild : Form
    {
        /// <summary>
        /// Every screen gets its own ViewServices, which has no state of its own.
        /// </summary>
        private readonly IViewServices viewServices = new ViewServices();

        /// <summary>
        /// This does nothing by default; overriding it is optional.
        /// </summary>
        public virtual void AtribuiDataSources()
        {
        }

        public virtual void AtribuiPermissoes()
        {
        }

        protected void showWaitCursor()
        {
            viewServices.ShowWaitCursor();
        }

        protected void showDefaultCursor()
        {
            viewServices.ShowDefaultCursor();
        }

        protected void showMessage(Exception erro)
        {
            // This shows only the message of the exception.
            viewServices.ShowError(erro);
        }
    }
}
