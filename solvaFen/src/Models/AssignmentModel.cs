/*
 * Holds two captioned, observable item collections, a left side and a right side, plus a display
 * formatter that defaults to ToString.
 */
namespace solvaFen.Models;

public class AssignmentModel<T>
{
    public string? LeftSideCaption { get; set; }
    public string? RightSideCaption { get; set; }
    public ObservableCollection<T>? LeftSide { get; set; }
    public ObservableCollection<T>? RightSide { get; set; }
    public Func<T, object> DisplayFormatter { get; set; } = obj => obj.ToString()!;
}
