/*
 * Keeps lists of styled text entries, where a marker entry stands for a line break and plain
 * strings convert implicitly to unstyled entries.
 */
namespace solvaFen.Models;
public class InfoModelList : List<InfoModel>
{
    public void AppendLine() => Add(InfoModel.NewLine);
}
/// <summary>
/// text to be displayed
/// </summary>
public class InfoModel(string text, ContentStyleCode? styleCode = null) : NotifyPropertyChanged
{
    /// <summary>
    /// Each access builds a new instance that carries the marker text.
    /// </summary>
    public static InfoModel NewLine => new("#NEWLINE#");
    public string Text
    {
        get => _text;
        set
        {
            _text = value;
            OnPropertyChanged();
        }
    }
    private string _text = text;
    public ContentStyleCode? TextStyle { get; set; } = styleCode;
    public static implicit operator InfoModel(string text) => new(text);
}
