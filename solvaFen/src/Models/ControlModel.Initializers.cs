using System.Data;
using System.Windows.Data;

namespace solvaFen.Models;

/// <summary>
/// The member names the forms of dnView set in object initializers. A name that means an existing
/// member reads and writes that member; the others keep their value for the form. None goes into
/// the XML.
/// </summary>
public partial class ControlModel
{
    [XmlIgnore] public string Id { get => Name; set => Name = value; }
    [XmlIgnore] public string ToolTip { get => Description; set => Description = value; }
    [XmlIgnore] public bool Required { get => IsMandatoryInput; set => IsMandatoryInput = value; }
    [XmlIgnore] public List<ControlModel> Content { get => Controls; set => Controls = value; }
    [XmlIgnore] public List<ControlModel> ControlModels { get => Controls; set => Controls = value; }
    [XmlIgnore] public List<ControlModel> ViewControls { get => Controls; set => Controls = value; }
    [XmlIgnore] public object CommandValue { get => CommandParameter; set => CommandParameter = value; }
    [XmlIgnore] public string DataTableName { get => ReferenceTableName; set => ReferenceTableName = value; }
    [XmlIgnore] public string TableName { get => ReferenceTableName; set => ReferenceTableName = value; }
    [XmlIgnore] public string ControlGroup { get => ReferenceTableName; set => ReferenceTableName = value; }
    [XmlIgnore] public string IdListToEnsureSelection { get => ReferenceTableName; set => ReferenceTableName = value; }
    [XmlIgnore] public int ColumnIndex { get => Column; set => Column = value; }
    [XmlIgnore] public int Columns { get => ColumnSpan; set => ColumnSpan = value; }
    [XmlIgnore] public int Rows { get => RowSpan; set => RowSpan = value; }
    [XmlIgnore] public IValueConverter ConverterUI { get => ValueConverter; set => ValueConverter = value; }
    [XmlIgnore] public object DefaultStartValue { get => DefaultValue; set => DefaultValue = value; }
    [XmlIgnore] public bool IsValidationActive { get; set; }
    [XmlIgnore] public bool IsAllowedNull { get; set; } = true;
    [XmlIgnore] public int Minlength { get; set; }
    [XmlIgnore] public bool HasRows { get; set; }
    [XmlIgnore] public bool IsAutoFill { get; set; } = true;
}

/// <summary>
/// The member names the forms of dnView set on a column in object initializers, read and written
/// through the members that mean them. None goes into the XML.
/// </summary>
public partial class TableColumnModel
{
    [XmlIgnore] public string ColumnName { get => Name; set => Name = value; }
    [XmlIgnore] public ControlTypeCode Type { get => ColumnType; set => ColumnType = value; }
    [XmlIgnore] public Func<DataRow, object> EditBinding { get => Formatter; set => Formatter = value; }
    [XmlIgnore] public Func<DataRow, object> TransformDataCallback { get => Formatter; set => Formatter = value; }
    [XmlIgnore] public Func<DataRow, object> Content { get => Formatter; set => Formatter = value; }
}
