/*
 * Configuration section whose customers child collection holds CustomerElement entries, each keyed
 * by its customerKey attribute.
 */
namespace JalbeRex.Application.Components
{
    using System.Configuration;

    public class CustomerInfoSection : ConfigurationSection
    {
        [ConfigurationProperty("customers")]
        public ElementCollection<CustomerElement> Customers
        {
            get
            {
                return (ElementCollection<CustomerElement>)this["customers"];
            }
        }
    }
}
