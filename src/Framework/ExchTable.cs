/*
 * DataTable that also carries its key columns, used to pass rows between client and service.
 */
using System.Collections.Generic;
using System.Data;

namespace Obdalin.Framework
{
    /// <summary>
    /// 交换用的数据表, KeyList 为主键栏位
    /// </summary>
    public class ExchTable : DataTable
    {
        public int Count
        {
            get { return Rows.Count; }
        }

        public string[] KeyList { get; set; }

        /// <summary>
        /// 第一笔资料中指定栏位的值
        /// </summary>
        public Dictionary<string, object> ValueList(string[] columns)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (string column in columns)
            {
                // Needs at least one row, and each named column must exist.
                values[column] = Rows[0][column];
            }
            return values;
        }
    }
}
