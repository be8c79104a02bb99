/*
 * Names a card and the control type of its content, text by default; ShallowCopy returns a
 * member-wise clone.
 */
namespace solvaFen.Models;
public class CardDescriptionModel(
        string name,
        ControlTypeCode contentType = ControlTypeCode.Text)
{
    public string Name { get; set; } = name;
    public ControlTypeCode ContentType { get; set; } = contentType;

    public CardDescriptionModel ShallowCopy() => (CardDescriptionModel)MemberwiseClone();
}
