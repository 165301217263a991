using System.Reflection;
using System.Resources;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// Provides access to string resources
    /// </summary>
    static class ResourceProvider
    {
        /// <summary>
        /// Handle for string resource manager instance
        /// </summary>
        private static readonly ResourceManager stringResourceManager = 
            new ResourceManager("Alrovik.BinaryCoder.Resources.StringResources", 
                                 Assembly.GetExecutingAssembly());

        #region Static methods
        /// <summary>
        /// Gets a string from string resource file
        /// </summary>
        /// <param name="identifier">Identifier of resource</param>
        /// <returns>Value of resource</returns>
        public static string GetString(string identifier)
        {
            // Returns null when the identifier has no entry; lookups use the current UI culture.
            return stringResourceManager.GetString(identifier);
        }
        #endregion
    }
}
