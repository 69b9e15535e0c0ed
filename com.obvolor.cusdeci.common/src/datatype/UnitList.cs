/*
 * Fills a shared static Hashtable that maps unit names to assembly file names, the first time an
 * instance is created. Lookups made before any UnitList is constructed find nothing. Not every
 * value is a file name, and two keys map to "".
 */
using System.Collections;
using System.Windows.Forms;

namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    /// 报关单的单位名称，跟PlugIn目录下的DLL名称相对应
    /// </summary>
    public class UnitList
    {
        /// <summary>
        /// 各个包的名称
        /// </summary>
        public static Hashtable Name = new System.Collections.Hashtable();
        
        /// <summary>
        /// Guards the one-time fill, because Hashtable.Add throws ArgumentException for a key that
        /// is already present, which a second constructor call would cause.
        /// </summary>
        static bool inited = false;
        public UnitList()
        {
            if (!inited)
            {
                Name.Add("CustomDataManager", "com.obvolor.cusdeci.logical.CustomDataManager.dll");
                Name.Add("Logical", "com.obvolor.cusdeci.logical.dll");
                Name.Add("SystemParameter", "com.obvolor.cusdeci.logical.SystemParameter.dll");
                Name.Add("ParameterManager", "com.obvolor.cusdeci.ParameterManager.dll");
                Name.Add("UserLimitManage", "com.obvolor.cusdeci.UserLimitManage.dll");
                Name.Add("Utility", "com.obvolor.cusdeci.utility.dll");
                Name.Add("FormatConvert", "com.obvolor.cusedci.FormatConvert.dll");
                Name.Add("CUSDECI", "CUSDECI.dll");
                Name.Add("Common", "Obvolor.CUSDECI.Common.dll");                
                Name.Add("ParameterDB", "1.5.20501.127");                
                Name.Add("CustomsDeclaration", "CustomsDeclaration.dll");
                Name.Add("ValidRule", "ValidRule\\Obvolor.CUSDECI.Utility.ValidRule.dll");
                Name.Add("EPDao", "EPDao.dll");
                Name.Add("FTP", "SendRsv\\com.obvolor.cusdeci.logical.ftp.dll");
                Name.Add("EMS", "SendRsv\\com.obvolor.cusdeci.logical.ems.dll");
                // These keys exist but map to "", so a lookup succeeds and returns no file name.
                Name.Add("ZIP", "");
                Name.Add("Upgrade", "");
                Name.Add("EMVS", "com.obvolor.cusdeci.addon.emvs.dll");
                inited = true;
            }
        }
    }
}
