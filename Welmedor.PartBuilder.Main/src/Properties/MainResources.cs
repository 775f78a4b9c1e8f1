/*
 * Creates one ResourceManager the first time it is needed and reuses it; every property passes its
 * own name to Get as the resource key. If no resource file has that key, the property returns
 * null.
 */
using System.Resources;

namespace Welmedor.PartBuilder.Main.Properties
{
    /// <summary>
    /// The program's strings, read in the current UI culture from MainResources.resx and its
    /// culture versions.
    /// </summary>
    internal class MainResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Welmedor.PartBuilder.Main.Properties.MainResources", typeof(MainResources).Assembly);
                }
                return resourceMan;
            }
        }

        private static string Get(string name)
        {
            // With no culture given, GetString uses the CurrentUICulture at the moment of the call
            // and falls back to the neutral resources, so a change of UI culture applies from the
            // next property read.
            return ResourceManager.GetString(name);
        }

        /// <summary>
        /// Each key string must match the entry name in the .resx exactly; renaming a property
        /// without its string, or the reverse, makes the lookup return null.
        /// </summary>
        internal static string String1 { get { return Get("String1"); } }
        internal static string String2 { get { return Get("String2"); } }
        internal static string String3 { get { return Get("String3"); } }
        internal static string String4 { get { return Get("String4"); } }
        internal static string String5 { get { return Get("String5"); } }
        internal static string String6 { get { return Get("String6"); } }
        internal static string Message1 { get { return Get("Message1"); } }
        internal static string Message2 { get { return Get("Message2"); } }
        internal static string StringAllBlock { get { return Get("StringAllBlock"); } }
        internal static string StringAllBlockCancel { get { return Get("StringAllBlockCancel"); } }
        internal static string StringCaption { get { return Get("StringCaption"); } }
    }
}
