/*
 * Builds one ISqlMapper per SqlMap configuration path on first request and hands out that same
 * instance on later calls.
 */
using System.Collections.Concurrent;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace DotNet.Framework.Common
{
    /// <summary>
    /// SqlMapper 管理类：每个映射器名称（SqlMap 配置文件的路径）共用一个映射器
    /// </summary>
    public static class SqlMapperManager
    {
        private static readonly ConcurrentDictionary<string, ISqlMapper> mappers = new ConcurrentDictionary<string, ISqlMapper>();
        private static readonly object buildLock = new object();

        /// <summary>
        /// 取得名称对应的映射器；首次调用时读取该 SqlMap 配置文件
        /// </summary>
        public static ISqlMapper GetMapper(string name)
        {
            ISqlMapper mapper;
            // Lock-free fast path for names already built.
            if (mappers.TryGetValue(name, out mapper))
                return mapper;
            // The lock makes Configure run at most once per name, since GetOrAdd alone may call
            // its factory concurrently and discard extra mappers.
            lock (buildLock)
            {
                return mappers.GetOrAdd(name, n => new DomSqlMapBuilder().Configure(n));
            }
        }
    }
}
