/*
 * Marker attribute for properties, carrying one settable CanUserOverwrite flag.
 */
using System;

namespace solvaFen.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DefaultValueAttribute : Attribute
    {
        public bool CanUserOverwrite { get; set; }
    }
}
