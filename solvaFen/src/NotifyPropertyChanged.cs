using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace solvaFen;
/// <summary>
/// base class for models and view models that tell bindings about changed properties
/// </summary>
[Serializable]
public abstract class NotifyPropertyChanged : INotifyPropertyChanged
{
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged; called from a property setter, the name is that of the property.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
