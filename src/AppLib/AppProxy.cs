/*
 * Serves QC10 header and detail records from the database. Each public method takes an ExchData of
 * parameters, runs its work inside Call, and returns an ExchData that holds either a result table
 * or ErrMsg. Header reads pick one row by move method, and detail reads return every line of one
 * header key. Saves and deletes act on the first row of a packed ExchTable, building SQL from its
 * columns and KeyList. Returned tables are tagged with their table name and key columns, so later
 * Save and Delete calls can address the same rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obdalin.Framework;

namespace Obdalin.AppLib.APQC10
{
    /// <summary>
    /// 应用程序服务 QC10 模块: 检验项目表头(mesqc10h)与明细(mesqc10d1)
    /// </summary>
    public class AppProxy
    {
        /// <summary>
        /// 执行服务, 失败时回传 ErrMsg
        /// </summary>
        private static ExchData Call(Action<ExchData> action)
        {
            ExchData reply = new ExchData();
            try
            {
                // Any exception thrown here becomes reply["ErrMsg"], so callers check for that key
                // instead of catching. Keys set before the throw stay in the reply.
                action(reply);
            }
            catch (Exception ex)
            {
                reply["ErrMsg"] = ex.Message;
            }
            return reply;
        }

        //目的:依 LoadMethod 查询一笔表头
        public ExchData GetDataH(ExchData param)
        {
            return Call(reply =>
            {
                object itno;
                // With no qc_itno key, itno stays null and Convert.ToString gives an empty string,
                // which the Top and Bottom clauses ignore.
                param.TryGetValue("qc_itno", out itno);
                TagDBMoveMethod method = (TagDBMoveMethod)param["LoadMethod"];
                // 依 TagDBMoveMethod 的顺序: Top, Prev, Next, Bottom, QueryPoint
                string[] clause = {
                    "order by qc_itno", "where qc_itno < @p0 order by qc_itno desc",
                    "where qc_itno > @p0 order by qc_itno", "order by qc_itno desc", "where qc_itno = @p0" };
                // The enum value indexes clause, so reordering TagDBMoveMethod changes which query
                // runs. For example, Prev with A02 reads the greatest qc_itno below A02, giving
                // A01, and limit 1 keeps one row.
                ExchTable table = DBHelper.Query("select qc_itno,qc_itnm,qc_remark from mesqc10h "
                    + clause[(int)method] + " limit 1", Convert.ToString(itno));
                // An empty result is an error only for Next and Prev at the ends. An empty Top,
                // Bottom or QueryPoint returns an empty table instead.
                if (table.Count == 0 && method == TagDBMoveMethod.Next)
                {
                    throw new Exception("已是最后一笔资料");
                }
                if (table.Count == 0 && method == TagDBMoveMethod.Prev)
                {
                    throw new Exception("已是第一笔资料");
                }
                reply["mesqc10h"] = Named(table, "mesqc10h", "qc_itno");
            });
        }

        //目的:查询表头 MainKey 的明细
        public ExchData GetDataD1(ExchData param)
        {
            // Lines come back ordered by qc_seq and keyed on qc_itno plus qc_seq. A missing
            // MainKey makes the indexer throw, which Call turns into ErrMsg.
            return Call(reply => reply["mesqc10d1"] = Named(DBHelper.Query(
                "select qc_itno,qc_seq,qc_value from mesqc10d1 where qc_itno = @p0 order by qc_seq",
                param["MainKey"]), "mesqc10d1", "qc_itno", "qc_seq"));
        }

        public ExchData SaveDataH(ExchData param)
        {
            return Call(reply => Save((ExchTable)param["mesqc10h"]));
        }

        public ExchData DeleteH(ExchData param)
        {
            return Call(reply => Delete((ExchTable)param["mesqc10h"]));
        }

        public ExchData SaveDataD1(ExchData param)
        {
            return Call(reply => Save((ExchTable)param["mesqc10d1"]));
        }

        public ExchData DeleteD1(ExchData param)
        {
            return Call(reply => Delete((ExchTable)param["mesqc10d1"]));
        }

        /// <summary>
        /// Sets the name and keys on the same table in place and returns it.
        /// </summary>
        private static ExchTable Named(ExchTable table, string name, params string[] keys)
        {
            table.TableName = name;
            table.KeyList = keys;
            return table;
        }

        /// <summary>
        /// 新增的资料 INSERT, 其余依原主键 UPDATE
        /// </summary>
        private static void Save(ExchTable table)
        {
            // Only the first row is written; any other rows are ignored.
            DataRow row = table.Rows[0];
            List<object> args = new List<object>();
            List<string> columns = new List<string>(), values = new List<string>(), sets = new List<string>();
            foreach (DataColumn column in table.Columns)
            {
                columns.Add(column.ColumnName);
                // Parameter names follow args.Count, so @p0 to @pN-1 map to the columns in order,
                // and KeyWhere continues the numbering after them. With three columns, the key
                // terms start at @p3.
                values.Add("@p" + args.Count);
                sets.Add(column.ColumnName + " = @p" + args.Count);
                args.Add(row[column]);
            }
            // An Added row inserts every column. Any other row updates every column, located by
            // the original key values, so a row whose key was changed still finds its old record.
            string sql = row.RowState == DataRowState.Added
                ? "insert into " + table.TableName + " (" + string.Join(",", columns) + ") values (" + string.Join(",", values) + ")"
                : "update " + table.TableName + " set " + string.Join(",", sets) + KeyWhere(table, args);
            DBHelper.Execute(sql, args.ToArray());
        }

        private static void Delete(ExchTable table)
        {
            List<object> args = new List<object>();
            // Deletes by key only; args starts empty, so the key terms are @p0 onward.
            DBHelper.Execute("delete from " + table.TableName + KeyWhere(table, args), args.ToArray());
        }

        /// <summary>
        /// 依主键原值的 where 子句, 参数加到 args 之后
        /// </summary>
        private static string KeyWhere(ExchTable table, List<object> args)
        {
            DataRow row = table.Rows[0];
            // Rows loaded and accepted have an Original version; a newly added row has only
            // Current, so its current key is used.
            DataRowVersion version = row.HasVersion(DataRowVersion.Original)
                ? DataRowVersion.Original : DataRowVersion.Current;
            List<string> terms = new List<string>();
            foreach (string key in table.KeyList)
            {
                terms.Add(key + " = @p" + args.Count);
                args.Add(row[key, version]);
            }
            return " where " + string.Join(" and ", terms);
        }
    }
}
