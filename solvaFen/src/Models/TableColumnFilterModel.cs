namespace solvaFen.Models;
/// <summary>
/// holds information about user defined data filtering in grids
/// as well as the information state of the grid filtering
/// (e.g. no part of words filter or boolean filter activated)
/// </summary>
[Serializable]
public class TableColumnFilterModel : NotifyPropertyChanged
{
    /// <summary>
    /// strings for the ComboBox States (i.e. contains many each states
    /// but only for the actually displayed data after applying filters)
    /// </summary>
    [XmlIgnore, DefaultValue]
    public List<string>? StatesList { get; set; }
    /// <summary>
    /// which index in the StatesList is selected
    /// </summary>
    [XmlElement(Order = 1), DefaultValue(CanUserOverwrite = true)]
    public int SelectedIndex
    {
        // Defaults to 0, the start of StatesList.
        get => _selectedIndex;
        set
        {
            // Negative values, such as the -1 a ComboBox reports with nothing selected, are
            // ignored so the last valid index is kept.
            if (value > -1)
            {
                _selectedIndex = value;
                OnPropertyChanged();
            }
        }
    }
    /// <summary>
    /// index is set to the beginning
    /// </summary>
    [XmlIgnore]
    public bool IsFilterSetToIgnoreStates => !IsFieldFilterActive && SelectedIndex == 0;
    /// <summary>
    /// do we have a full text search active (user-value)
    /// </summary>
    [XmlElement(Order = 2), DefaultValue(CanUserOverwrite = true)]
    public bool IsFullTextSearchActive { get; set; }
    /// <summary>
    /// is user-defined filtering active
    /// </summary>
    [XmlElement(Order = 3), DefaultValue(CanUserOverwrite = true)]
    public bool IsFieldFilterActive { get; set; } = false;
    /// <summary>
    /// is the (whole text) search allowed for this column
    /// </summary>
    [XmlIgnore, DefaultValue]
    public bool IsFullTextSearchAllowed { get; set; }
    /// <summary>
    /// is the states values search allowed for this column
    /// </summary>
    [XmlIgnore, DefaultValue]
    public bool IsFieldFilterAllowed { get; set; }
    /// <summary>
    /// is the states values (boolean type) filtering allowed for this column
    /// </summary>
    [XmlElement(Order = 4), DefaultValue]
    public bool IsFieldFilterBoolean { get; set; }
    /// <summary>
    /// is the states values (int list type) filtering allowed for this column
    /// </summary>
    [XmlElement(Order = 5), DefaultValue]
    public bool IsFieldFilterIntList { get; set; }
    /// <summary>
    /// is the states values (string list type) filtering allowed for this column
    /// </summary>
    [XmlElement(Order = 6)] 
    public bool IsFieldFilterStrList { get; set; } = false;
    /// <summary>
    /// is either whole text search or field search allowed in this column
    /// </summary>
    [XmlIgnore]
    public bool IsAllowed => IsFullTextSearchAllowed || IsFieldFilterAllowed;
    /// <summary>
    /// is either whole text search or field search active in this column
    /// </summary>
    [XmlIgnore]
    public bool IsActive => IsFullTextSearchActive || IsFieldFilterActive;
    /// <summary>
    /// make copy byte-wise
    /// </summary>
    public TableColumnFilterModel ShallowCopy() => (TableColumnFilterModel)MemberwiseClone();

    #region  private fields
    /// <summary>
    /// Zero means the first entry; combined with an inactive field filter this reads as states
    /// ignored.
    /// </summary>
    private int _selectedIndex = 0;
    #endregion private fields
    #region  public properties
    /// <summary>
    /// is the filter of this column enabled
    /// </summary>
    [XmlIgnore]
    public bool IsEnabled { get; set; } = true;
    #endregion public properties
}
