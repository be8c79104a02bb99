namespace solvaFen.Models;
/// <summary>
/// the parameter list the host hands over: &lt;dnparams&gt; with one &lt;param&gt; element a parameter
/// </summary>
[Serializable]
[XmlRoot("dnparams")]
public class DnParamsModel
{
    [XmlElement("param")]
    public ParameterModel[] Parameters { get; set; }
}
