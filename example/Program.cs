/*
 * Walks Config's public properties, reading each as a static value through reflection, and prints
 * one line per value. A list prints one line per item, showing the item's public properties as
 * Name=value pairs joined by commas, in whatever order reflection returns them.
 */
namespace JalbeRex.Application.Components.Example
{
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Linq;

    public class Program
    {
        public static void Main()
        {
            foreach (var property in typeof(Config).GetProperties())
            {
                try
                {
                    var value = property.GetValue(null);
                    if (value is IList list)
                    {
                        foreach (var item in list)
                        {
                            Console.WriteLine(property.Name + ": " + string.Join(", ", item.GetType().GetProperties().Select(x => x.Name + "=" + x.GetValue(item))));
                        }
                    }
                    else
                    {
                        Console.WriteLine(property.Name + ": " + value);
                    }
                }
                catch (Exception e) when (e.InnerException is ConfigurationErrorsException)
                {
                    // GetValue wraps an exception thrown by a getter in a
                    // TargetInvocationException, so the filter looks at InnerException. Only
                    // configuration errors are printed, in place of the property's value, and the
                    // loop then goes on; other exceptions propagate.
                    Console.WriteLine(property.Name + ": " + e.InnerException.Message);
                }
            }
        }
    }
}
