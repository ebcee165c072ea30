using System.Windows.Forms;

namespace GRBase.generico
{
    /// <summary>
    /// Base dos diálogos de cadastro, abertos de forma modal.
    /// </summary>
    public class GenericFormModal : Form, IView
    {
        public virtual void AtribuiDataBindings()
        {
        }

        public virtual void AplicaModoConsulta()
        {
        }
    }
}
