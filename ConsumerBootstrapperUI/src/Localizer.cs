/*
 * Returns the setup screen's texts by key from the string table Localizer.resx, which is embedded
 * in this assembly under this class's name. One instance serves the whole setup.
 */
using System.Resources;

namespace ConsumerBootstrapperUI
{
    public class Localizer
    {
        private static readonly Localizer instance = new Localizer();
        private readonly ResourceManager resources = new ResourceManager(typeof(Localizer));

        private Localizer()
        {
        }

        public static Localizer GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Text for the key in the current UI culture, or null when the table has no such key.
        /// </summary>
        public string GetLocalizedString(string key)
        {
            return resources.GetString(key);
        }
    }
}
