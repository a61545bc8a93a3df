/*
 * Maintains inspection items as a header record (dataQC10H) with detail lines (dataQC10D1),
 * keeping both containers in step with the server. Each handler first resets the shared
 * ClientParam.SendParam, fills it, then calls the QC10Client singleton, and changes local data
 * only when the server call succeeds. Loading runs top-down: the form opens by moving the header,
 * the header LoadBlock fetches a record and then moves the lines, and the lines LoadBlock fetches
 * rows keyed by the header's qc_itno. Saves and deletes are sent to the server before the
 * container commits or removes the row, and a failed delete is cancelled.
 */
using System;
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.Framework;
using Obdalin.Designer;
using Obdalin.ClientLibrary;

namespace Obdalin.Forms
{
    /// <summary>
    /// 检验项目维护窗体
    /// </summary>
    public partial class QC10A : BaseForm
    {
        #region 构造函数
        /// <summary>
        /// 检验项目维护窗体构造函数
        /// </summary>
        public QC10A()
            : base()
        {
            InitializeComponent();
            // The base form's SelectDataConD is what the header LoadBlock handler moves to refresh
            // the lines, so these assignments must come after InitializeComponent has created both
            // containers.
            this.SelectDataConH = dataQC10H;
            this.SelectDataConD = dataQC10D1;

            this.Load += new System.EventHandler(QC10A_Load);
            this.funButtons1.MenuQueryClick += new FunMenusEventHangler(funButtons1_MenuQueryClick);

            // All header and line container events are routed to the handlers below, which do the
            // server work for the containers.
            dataQC10H.SaveRow += new SaveRowEventHandler(dataQC10H_SaveRow);
            dataQC10H.CancelEdit += new CancelEditEventHandler(dataQC10H_CancelEdit);
            dataQC10H.LoadBlock += new LoadBlockEventHandler(dataQC10H_LoadBlock);
            dataQC10H.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataQC10H_BeforeDataDelete);

            dataQC10D1.LoadBlock += new LoadBlockEventHandler(dataQC10D1_LoadBlock);
            dataQC10D1.BeforeAction += new BeforeActionEventHandler(dataQC10D1_BeforeAction);
            dataQC10D1.SaveRow += new SaveRowEventHandler(dataQC10D1_SaveRow);

            dataQC10D1.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataQC10D1_BeforeDataDelete);
        }
        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new QC10A());
        }

        /// <summary>
        /// 检验项目属性窗体载入事项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QC10A_Load(object sender, EventArgs e)
        {
            // Starts the load chain at the header's top record; the header LoadBlock handler
            // passes its move method on to the server as e.LoadMethod.
            dataQC10H.DBMove(TagDBMoveMethod.Top);
        }

        /// <summary>
        /// 编辑模式下载入表头数据块事项
        /// 目的: 将查询到的数据展现到表头控件上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10H_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            // Resets the shared SendParam; every handler here does this before filling it, because
            // the same static object carries each request.
            ClientParam.InitilizeParam();
            // The header's current values plus the move method let the server choose which record
            // to return relative to the one shown.
            ClientParam.SendParam.AddValueList(this.dataQC10H.ValueList());
            ClientParam.SendParam.AddLoadMethod(e.LoadMethod);

            ExchTable dt = QC10Client.Instance.GetDataH(ClientParam.SendParam);
            // A null table means the client already showed the server error, so the header keeps
            // its old data and the lines are not refreshed.
            if (dt != null)
            {
                this.dataQC10H.ExchTable = dt;
                // Lines are moved only after the new header table is in place, so the lines
                // LoadBlock reads the new qc_itno.
                this.SelectDataConD.DBMove(TagDBMoveMethod.Top);
            }
        }

        /// <summary>
        /// 表头数据集保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10H_SaveRow(object sender, SaveRowEventArgs e)
        {
            ClientParam.InitilizeParam();
            // The header row is sent under the key mesqc10h, the same key the delete request uses
            // and GetDataH reads back.
            ClientParam.SendParam["mesqc10h"] = dataQC10H.PackRow();
            if (QC10Client.Instance.SaveDataH(ClientParam.SendParam))
            {
                // The mode is captured before DataSave so the switch sees the mode the row was
                // saved in.
                TagEditMode tagMode = this.dataQC10H.DataEditMode;
                // The local commit happens only after the server accepted the row; on failure the
                // row stays in edit.
                this.dataQC10H.DataSave();

                switch (tagMode)
                {
                    case TagEditMode.NewMode:
                        break;
                    case TagEditMode.EditMode:
                        break;
                }
            }
        }

        /// <summary>
        /// 撤销检验项目属性表头
        /// 目的: 数据集控件进行插入或编辑时,可以撤销值的改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10H_CancelEdit(object sender, CancelEditEventArgs e)
        {
            // Cancelling a header that was being inserted also undoes pending line changes, so
            // lines are not left without their header.
            if (this.dataQC10H.DataEditMode == TagEditMode.NewMode)
            {
                this.dataQC10D1.DataUndo();
            }
        }

        /// <summary>
        /// 检验项目表头删除前判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10H_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            // The header and its lines are deleted on the server first; if that fails the local
            // delete is cancelled.
            ClientParam.InitilizeParam();
            ClientParam.SendParam["mesqc10h"] = this.dataQC10H.PackRow();
            // The delete goes ahead only if the server reports success.
            e.CalcelDelete = !QC10Client.Instance.DeleteH(ClientParam.SendParam);
        }

        /// <summary>
        /// 编辑模式下表身数据集载入块事件
        /// 目的: 处理表身数据集载入时的业务逻辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10D1_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            ClientParam.InitilizeParam();
            // Lines are requested by the header's qc_itno, so the header must hold a record when
            // the lines load.
            ClientParam.SendParam.AddMainKey(this.dataQC10H["qc_itno"].ToString());
            ExchTable dt = QC10Client.Instance.GetDataD1(ClientParam.SendParam);
            if (dt != null)
            {
                // On a null reply the previously shown lines stay in the grid.
                this.dataQC10D1.ExchTable = dt;
            }
        }

        /// <summary>
        /// 表身数据集保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10D1_SaveRow(object sender, SaveRowEventArgs e)
        {
            ClientParam.InitilizeParam();
            // The line row is sent under the key mesqc10d1, the name GetDataD1 reads results from.
            ClientParam.SendParam["mesqc10d1"] = dataQC10D1.PackRow();
            if (QC10Client.Instance.SaveDataD1(ClientParam.SendParam))
            {
                TagEditMode tagMode = this.dataQC10D1.DataEditMode;
                this.dataQC10D1.DataSave();

                switch (tagMode)
                {
                    case TagEditMode.NewMode:
                        break;
                    case TagEditMode.EditMode:
                        break;
                }
            }
        }

        /// <summary>
        /// 检验项目属性表身行变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10D1_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            // Only new lines get their key filled; edits keep the existing qc_itno and qc_seq.
            if (this.dataQC10D1.DataEditMode == TagEditMode.NewMode)
            {
                // A new line takes the header's qc_itno, and its qc_seq comes from Clientlib.NoSEQ
                // over mesqc10d1 rows sharing that qc_itno.
                this.dataQC10D1["qc_itno"] = this.dataQC10H["qc_itno"];
                this.dataQC10D1["qc_seq"] = Clientlib.NoSEQ("qc_seq", "mesqc10d1", "qc_itno",
                    this.dataQC10H["qc_itno"].ToString());
            }
        }

        /// <summary>
        /// 检验属性明细行删除前判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataQC10D1_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["mesqc10d1"] = this.dataQC10D1.PackRow();
            // As with the header, the line is removed locally only after the server delete
            // succeeds.
            e.CalcelDelete = !QC10Client.Instance.DeleteD1(ClientParam.SendParam);            
        }
        /// <summary>
        /// 系统菜单查询按钮触发事件
        /// 目的:处理系统菜单查询按钮的业务逻辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void funButtons1_MenuQueryClick(object sender, FunMenusEventArgs e)
        {
            switch (e.MenuKey)
            {
                case "Q1":
                    // Shows a pick list of qc_itno and qc_itnm from mesqc10h, two columns each 100
                    // wide.
                    ExchTable dt = Client.OpenWin("属性代号,属性说明", "100,100", "select qc_itno,qc_itnm from mesqc10h", "qc_itno");
                    // With no row picked nothing is loaded and the current record stays.
                    if (dt.Count > 0)
                    {
                        ClientParam.InitilizeParam();
                        // Only the header key columns of the picked row are sent, with QueryPoint
                        // so the server returns that record.
                        ClientParam.SendParam.AddValueList(dt.ValueList(this.dataQC10H.KeyList));
                        ClientParam.SendParam.AddLoadMethod(TagDBMoveMethod.QueryPoint);

                        ExchTable ext = QC10Client.Instance.GetDataH(ClientParam.SendParam);
                        if (ext != null)
                        {
                            this.dataQC10H.ExchTable = ext;
                            // Lines are reloaded directly here because the header was replaced
                            // without a move.
                            this.dataQC10D1.ReLoad();
                        }
                    }
                    break;
            }
        }
    }
}
