/*
 * Builds a tool strip from a FunbarRange. Each position of its Buttons string that holds '1' and
 * maps to a known key becomes a button, and Query becomes a drop-down of the query menus. Clicks
 * raise FunButtonClick with the button key, or MenuQueryClick with the menu key. IsEdit enables
 * Save and Cancel while disabling Query and the move buttons.
 */
using System;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 功能列: 按 FunbarRange 的按钮字串(1 显示)建立按钮
    /// </summary>
    public class FunButtons : ToolStrip
    {
        /// <summary>
        /// 按钮字串各位置的功能, 空白为本框架没有的功能
        /// </summary>
        private static readonly string[] Keys = {
            "New", "Edit", "Delete", "Save", "Cancel", "Query", "", "", "", "", "", "", "Top", "Prev", "Next", "Bottom" };

        private static readonly string[] Captions = {
            "新增", "修改", "删除", "保存", "取消", "查询", "", "", "", "", "", "", "首笔", "上笔", "下笔", "末笔" };

        private FunbarRange range;

        private bool isEdit;

        public string Caption { get; set; }

        public event FunMenusEventHangler MenuQueryClick;

        public event FunMenusEventHangler FunButtonClick;

        public FunbarRange EditFunButton
        {
            get { return range; }
            set
            {
                range = value;
                Items.Clear();
                // Positions beyond either array are ignored. For example, "11" creates only New
                // and Edit.
                for (int i = 0; i < Keys.Length && i < value.Buttons.Length; i++)
                {
                    if (Keys[i] == "" || value.Buttons[i] != '1')
                    {
                        continue;
                    }
                    string key = Keys[i];
                    // range is assigned before this line because QueryButton reads its QueryMenus.
                    ToolStripItem item = key == "Query" ? QueryButton(Captions[i]) : new ToolStripButton(Captions[i]);
                    item.Name = key;
                    if (key != "Query")
                    {
                        // key is declared inside the loop, so each handler captures its own key.
                        item.Click += delegate { Raise(FunButtonClick, key); };
                    }
                    Items.Add(item);
                }
                // Reapplies the current edit state to the rebuilt buttons.
                IsEdit = isEdit;
            }
        }

        /// <summary>
        /// 编辑中: 保存、取消可用, 查询与移动不可用
        /// </summary>
        public bool IsEdit
        {
            get { return isEdit; }
            set
            {
                isEdit = value;
                foreach (ToolStripItem item in Items)
                {
                    if (item.Name == "Save" || item.Name == "Cancel")
                    {
                        item.Enabled = value;
                    }
                    else if (Array.IndexOf(Keys, item.Name) >= 5)
                    {
                        item.Enabled = !value;
                    }
                }
            }
        }

        private ToolStripItem QueryButton(string caption)
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton(caption);
            foreach (string menu in range.QueryMenus.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each entry needs three comma-separated parts, or the indexer or bool.Parse
                // throws. For example, "Q1,Find,true" makes an enabled item named Q1.
                string[] part = menu.Split(',');
                ToolStripMenuItem item = new ToolStripMenuItem(part[1]);
                item.Name = part[0];
                item.Enabled = bool.Parse(part[2]);
                item.Click += delegate { Raise(MenuQueryClick, part[0]); };
                button.DropDownItems.Add(item);
            }
            return button;
        }

        private void Raise(FunMenusEventHangler handler, string key)
        {
            if (handler != null)
            {
                handler(this, new FunMenusEventArgs(key));
            }
        }
    }
}
