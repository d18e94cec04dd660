// Stand-in for the host program's enum display text attribute (BelteLin.Infrastructure.Utilities.Attributes).
using System;

namespace BelteLin.Infrastructure.Utilities.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class DisplayStringAttribute : Attribute
    {
        public DisplayStringAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }
}
