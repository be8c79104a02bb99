namespace solvaFen.Models;
/// <summary>
/// base class for column definitions
/// e.g. for DataTable and Report columns
/// </summary>
[Serializable]
public abstract partial class BaseDataColumnModel : NotifyPropertyChanged
{
	/// <summary>
	/// real (language independent) column name in the data source
	/// </summary>
	[XmlElement(Order = 1)]
	public string Name { get; set; } = null!;
	/// <summary>
	/// real (language independent) column caption in the data source
	/// </summary>
	[XmlElement(Order = 2),DefaultValue, TwoWayBindable(true, nameof(Caption))]
	public string Caption
	{
		get => _caption;
		set
		{
			_caption = value;
			OnPropertyChanged();
		}
	}
	/// <summary>
	/// column visible status
	/// </summary>
	[XmlElement(Order = 3), DefaultValue(CanUserOverwrite = true)]
	public bool IsVisible
	{
		get => _isVisible;
		set
		{
			_isVisible = value;
			OnPropertyChanged();
		}
	}
	/// <summary>
	/// Names are quoted so an empty or blank column name still shows up in debugger and log output.
	/// </summary>
	public override string ToString() => $"'{Name}' Caption:{Caption}";
	#region  private fields
	/// <summary>
	/// Columns start visible, so a definition that never sets the flag is shown.
	/// </summary>
	private bool _isVisible = true;
	/// <summary>
	/// Starts empty rather than null, so bindings and ToString never see a null caption.
	/// </summary>
	private string _caption = string.Empty;
	#endregion private fields
}
