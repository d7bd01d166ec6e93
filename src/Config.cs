/*
 * Looks up application settings from the executable's configuration file and exposes them as
 * static properties, so callers never touch ConfigurationManager directly. String settings go
 * through GetValue, which rejects missing or blank entries with ConfigurationErrorsException.
 * Flags go through GetBoolean, where a missing key means false but an unparseable value throws.
 * The customerInfo and userInfo sections are reloaded on each access and mapped into new Customer
 * and User lists. IsFirstRun is the only writable state and is shared process-wide.
 */
namespace JalbeRex.Application.Components
{
    using Microsoft.Exchange.WebServices.Data;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;

    public class Config
    {
        public static int PollingFrequency
        {
            get
            {
                // The setting is in seconds and the result is in milliseconds. For example, 30
                // gives 30000, and any value below 10, including 0 or a negative number, gives
                // 10000. Non-numeric text makes Convert.ToInt32 throw.
                var pollingFrequency = Convert.ToInt32(GetValue("PollingFrequency"));
                if (pollingFrequency < 10)
                {
                    return 10000;
                }

                return pollingFrequency * 1000;
            }
        }

        public static string AADInstance
        {
            get
            {
                return GetValue("AADInstance");
            }
        }

        public static string GraphResource
        {
            get
            {
                return GetValue("GraphResource");
            }
        }

        public static string GraphVersion
        {
            get
            {
                return GetValue("GraphVersion");
            }
        }

        public static string WinLoginUrl
        {
            get
            {
                return GetValue("WinLoginUrl");
            }
        }

        public static string ClientId
        {
            get
            {
                return GetValue("ClientId");
            }
        }

        public static string Tenant
        {
            get
            {
                return GetValue("Tenant");
            }
        }

        public static string CertificatePassword
        {
            get
            {
                return GetValue("CertificatePassword");
            }
        }

        public static string OfficeUrl
        {
            get
            {
                return GetValue("OfficeUrl");
            }
        }

        public static string InteleInstance
        {
            get
            {
                return GetValue("InteleInstance");
            }
        }

        public static string PuzzelAuthEndpoint
        {
            get
            {
                return GetValue("PuzzelAuthEndpoint");
            }
        }

        public static string FileName
        {
            get
            {
                // The property name and the configuration key differ, so the file must use
                // StateFileName.
                return GetValue("StateFileName");
            }
        }

        public static string PfxCertificateName
        {
            get
            {
                return GetValue("PfxCertificateName");
            }
        }

        public static bool ForcePaddingDays
        {
            get
            {
                return GetBoolean("forcePaddingDays");
            }
        }

        public static bool GetReadEmails
        {
            get
            {
                return GetBoolean("getReadEmails");
            }
        }

        public static bool GetFromAddressFromReplyFirst
        {
            get
            {
                return GetBoolean("GetFromAddressFromReplyFirst");
            }
        }


        public static DateTime UtcSyncFrom
        {
            get
            {
                // Unlike GetValue, this setting may be absent or blank, and then syncing starts
                // from the current time. A value of 7 gives UtcNow minus seven days. A negative
                // value moves the start into the future. The time is taken again on every read, so
                // two reads differ.
                if (!string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["InitialPaddingInDays"]))
                {
                    return DateTime.UtcNow.AddDays(Convert.ToInt32(ConfigurationManager.AppSettings["InitialPaddingInDays"]) * -1);
                }
                else
                {
                    return DateTime.UtcNow;
                }
            }
        }

        public static List<Customer> Customers
        {
            get
            {
                // The section is refreshed and the configuration is reopened from disk on every
                // access. Edits to the file therefore apply without a restart, and each call
                // returns new Customer objects.
                ConfigurationManager.RefreshSection("customerInfo");
                var customerInfoSection = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).GetSection("customerInfo") as CustomerInfoSection;
                // The as cast yields null both when the section is absent and when it has another
                // type, and both cases throw.
                if (customerInfoSection == null)
                {
                    throw new ConfigurationErrorsException("Configuration error section \"customerInfo\".");
                }

                return customerInfoSection.Customers.Cast<CustomerElement>().Select(x => new Customer()
                {
                    Key = x.CustomerKey,
                    UserName = x.UserName,
                    Password = x.Password
                }).ToList();
            }
        }

        public static List<User> Accounts
        {
            get
            {
                ConfigurationManager.RefreshSection("userInfo");
                var userConfigInfoSection = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).GetSection("userInfo") as UserInfoSection;
                if (userConfigInfoSection == null)
                {
                    throw new ConfigurationErrorsException("Configuration error section \"userInfo\".");
                }

                // Blank VipScore defaults to "0" and blank IdFormat defaults to HexEntryId.
                // LinkType has no default, so a missing or unknown name makes Enum.Parse throw.
                // That parse, like the one for IdFormat, is case-sensitive, and a single bad user
                // entry fails the whole list.
                return userConfigInfoSection.Users.Cast<UserElement>().Select(x => new User()
                {
                    Email = x.Email,
                    Domain = x.Domain,
                    Password = x.Password,
                    AccessPoint = x.AccessPoint,
                    CustomerKey = x.CustomerKey,
                    VipScore = string.IsNullOrWhiteSpace(x.VipScore) ? "0" : x.VipScore,
                    idFormat = string.IsNullOrWhiteSpace(x.IdFormat) ? IdFormat.HexEntryId : (IdFormat)Enum.Parse(typeof(IdFormat), x.IdFormat),
                    LinkType = (LinkType)Enum.Parse(typeof(LinkType), x.LinkType),
                }).ToList();
            }
        }

        public static int Tries
        {
            get
            {
                // This value is fixed at 3 and is not read from configuration.
                return 3;
            }
        }

        /// <summary>
        /// This is a plain static flag shared by all callers. Nothing in this class sets or reads
        /// it.
        /// </summary>
        public static bool IsFirstRun { get; set; }


        /// <summary>
        /// A missing key returns false. A present value must parse with bool.TryParse, which
        /// accepts "true" or "false" in any letter case. An empty string fails the parse and throws
        /// instead of counting as false.
        /// </summary>
        private static bool GetBoolean(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                return false;
            }

            bool flag;
            if (!bool.TryParse(value, out flag))
            {
                throw new ConfigurationErrorsException("Configuration error field \"" + key + "\".");
            }

            return flag;
        }

        /// <summary>
        /// Whitespace-only values count as missing. Accepted values are returned untrimmed, and
        /// every property built on this method throws when its key is absent.
        /// </summary>
        private static string GetValue(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ConfigurationErrorsException("Configuration error field \"" + key + "\".");
            }

            return value;
        }
    }
}
