/*
 * Mutable account record holding the typed counterparts of UserElement's attributes: idFormat is
 * the EWS IdFormat enum, LinkType is the local enum, and VipScore stays a string.
 */
namespace JalbeRex.Application.Components
{
    using Microsoft.Exchange.WebServices.Data;

    public class User
    {
        public string Email { get; set; }

        public string Domain { get; set; }

        public string Password { get; set; }

        public string AccessPoint { get; set; }

        public string CustomerKey { get; set; }

        public string VipScore { get; set; }

        public IdFormat idFormat { get; set; }

        public LinkType LinkType { get; set; }
    }
}
