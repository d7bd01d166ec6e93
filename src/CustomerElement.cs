/*
 * Maps one element of the customers collection to its customerKey, userName and password
 * attributes, each read as a string through the base indexer.
 */
namespace JalbeRex.Application.Components
{
    using System.Configuration;

    public class CustomerElement : ConfigurationElement
    {
        /// <summary>
        /// This is the only IsKey property here, so ElementCollection.GetElementKey returns it and
        /// customers are told apart by customerKey.
        /// </summary>
        [ConfigurationProperty("customerKey", IsKey = true)]
        public string CustomerKey
        {
            get
            {
                return (string)this["customerKey"];
            }
        }

        [ConfigurationProperty("userName")]
        public string UserName
        {
            get
            {
                return (string)this["userName"];
            }
        }

        [ConfigurationProperty("password")]
        public string Password
        {
            get
            {
                return (string)this["password"];
            }
        }
    }
}
