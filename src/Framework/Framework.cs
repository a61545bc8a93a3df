/*
 * Shared framework types: enums for move method, edit mode, block type and casing; event argument
 * classes and handlers raised by data blocks and the function bar; ExchData as the keyed parameter
 * and reply bag; and the abstract CallForm entry point. The order of TagDBMoveMethod matters,
 * because AppProxy indexes its query clauses by its value and BaseForm parses button keys into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obdalin.Framework
{
    /// <summary>
    /// 数据块移动方式
    /// </summary>
    public enum TagDBMoveMethod { Top, Prev, Next, Bottom, QueryPoint }

    /// <summary>
    /// 数据块编辑状态
    /// </summary>
    public enum TagEditMode { BrowseMode, NewMode, EditMode }

    /// <summary>
    /// 数据块类型: 单笔(输入框)或多笔(表格)
    /// </summary>
    public enum TagContainerType { CommSingle, CommCount }

    /// <summary>
    /// 输入大小写, 与 CharacterCasing 的顺序相同
    /// </summary>
    public enum TagLowerUpper { Normal, UpperCase, LowerCase }

    public class LoadBlockEventArgs : EventArgs
    {
        public LoadBlockEventArgs(TagDBMoveMethod loadMethod)
        {
            LoadMethod = loadMethod;
        }

        /// <summary>
        /// Read by load handlers to choose which record to fetch.
        /// </summary>
        public TagDBMoveMethod LoadMethod { get; private set; }
    }

    public class SaveRowEventArgs : EventArgs { }

    public class CancelEditEventArgs : EventArgs { }

    public class BeforeActionEventArgs : EventArgs { }

    public class BeforeDataDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// 为 true 时不删除本地资料
        /// </summary>
        public bool CalcelDelete { get; set; }
    }

    public class FunMenusEventArgs : EventArgs
    {
        public FunMenusEventArgs(string menuKey)
        {
            MenuKey = menuKey;
        }

        public string MenuKey { get; private set; }
    }

    public delegate void LoadBlockEventHandler(object sender, LoadBlockEventArgs e);
    public delegate void SaveRowEventHandler(object sender, SaveRowEventArgs e);
    public delegate void CancelEditEventHandler(object sender, CancelEditEventArgs e);
    public delegate void BeforeActionEventHandler(object sender, BeforeActionEventArgs e);
    public delegate void BeforeDataDeleteEventHandler(object sender, BeforeDataDeleteEventArgs e);
    public delegate void FunMenusEventHangler(object sender, FunMenusEventArgs e);

    /// <summary>
    /// 客户端与应用服务之间交换的参数与结果
    /// </summary>
    public class ExchData : Dictionary<string, object>
    {
        public void AddValueList(Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> pair in values)
            {
                // Existing keys are overwritten, not rejected.
                this[pair.Key] = pair.Value;
            }
        }

        public void AddLoadMethod(TagDBMoveMethod loadMethod)
        {
            // Stored as the enum itself, and cast back in GetDataH.
            this["LoadMethod"] = loadMethod;
        }

        public void AddMainKey(string mainKey)
        {
            // GetDataD1 uses it as the qc_itno of the lines.
            this["MainKey"] = mainKey;
        }
    }

    /// <summary>
    /// 窗体入口: 主窗体以 MDI 子窗体或 DockPanel 文档方式打开作业窗体
    /// </summary>
    public abstract class CallForm
    {
        public abstract void InstanceForm(Form mainForm, string formNo);

        /// <summary>
        /// The host passes its DockPanel to this overload.
        /// </summary>
        public abstract void InstanceForm(Panel mainForm, string formNo);
    }
}
