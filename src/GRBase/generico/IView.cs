using System.Windows.Forms;

namespace GRBase.generico
{
    /// <summary>
    /// O que um view model pede ao seu formulário: fechá-lo com um resultado.
    /// </summary>
    public interface IView
    {
        DialogResult DialogResult { get; set; }
    }
}
