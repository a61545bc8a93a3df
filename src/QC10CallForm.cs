/*
 * Creates a new QC10A on each call and shows it either as an MDI child of a main form or as a
 * document tab in a docking panel.
 */
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.Framework;
using WeifenLuo.WinFormsUI.Docking;

namespace Obdalin.Forms
{
    public class QC10CallForm : CallForm
    {
        public QC10CallForm()
            : base()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="formNo"></param>
        public override void InstanceForm(Form mainForm, string formNo)
        {
            QC10A form = new QC10A();
            form.MdiParent = mainForm;
            form.Show();
        }

        public override void InstanceForm(Panel mainForm, string formNo)
        {
            QC10A form = new QC10A();
            // The cast needs the panel to be a DockPanel; any other Panel throws
            // InvalidCastException.
            form.Show((DockPanel)mainForm, DockState.Document);
        }
    }
}
