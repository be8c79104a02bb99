/*
 * Attribute that pairs a two-way-binding flag with the name of the member it decorates.
 */
using System.Runtime.CompilerServices;

namespace solvaFen.Attributes
{
    public sealed class TwoWayBindableAttribute : System.Attribute
    {
        public bool IsTwoWayBindable { get; set; }

        public string PropertyName { get; set; }

        /// <summary>
        /// With CallerMemberName, an omitted propertyName becomes the name of the member the
        /// attribute is applied to.
        /// </summary>
        public TwoWayBindableAttribute(bool isTwoWaybindable, [CallerMemberName] string propertyName = null)
        {
            this.IsTwoWayBindable = isTwoWaybindable;
            this.PropertyName = propertyName;
        }
    }
}
