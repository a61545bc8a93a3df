/*
 * Client-side helpers shared by the forms. ClientParam holds the parameters sent to a service and
 * its last reply, and Clientlib shows reply errors and computes the next sequence number.
 * Client.OpenWin shows a modal picker over a query result. Success is judged only by whether
 * ErrMsg is absent from GetParam, so the reply must be stored there before IsSuccess or ErrorShow
 * is used.
 */
using System;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    /// <summary>
    /// 共用的送出参数与服务回传
    /// </summary>
    public static class ClientParam
    {
        /// <summary>
        /// These are static and shared by every caller. InitilizeParam replaces SendParam rather
        /// than clearing it, so a reference kept from before still holds the old keys.
        /// </summary>
        public static ExchData SendParam = new ExchData();

        public static ExchData GetParam = new ExchData();

        public static void InitilizeParam()
        {
            SendParam = new ExchData();
        }

        /// <summary>
        /// 回传中没有 ErrMsg 即成功
        /// </summary>
        public static bool IsSuccess
        {
            // An ErrMsg key with any value, even null, counts as failure.
            get { return !GetParam.ContainsKey("ErrMsg"); }
        }
    }

    public static class Clientlib
    {
        /// <summary>
        /// 显示服务回传的错误讯息
        /// </summary>
        public static void ErrorShow(ExchData param)
        {
            MessageBox.Show(Convert.ToString(param["ErrMsg"]), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 取得 keyColumn = keyValue 的下一个序号, 无资料时为 1
        /// </summary>
        public static int NoSEQ(string seqColumn, string table, string keyColumn, string keyValue)
        {
            // ifnull turns "no rows" into 0, so the result is max+1 or 1. For example, lines with
            // qc_seq 1 and 2 give 3.
            return Convert.ToInt32(DBHelper.Query("select ifnull(max(" + seqColumn + "),0)+1 from " + table
                + " where " + keyColumn + " = @p0", keyValue).Rows[0][0]);
        }
    }

    public class Client
    {
        /// <summary>
        /// 开窗查询: 双击或确定回传所选的一笔, 关闭或取消时回传空表
        /// </summary>
        public static ExchTable OpenWin(string captions, string widths, string sql, string field)
        {
            ExchTable table = DBHelper.Query(sql + " order by " + field);
            // Clone copies only the columns, so picked starts empty, and a cancelled or closed
            // dialog returns a table with no rows.
            ExchTable picked = (ExchTable)table.Clone();
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.DataSource = table;
                Button ok = new Button();
                ok.Text = "确定";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                // Double-clicking a cell closes the modal dialog with OK, the same as pressing the
                // button.
                grid.CellDoubleClick += delegate { form.DialogResult = DialogResult.OK; };
                form.Name = "OpenWin";
                form.Text = "查询";
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(grid);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.Load += delegate
                {
                    string[] caption = captions.Split(','), width = widths.Split(',');
                    // Captions and widths are applied on Load, after the grid has built its
                    // columns. The loop stops at the shorter of the column count and the caption
                    // count, and widths needs an entry for each caption used.
                    for (int i = 0; i < grid.Columns.Count && i < caption.Length; i++)
                    {
                        grid.Columns[i].HeaderText = caption[i];
                        grid.Columns[i].Width = int.Parse(width[i]);
                    }
                };
                if (form.ShowDialog() == DialogResult.OK && grid.CurrentRow != null)
                {
                    // ImportRow copies the selected row into picked and leaves the grid's table
                    // untouched.
                    picked.ImportRow(((System.Data.DataRowView)grid.CurrentRow.DataBoundItem).Row);
                }
            }
            return picked;
        }
    }
}
