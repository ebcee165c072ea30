using System.ComponentModel;

namespace GRBase.viewModel
{
    /// <summary>
    /// Base dos view models e das linhas que eles expõem às telas WPF.
    /// </summary>
    public abstract class VmBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
