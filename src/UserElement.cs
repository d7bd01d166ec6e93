/*
 * Maps one element of the users collection to eight attributes, all read as raw strings through
 * the base indexer. Nothing here turns them into the enums that User holds.
 */
namespace JalbeRex.Application.Components
{
    using System.Configuration;

    public class UserElement : ConfigurationElement
    {
        /// <summary>
        /// This is the only IsKey property here, which ElementCollection.GetElementKey reads, so
        /// users are told apart by email.
        /// </summary>
        [ConfigurationProperty("email", IsKey = true)]
        public string Email
        {
            get
            {
                return (string)this["email"];
            }
        }

        [ConfigurationProperty("domain")]
        public string Domain
        {
            get
            {
                return (string)this["domain"];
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

        [ConfigurationProperty("accessPoint")]
        public string AccessPoint
        {
            get
            {
                return (string)this["accessPoint"];
            }
        }

        [ConfigurationProperty("customerKey")]
        public string CustomerKey
        {
            get
            {
                return (string)this["customerKey"];
            }
        }

        /// <summary>
        /// Text here and text in User as well, like the "5" and "0" the tests expect.
        /// </summary>
        [ConfigurationProperty("vipScore")]
        public string VipScore
        {
            get
            {
                return (string)this["vipScore"];
            }
        }

        /// <summary>
        /// Kept as text; the User counterpart is the IdFormat enum, with values such as EwsId and
        /// HexEntryId in the tests.
        /// </summary>
        [ConfigurationProperty("idFormat")]
        public string IdFormat
        {
            get
            {
                return (string)this["idFormat"];
            }
        }

        /// <summary>
        /// Kept as text; the User counterpart is the LinkType enum, Outlook or Owa.
        /// </summary>
        [ConfigurationProperty("linkType")]
        public string LinkType
        {
            get
            {
                return (string)this["linkType"];
            }
        }
    }
}
