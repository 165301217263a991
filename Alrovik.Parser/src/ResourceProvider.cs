using System.Reflection;
using System.Resources;

namespace Alrovik.Parser
{
    /// <summary>
    /// Resource provider class
    /// </summary>
    static class ResourceProvider
    {
        /// <summary>
        /// The base name must match the embedded .resources name; a mismatch surfaces only when a
        /// lookup is made.
        /// </summary>
        static readonly ResourceManager stringResourceManager = new ResourceManager("Alrovik.Parser.Resources.StringResources", Assembly.GetExecutingAssembly());
        
        /// <summary>
        /// Looks up the localized string for the given identifier.
        /// </summary>
        public static string GetString(string identifier)
        {
            return (stringResourceManager.GetString(identifier));
        }
    }
}
