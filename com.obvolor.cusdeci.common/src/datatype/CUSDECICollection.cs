/*
 * ArrayList types for plugin units looked up by ID, and for config items removed by value.
 * ConfigCollection's XmlInclude lets XmlSerializer handle its ConfigItem elements.
 */
using System.Collections;
using System.Xml.Serialization;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary> 插件集合类 
    ///
    /// </summary>
    public class CUSDECICollection : ArrayList
    {
        public CUSDECICollection()
        {
        }

        public void AddICUSDECIUnit(object obj)
        {
            this.Add(obj);
        }

        public object GetICUSDECIUnitByID(string ID)
        {
            try
            {
                // An element that is not an ICUSDECIUnit throws InvalidCastException. The empty
                // catch then returns null, as if no unit matched.
                foreach (ICUSDECIUnit unit in this)
                {
                    // The first unit with an equal ID is returned.
                    if (unit.ID == ID)
                        return unit;
                }
            }
            catch { }
            return null;
        }
    }

    [XmlIncludeAttribute(typeof(ConfigItem))]
    public class ConfigCollection : ArrayList
    {
        public void RemoveItem(ConfigItem obj)
        {
            // Items are matched by string value, not by reference. Only the first match is
            // removed, and returning right after Remove keeps the enumeration from continuing over
            // a modified list, which would throw.
            foreach (ConfigItem item in this)
            {
                if (item.ConfigValue == obj.ConfigValue)
                {
                    this.Remove(item);
                    return;
                }
            }
        }
        
    }

    public class ConfigItem
    {
        private string m_strValue;

        public string ConfigValue
        {
            get
            {
                return m_strValue;
            }
            set
            {
                m_strValue = value;
            }
        }
    }
}
