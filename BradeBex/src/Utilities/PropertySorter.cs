/*
 * Orders the properties a property grid shows for an object. PropertySorter reads each property's
 * PropertyOrderAttribute, wraps the name and order in a PropertyOrderPair, sorts the pairs and
 * then reorders the descriptors by the resulting name list. Properties without the attribute count
 * as order 0, and equal orders fall back to name order.
 */
namespace BradeBex.Utilities
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;

    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            ArrayList orderedProperties = new ArrayList();
            foreach (PropertyDescriptor pd in pdc)
            {
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];
                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    // Unattributed properties get order 0, so they sort ahead of any property with
                    // a positive order; e.g. A(2), B(none), C(1) comes out as B, C, A.
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }
            orderedProperties.Sort();

            ArrayList orderedNames = new ArrayList();
            foreach (PropertyOrderPair pop in orderedProperties)
            {
                orderedNames.Add(pop.Name);
            }

            // PropertyDescriptorCollection.Sort with a name array puts those names first, in that
            // order, and returns a new collection.
            return pdc.Sort((string[])orderedNames.ToArray(typeof(string)));
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;
        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }

        public int Order
        {
            get { return _order; }
        }
    }

    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;

        public string Name
        {
            get { return _name; }
        }

        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }

        public int CompareTo(object obj)
        {
            // Casts without a check, so comparing with anything but a PropertyOrderPair throws;
            // ties on order use culture-aware string.Compare on the names.
            int otherOrder = ((PropertyOrderPair)obj)._order;
            if (otherOrder == _order)
            {
                string otherName = ((PropertyOrderPair)obj)._name;
                return string.Compare(_name, otherName);
            }
            else
            {
                return (otherOrder > _order) ? -1 : 1;
            }
        }
    }
}
