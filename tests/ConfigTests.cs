/*
 * xUnit tests that check Config's static properties against the test program's configuration file.
 * Several of them then rewrite one appSettings entry through WithSetting to see how a property
 * reacts. WithSetting restores the old value in a finally block, so later checks see the original
 * file.
 */
namespace JalbeRex.Application.Components.Tests
{
    using Microsoft.Exchange.WebServices.Data;
    using System;
    using System.Configuration;
    using System.Linq;
    using Xunit;

    public class ConfigTests
    {
        [Fact]
        public void PollingFrequencyIsInMillisecondsAndAtLeastTenSeconds()
        {
            Assert.Equal(30000, Config.PollingFrequency);
            // Setting 9 must give 10000, which is ten seconds in milliseconds, the floor the test
            // name states.
            WithSetting("PollingFrequency", "9", () => Assert.Equal(10000, Config.PollingFrequency));
        }

        [Fact]
        public void RequiredSettingIsReadAndBlankThrows()
        {
            Assert.Equal("state.json", Config.FileName);
            // A single space must count as blank, and the exception message must name the
            // StateFileName key, not the FileName property.
            WithSetting("StateFileName", " ", () => Assert.Contains("StateFileName", Assert.Throws<ConfigurationErrorsException>(() => Config.FileName).Message));
        }

        [Fact]
        public void FlagIsParsedAbsentIsFalseAndOtherWordsThrow()
        {
            Assert.True(Config.ForcePaddingDays);
            // A null value makes Save remove the key, so this line checks the absent case; the
            // next line checks that "yes" is rejected.
            WithSetting("forcePaddingDays", null, () => Assert.False(Config.ForcePaddingDays));
            WithSetting("forcePaddingDays", "yes", () => Assert.Throws<ConfigurationErrorsException>(() => Config.ForcePaddingDays));
        }

        [Fact]
        public void SyncStartsPaddingDaysAgoOrNow()
        {
            var before = DateTime.UtcNow;
            // The arguments run left to right, so the upper bound is read after the property. If
            // before is 12:00 on day 10, the value must fall between 12:00 on day 8 and a later
            // time on day 8.
            Assert.InRange(Config.UtcSyncFrom, before.AddDays(-2), DateTime.UtcNow.AddDays(-2));
            WithSetting("InitialPaddingInDays", null, () => Assert.InRange(Config.UtcSyncFrom, before, DateTime.UtcNow));
        }

        [Fact]
        public void CustomersAreReadFromTheirSection()
        {
            // Assert.Equal compares the sequences item by item, so Customers must keep the order
            // of the file.
            Assert.Equal(new[] { ("one", "ann", "pw1"), ("two", "bob", "pw2") }, Config.Customers.Select(x => (x.Key, x.UserName, x.Password)));
        }

        [Fact]
        public void AccountsAreReadWithDefaultsWhereLeftOut()
        {
            // Bob's expected values (vipScore "0", HexEntryId, Outlook) are what the test name
            // counts as defaults for attributes left out.
            Assert.Equal(new[] { ("ann@one.example", "one", "5", IdFormat.EwsId, LinkType.Owa), ("bob@two.example", "two", "0", IdFormat.HexEntryId, LinkType.Outlook) }, Config.Accounts.Select(x => (x.Email, x.CustomerKey, x.VipScore, x.idFormat, x.LinkType)));
        }

        /// <summary>
        /// Opens the configuration file of the running executable, keeps key's current value,
        /// writes value, runs check, and writes the old value back even if check throws.
        /// </summary>
        private static void WithSetting(string key, string value, Action check)
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The key must already exist in the file, because the indexer yields null for an
            // absent key and reading Value would then throw.
            var old = configuration.AppSettings.Settings[key].Value;
            Save(configuration, key, value);
            try
            {
                check();
            }
            finally
            {
                Save(configuration, key, old);
            }
        }

        private static void Save(Configuration configuration, string key, string value)
        {
            // Removing first means that null leaves the key absent and any other value replaces
            // the old one.
            configuration.AppSettings.Settings.Remove(key);
            if (value != null)
            {
                configuration.AppSettings.Settings.Add(key, value);
            }

            configuration.Save();
            // Drops the cached appSettings so that the next ConfigurationManager read sees the
            // saved file.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
