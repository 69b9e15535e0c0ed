using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using NORVATIA.WMS.Model.BaseData;
using NORVATIA.WMS.DataAccess.BaseData;

namespace NORVATIA.WMS.Common.Dictionary
{
    /// <summary>
    /// Holds one cached list of TCode per code type, keyed by the type string, so pages read code
    /// lists without querying each time.
    /// </summary>
    public class DictionaryCache
    {
        /// <summary>
        /// 字典记录离线缓存
        /// </summary>
        private static readonly ICacheManager Cache = CacheFactory.GetCacheManager();

        /// <summary>
        /// 根据类型加载字典下的全部条目
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IList<TCode> GetDictionary(string type)
        {

            // A missing key loads that type on first use, so a type not in the timer's list is
            // still served. The entry is read once, so a refresh that removes it meanwhile does not
            // turn the result into null.
            IList<TCode> list = (IList<TCode>)Cache[type];
            if (list == null)
            {
                list = LoadCode(type);
            }
            return list;
        }

        private static void AddCache(string type, IList<TCode> dictionary)
        {
            // Add replaces any entry under the same key, so a reload overwrites rather than
            // duplicates.
            Cache.Add(type, dictionary);
        }

        /// <summary>
        /// 加载所有字典
        /// </summary>
        public static void LoadDictionary()
        {
            // Called by the timer thread on every cycle to refresh every known type.
            LoadCodeType();
        }
        /// <summary>
        /// 加载所有字典类型
        /// </summary>
        private static void LoadCodeType()
        {
            using (TCodeTypeDao dao = new TCodeTypeDao())
            {
                IList<TCodeType> list = dao.GetAll();
                foreach (TCodeType codeType in list)
                {
                    // Removing before loading means a reader between the two lines sees a miss and
                    // loads the type itself.
                    Cache.Remove(codeType.CodeTypeId);
                    LoadCode(codeType.CodeTypeId);
                }
            }
        }
        /// <summary>
        /// 根据类型加载字典列表
        /// </summary>
        /// <param name="type"></param>
        private static IList<TCode> LoadCode(string type)
        {
            using (TCodeDao dao = new TCodeDao())
            {
                IList<TCode> list = dao.GetByCodeType(type);
                AddCache(type, list);
                return list;
            }
        }
        /// <summary>
        /// 重置字典
        /// </summary>
        /// <param name="type"></param>
        public static void ReloadCode(string type)
        {
            Cache.Remove(type);
            // Same remove-then-load order as the timer refresh, for one type on demand.
            LoadCode(type);

        }

    }
}
