/*
 * Reads appSettings entries from the configuration file of the assembly that contains this class.
 * The file is opened once into the shared Current instance, and the indexer returns an entry's
 * value, or null when the key is absent.
 */
using System.Reflection;

using System.Configuration;


namespace DRAROVIO.DB
{
    public class AppSettings
    {
        private Configuration configuration;

        private AppSettings(string assemblyPath)
        {
            configuration = ConfigurationManager.OpenExeConfiguration(assemblyPath);
        }

        public string this[string key]
        {
            get
            {
                KeyValueConfigurationElement keyValue = configuration.AppSettings.Settings[key];
                if (keyValue != null)
                {
                    return keyValue.Value;
                }
                else
                {
                    return null;
                }
            }
        }

        public static readonly AppSettings Current = new AppSettings(Assembly.GetExecutingAssembly().Location);
    }
}
