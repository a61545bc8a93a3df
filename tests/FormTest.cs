/*
 * Base for form tests: the constructor reseeds the qc10 tables, Show displays a form and pumps
 * messages, and the helpers find controls, press function buttons and read the grid or the
 * database. Show must run before any other helper or Dispose, since each of them reads Form.
 * Answer lets a test drive code that opens a modal dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obdalin.Forms.Tests
{
    /// <summary>
    /// 每个测试前重建资料: A01 两笔明细, A02 一笔, A03 无明细
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected Form Form;

        protected FormTest()
        {
            DBHelper.Execute("delete from mesqc10h");
            DBHelper.Execute("insert into mesqc10h values ('A01','外观','目视'),('A02','尺寸',null),('A03','重量',null)");
            DBHelper.Execute("insert into mesqc10d1 values ('A01',1,'无刮伤'),('A01',2,'无污渍'),('A02',1,'10mm')");
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }

        protected void Show(Form form)
        {
            Form = form;
            form.Show();
            Application.DoEvents();
        }

        protected T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; indexing [0] throws when nothing has that name.
            return (T)Form.Controls.Find(name, true)[0];
        }

        protected TextBox Box(string name)
        {
            return Find<InputTextBox>(name).Controls.OfType<TextBox>().First();
        }

        protected DataGridView Grid
        {
            get { return Find<DataGridView>("grdqc10d1"); }
        }

        protected string Lines
        {
            // One value per grid row, comma-joined: with A01 loaded this reads 无刮伤,无污渍.
            get { return string.Join(",", Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["qc_value"].Value)); }
        }

        /// <summary>
        /// 点入控件, 其数据块成为当前数据块
        /// </summary>
        protected void Enter(Control control)
        {
            control.Focus();
            Application.DoEvents();
        }

        protected void Click(string key)
        {
            Find<FunButtons>("funButtons1").Items[key].PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// 执行 action, 以计时器回应其中出现的对话框, 回传该对话框的 Name
        /// </summary>
        protected string Answer(Action action, Action<Form> answer)
        {
            string seen = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The timer keeps ticking while the dialog's own modal loop runs, so this check
                // can see the dialog.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // Stopped before answering so only the first modal dialog is handled.
                    timer.Stop();
                    seen = dialog.Name;
                    answer(dialog);
                }
            };
            timer.Start();
            action();
            timer.Stop();
            // Null when no modal dialog opened during action.
            return seen;
        }

        protected static string Db(string sql)
        {
            // Rows are joined by ';' and columns by '|', e.g. "A01|1|无刮伤;A01|2|无污渍".
            return string.Join(";", DBHelper.Query(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }
    }
}
