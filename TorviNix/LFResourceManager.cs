/*
 * Looks up a named string in the embedded TorviNix.AlvoLia resources, using the current culture.
 */
using System.Globalization;
using System.Resources;
 
namespace TorviNix
{
    //Method to get feature value from resource file
    public static class LFResourceManager
    {
        public static string GetResourceValue(string resourceName)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            ResourceManager resourceManager = new ResourceManager("TorviNix.AlvoLia", typeof(LFResourceManager).Assembly);
            // GetString falls back through parent cultures to the neutral resources, and returns
            // null when no entry matches.
            return resourceManager.GetString(resourceName, culture);
        }
    }   
}
