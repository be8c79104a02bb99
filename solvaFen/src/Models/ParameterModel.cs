namespace solvaFen.Models;
/// <summary>
/// one parameter between the host and a form: &lt;param name=".." nr=".."&gt;value&lt;/param&gt;
/// </summary>
[Serializable]
public class ParameterModel
{
    [XmlAttribute("name")]
    public string Name { get; set; }
    [XmlAttribute("nr")]
    public string Nr { get; set; }
    [XmlText]
    public string Value { get; set; }
    /// <summary>A parameter's text is its value.</summary>
    public override string ToString() => Value;
}
