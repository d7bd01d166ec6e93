/*
 * Generic configuration collection that creates each entry as a new T and keys it by the property
 * that T marks IsKey.
 */
namespace JalbeRex.Application.Components
{
    using System.Configuration;
    using System.Linq;

    public class ElementCollection<T> : ConfigurationElementCollection
        where T : ConfigurationElement, new()
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new T();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Single throws unless exactly one of T's properties is marked IsKey.
            return element.ElementInformation.Properties.Cast<PropertyInformation>().Single(x => x.IsKey).Value;
        }
    }
}
