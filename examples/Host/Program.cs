/*
 * Starts a host window that opens the QC10A form through QC10CallForm. By default it opens as an
 * MDI child; when the first argument is "dock", it opens as a document of a DockPanel that fills
 * the window. The form is opened from the host's Load handler, so the host window already exists
 * when the child is attached.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Obdalin.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Obdalin.Host
{
    /// <summary>
    /// 主窗体示例: 经 QC10CallForm 以 MDI 子窗体(默认)或 DockPanel 文档(参数 dock)打开 QC10A
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// DockPanel 须有主题; 本套件的默认主题不公开, 以反射取其各工厂
        /// </summary>
        public class DefaultDockTheme : ThemeBase
        {
            /// <summary>
            /// Fills each factory property of the extender with an instance of the matching nested
            /// non-public type of the library's default theme. A property with no matching
            /// Default-prefixed type keeps whatever value it already had.
            /// </summary>
            public DefaultDockTheme()
            {
                Type theme = typeof(ThemeBase).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme");
                foreach (PropertyInfo factory in typeof(DockPanelExtender).GetProperties())
                {
                    Type type = theme.GetNestedType("Default" + factory.Name, BindingFlags.NonPublic);
                    if (type != null)
                    {
                        // Passing true lets Activator call the non-public constructor of the
                        // nested type.
                        factory.SetValue(Extender, Activator.CreateInstance(type, true));
                    }
                }
            }
        }

        public static Form MainForm(bool dock)
        {
            Form main = new Form();
            main.Text = "MES";
            main.Size = new System.Drawing.Size(900, 700);
            if (dock)
            {
                DockPanel dockPanel = new DockPanel();
                dockPanel.Dock = DockStyle.Fill;
                dockPanel.Theme = new DefaultDockTheme();
                main.Controls.Add(dockPanel);
                // The DockPanel overload is used here because DockPanel is a Panel.
                main.Load += delegate { new QC10CallForm().InstanceForm(dockPanel, "QC10A"); };
            }
            else
            {
                main.IsMdiContainer = true;
                main.Load += delegate { new QC10CallForm().InstanceForm(main, "QC10A"); };
            }
            return main;
        }

        [STAThread]
        static void Main(string[] args)
        {
            // Any first argument other than "dock", or no argument at all, gives the MDI layout.
            Application.Run(MainForm(args.Length > 0 && args[0] == "dock"));
        }
    }
}
