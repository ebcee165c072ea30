using System;

namespace GRBase.Interfaces
{
    /// <summary>
    /// O que um view model pede à interface: cursor, confirmação e exibição de erros.
    /// </summary>
    public interface IViewServices
    {
        void ShowWaitCursor();
        void ShowDefaultCursor();
        bool Confirm(string texto);
        void ShowError(Exception erro);
    }
}
