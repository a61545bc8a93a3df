/*
 * Defines the controls and settings that data blocks and the function bar read. InputTextBox pairs
 * a label with a text box and names the column it shows. FunbarRange carries the button string and
 * the query-menu spec. Most members here are plain properties with no behaviour of their own.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 带标题的输入框, DataColumnName 为其栏位
    /// </summary>
    public class InputTextBox : UserControl
    {
        private readonly Label label = new Label();

        /// <summary>
        /// Internal so DataContainer can hook and fill the box directly.
        /// </summary>
        internal readonly TextBox Box = new TextBox();

        public InputTextBox()
        {
            label.AutoSize = true;
            label.Dock = DockStyle.Left;
            Box.Dock = DockStyle.Fill;
            // Starts read-only until a data block switches to new or edit mode.
            Box.ReadOnly = true;
            Controls.Add(Box);
            Controls.Add(label);
        }

        public string DataCaption
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public string DataColumnName { get; set; }

        public TagLowerUpper LowerUpper
        {
            // Both casts rely on TagLowerUpper having the same order as CharacterCasing.
            get { return (TagLowerUpper)Box.CharacterCasing; }
            set { Box.CharacterCasing = (CharacterCasing)value; }
        }

        public bool DataAllowBlank { get; set; }

        public string DataText { get; set; }

        public string Expression { get; set; }

        public NumberFormatInfo FormatInt { get; set; }

        public NumberFormatInfo FormatNumber { get; set; }

        public string FormatValue { get; set; }
    }

    public class TabTControl : TabControl { }

    public class DataGridViews : DataGridView
    {
        public DataGridViews(IContainer container)
        {
            // Registers with the container so the grid is disposed along with it.
            container.Add(this);
        }
    }

    /// <summary>
    /// 功能列的按钮字串与查询菜单
    /// </summary>
    public class FunbarRange
    {
        public FunbarRange(string funMenus, string buttons, string printMenus, string otherMenus, string queryMenus)
        {
            Buttons = buttons;
            QueryMenus = queryMenus;
        }

        public string Buttons { get; private set; }

        /// <summary>
        /// key,caption,enabled;…
        /// </summary>
        public string QueryMenus { get; private set; }
    }
}
