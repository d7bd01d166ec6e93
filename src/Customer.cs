/*
 * Mutable holder for one customer's key, user name and password; Config.Customers yields these in
 * the tests.
 */
namespace JalbeRex.Application.Components
{
    public class Customer
    {
        public string Key { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
