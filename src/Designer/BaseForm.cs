/*
 * Routes function-bar clicks to the header or the detail data block of a docking form, and keeps
 * the bar's edit state in line with both blocks. SelectDataConH and SelectDataConD must both be
 * set before Load, since OnLoad subscribes to their Enter events.
 */
using System;
using System.Linq;
using Obdalin.Controls;
using Obdalin.Framework;
using WeifenLuo.WinFormsUI.Docking;

namespace Obdalin.Designer
{
    /// <summary>
    /// 作业窗体基类: 功能列的按钮作用于表头与表身数据块
    /// </summary>
    public class BaseForm : DockContent
    {
        /// <summary>
        /// 最后进入的数据块, 未进入时为表头
        /// </summary>
        private DataContainer active;

        public DataContainer SelectDataConH { get; set; }

        public DataContainer SelectDataConD { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            foreach (FunButtons funButtons in Controls.OfType<FunButtons>())
            {
                // Hooks every FunButtons placed directly on the form.
                funButtons.FunButtonClick += new FunMenusEventHangler(funButtons_FunButtonClick);
            }
            SelectDataConH.Enter += delegate { active = SelectDataConH; };
            SelectDataConD.Enter += delegate { active = SelectDataConD; };
            base.OnLoad(e);
        }

        /// <summary>
        /// 编辑按钮作用于当前数据块, 移动按钮作用于表头
        /// </summary>
        private void funButtons_FunButtonClick(object sender, FunMenusEventArgs e)
        {
            DataContainer container = active ?? SelectDataConH;
            switch (e.MenuKey)
            {
                case "New":
                    container.DataNew();
                    break;
                case "Edit":
                    container.DataEdit();
                    break;
                case "Delete":
                    container.DataDelete();
                    break;
                case "Save":
                    container.DataPost();
                    break;
                case "Cancel":
                    container.DataCancel();
                    break;
                default:
                    // Any other key must name a TagDBMoveMethod member, such as "Next", or
                    // Enum.Parse throws.
                    SelectDataConH.DBMove((TagDBMoveMethod)Enum.Parse(typeof(TagDBMoveMethod), e.MenuKey));
                    break;
            }
            ((FunButtons)sender).IsEdit = SelectDataConH.DataEditMode != TagEditMode.BrowseMode
                || SelectDataConD.DataEditMode != TagEditMode.BrowseMode;
        }
    }
}
