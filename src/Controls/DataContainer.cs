/*
 * Binds one ExchTable to its child input boxes and grid through a BindingSource, and tracks
 * browse, new and edit modes. Loading, saving, cancelling and delete checks go to handlers of its
 * events: DBMove raises LoadBlock, DataPost raises SaveRow. Data arrives only through the
 * ExchTable setter and is committed locally by DataSave or undone by DataUndo. Each mode change
 * copies the current row into the boxes and sets their read-only state. While editing, text typed
 * into a box is written straight back to the current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 数据块: 单笔以输入框显示当前资料, 多笔以表格显示全部资料
    /// </summary>
    public class DataContainer : Panel
    {
        private ExchTable table;

        /// <summary>
        /// 当前资料的位置; 其视图不含已删除的资料
        /// </summary>
        private readonly BindingSource source = new BindingSource();

        /// <summary>
        /// 显示资料时输入框的变动不写回
        /// </summary>
        private bool showing;

        /// <summary>
        /// CommSingle makes DataNew and DataDelete replace the shown row instead of adding to a
        /// list.
        /// </summary>
        public TagContainerType ContainerType { get; set; }

        public TagEditMode DataEditMode { get; private set; }

        public event LoadBlockEventHandler LoadBlock;

        public event SaveRowEventHandler SaveRow;

        public event CancelEditEventHandler CancelEdit;

        public event BeforeActionEventHandler BeforeAction;

        public event BeforeDataDeleteEventHandler BeforeDataDelete;

        public ExchTable ExchTable
        {
            get { return table; }
            set
            {
                table = value;
                // The grid is bound to source rather than to the table, so it shares the current
                // position with the boxes. Assigning a table also drops any edit mode and redraws.
                source.DataSource = value;
                if (Grid != null)
                {
                    Grid.DataSource = source;
                }
                SetMode(TagEditMode.BrowseMode);
            }
        }

        public string[] KeyList
        {
            get { return table.KeyList; }
        }

        /// <summary>
        /// 当前资料的栏位值, 无资料时为 DBNull
        /// </summary>
        public object this[string column]
        {
            get { return Current == null ? DBNull.Value : Current[column]; }
            set
            {
                // Needs a current row. It redraws every box so the new value appears.
                Current[column] = value;
                ShowData();
            }
        }

        private DataGridViews Grid
        {
            // Only the first DataGridViews child is used; with none, the grid steps are skipped.
            get { return Controls.OfType<DataGridViews>().FirstOrDefault(); }
        }

        private DataRow Current
        {
            get
            {
                DataRowView view = source.Current as DataRowView;
                return view == null ? null : view.Row;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Hooks each InputTextBox as it is added. DataColumnName is read at each text change,
            // not at hook time.
            InputTextBox input = e.Control as InputTextBox;
            if (input != null)
            {
                // 编辑中输入即写回当前资料
                input.Box.TextChanged += delegate
                {
                    // showing blocks write-back while ShowData fills the boxes; otherwise
                    // redrawing during an edit would write the displayed text back into the row.
                    if (!showing && DataEditMode != TagEditMode.BrowseMode && Current != null)
                    {
                        Current[input.DataColumnName] = input.Box.Text;
                    }
                };
            }
        }

        public Dictionary<string, object> ValueList()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            // With no current row, the dictionary is returned empty.
            if (Current != null)
            {
                foreach (DataColumn column in table.Columns)
                {
                    values[column.ColumnName] = Current[column];
                }
            }
            return values;
        }

        /// <summary>
        /// 复制当前资料(保留 RowState 与原值)以送往服务
        /// </summary>
        public ExchTable PackRow()
        {
            if (Grid != null)
            {
                // Ending the grid and source edits first commits pending cell values into the row
                // before it is copied.
                Grid.EndEdit();
            }
            source.EndEdit();
            ExchTable packed = (ExchTable)table.Clone();
            packed.KeyList = table.KeyList;
            // ImportRow keeps the RowState and original values, which AppProxy's Save and KeyWhere
            // use to choose insert or update and to find the old key. KeyList is set by hand
            // because the clone does not carry it.
            packed.ImportRow(Current);
            return packed;
        }

        public void DBMove(TagDBMoveMethod method)
        {
            // Does nothing if no LoadBlock handler is attached.
            LoadBlock?.Invoke(this, new LoadBlockEventArgs(method));
        }

        public void ReLoad()
        {
            DBMove(TagDBMoveMethod.QueryPoint);
        }

        public void DataSave()
        {
            // AcceptChanges turns the current values into the new originals, so later updates key
            // on the saved values.
            table.AcceptChanges();
            SetMode(TagEditMode.BrowseMode);
        }

        /// <summary>
        /// 撤销全部未保存的变动
        /// </summary>
        public void DataUndo()
        {
            source.CancelEdit();
            // RejectChanges works on the whole table: it removes added rows and restores modified
            // and Delete-marked rows, not only the current one.
            table.RejectChanges();
            SetMode(TagEditMode.BrowseMode);
        }

        public void DataNew()
        {
            if (table == null || DataEditMode != TagEditMode.BrowseMode)
            {
                return;
            }
            if (ContainerType == TagContainerType.CommSingle && Current != null)
            {
                // In single mode, the shown row is marked Deleted, so the view holds only the new
                // row. Cancel's RejectChanges brings the old row back.
                Current.Delete();
            }
            table.Rows.Add(table.NewRow());
            // The new row is last in the view, so Position moves to it.
            source.Position = source.Count - 1;
            SetMode(TagEditMode.NewMode);
            BeforeAction?.Invoke(this, new BeforeActionEventArgs());
        }

        public void DataEdit()
        {
            if (DataEditMode == TagEditMode.BrowseMode && Current != null)
            {
                SetMode(TagEditMode.EditMode);
                BeforeAction?.Invoke(this, new BeforeActionEventArgs());
            }
        }

        public void DataPost()
        {
            if (DataEditMode != TagEditMode.BrowseMode)
            {
                SaveRow?.Invoke(this, new SaveRowEventArgs());
            }
        }

        public void DataCancel()
        {
            if (DataEditMode != TagEditMode.BrowseMode)
            {
                // The handler runs before the changes are rejected, so it still sees the edited
                // values.
                CancelEdit?.Invoke(this, new CancelEditEventArgs());
                DataUndo();
            }
        }

        public void DataDelete()
        {
            if (DataEditMode != TagEditMode.BrowseMode || Current == null)
            {
                return;
            }
            BeforeDataDeleteEventArgs e = new BeforeDataDeleteEventArgs();
            BeforeDataDelete?.Invoke(this, e);
            if (!e.CalcelDelete)
            {
                // A handler can veto by setting CalcelDelete. Rows.Remove drops the row outright,
                // so DataUndo cannot bring it back.
                table.Rows.Remove(Current);
                if (ContainerType == TagContainerType.CommSingle)
                {
                    // A single block reloads the first record afterwards, so the boxes show data
                    // again.
                    DBMove(TagDBMoveMethod.Top);
                }
            }
        }

        private void SetMode(TagEditMode mode)
        {
            DataEditMode = mode;
            ShowData();
        }

        /// <summary>
        /// 显示当前资料, 浏览时不可输入
        /// </summary>
        private void ShowData()
        {
            showing = true;
            foreach (InputTextBox input in Controls.OfType<InputTextBox>())
            {
                // Reading through the indexer gives empty text when there is no current row.
                input.Box.Text = Convert.ToString(this[input.DataColumnName]);
                input.Box.ReadOnly = DataEditMode == TagEditMode.BrowseMode;
            }
            if (Grid != null)
            {
                Grid.ReadOnly = DataEditMode == TagEditMode.BrowseMode;
            }
            showing = false;
        }
    }
}
