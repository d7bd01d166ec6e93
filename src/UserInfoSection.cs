namespace JalbeRex.Application.Components
{
    using System.Configuration;

    public class UserInfoSection : ConfigurationSection
    {
        /// <summary>
        /// "users" holds the entries, keyed by email through ElementCollection's IsKey rule.
        /// </summary>
        [ConfigurationProperty("users")]
        public ElementCollection<UserElement> Users
        {
            get
            {
                return (ElementCollection<UserElement>)this["users"];
            }
        }
    }
}
