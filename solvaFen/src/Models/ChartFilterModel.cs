/*
 * Declares an empty model class that holds no state or behaviour.
 */
namespace solvaFen.Models;
public class ChartFilterModel
{
}
