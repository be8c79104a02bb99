namespace solvaFen.Interfaces;
/// <summary>
/// a menu item of a navigation menu; its members are bound by name
/// </summary>
public interface IBaseMenuModel
{
}
