/*
 * Supplies a DDretList of T for a key and string parameters.
 */
using pelveRel;

namespace fenvoBex.Interfaces
{
    public interface IListValueInit<T>
    {
        DDretList<T> GetList(string key, params string[] parameter);
    }
}
