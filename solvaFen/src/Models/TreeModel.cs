namespace solvaFen.Models;
/// <summary>
/// hierarchical third, fast update in specific node
/// can be used at TreeView item templates when data bindings are set
/// </summary>
public sealed class TreeModel : NotifyPropertyChanged
{
    /// <summary>
    /// True only for the moment between the two change notifications in the setter.
    /// </summary>
    private bool _update;
    public string RootNodeName { get; set; }
    public string ChildrenNodeName { get; set; }
    public string AdditionalLettering { get; set; }
    /// <summary>
    /// Write-only trigger: setting it sends a change with the given value, then resets to false and
    /// sends again, so each set reaches bindings even when true is set twice in a row.
    /// </summary>
    public bool Update
    {
        // Private getter, so outside code can only fire the signal and never read it.
        private get => _update;
        set
        {
            _update = value;
            OnPropertyChanged();
            // Reset right after the first notification so the next set is again seen as a change.
            _update = false;
            OnPropertyChanged();
        }
    }
    public TreeModel(string rootNodeName, string childrenNodeName, string additionalLettering = "")
    {
        RootNodeName = rootNodeName;
        ChildrenNodeName = childrenNodeName;
        AdditionalLettering = additionalLettering;
    }
}
