/*
 * Bundles command text, its CommandType and a parameter list describing one command.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace NORVATIA.Framework.DataAccess
{
    public sealed class SqlExtention
    {
        /// <summary>
	    /// 要执行的Sql语句或存储过程名称
	    /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Sql执行的类型
        /// </summary>
        public CommandType TextType { get; set; }

        /// <summary>
        /// Starts empty, so InParams is non-null unless a caller assigns null.
        /// </summary>
        private List<DbParameter> inParams = new List<DbParameter>();

        /// <summary>
        /// Sql参数集合
        /// </summary>
        public List<DbParameter> InParams
        {
            get { return inParams; }
            set { inParams = value; }
        }

    }
}
