// Stand-in for the Enterprise Library Caching Application Block (not served here): only the members that 011's
// DictionaryCache calls. CacheFactory.GetCacheManager() returns the default cache manager named by the configuration
// section "cachingConfiguration" (attribute defaultCacheManager); a manager keeps its items in memory for the life
// of the process.
using System.Collections;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Caching.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    /// <summary>A named cache of items under string keys.</summary>
    public interface ICacheManager
    {
        /// <summary>The item under the key, or null.</summary>
        object this[string key] { get; }

        /// <summary>Adds the item, replacing any item under the same key.</summary>
        void Add(string key, object value);

        void Remove(string key);
    }

    public static class CacheFactory
    {
        private static readonly Hashtable Managers = new Hashtable();

        /// <summary>The default cache manager of the configuration, the same instance on every call.</summary>
        public static ICacheManager GetCacheManager()
        {
            CacheManagerSettings settings = ConfigurationManager.GetSection("cachingConfiguration") as CacheManagerSettings;
            if (settings == null)
            {
                throw new ConfigurationErrorsException("The configuration section cachingConfiguration is missing.");
            }
            lock (Managers)
            {
                ICacheManager manager = (ICacheManager)Managers[settings.DefaultCacheManager];
                if (manager == null)
                {
                    Managers[settings.DefaultCacheManager] = manager = new CacheManager();
                }
                return manager;
            }
        }

        private class CacheManager : ICacheManager
        {
            private readonly Hashtable items = Hashtable.Synchronized(new Hashtable());

            public object this[string key]
            {
                get { return items[key]; }
            }

            public void Add(string key, object value)
            {
                items[key] = value;
            }

            public void Remove(string key)
            {
                items.Remove(key);
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Caching.Configuration
{
    /// <summary>The section cachingConfiguration: &lt;cachingConfiguration defaultCacheManager="name" /&gt;.</summary>
    public class CacheManagerSettings : ConfigurationSection
    {
        [ConfigurationProperty("defaultCacheManager", IsRequired = true)]
        public string DefaultCacheManager
        {
            get { return (string)this["defaultCacheManager"]; }
        }
    }
}
