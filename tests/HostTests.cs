/*
 * Starts the main form in both hosting modes and checks that one QC10A opens, as an MDI child or
 * as a docked document, showing header A01 with its two detail lines.
 */
using System.Linq;
using Obdalin.Host;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Obdalin.Forms.Tests
{
    public class HostTests : FormTest
    {
        [Fact]
        public void OpensAsMdiChild()
        {
            // Passing false selects MDI hosting, as the assertions below show.
            Show(Program.MainForm(false));
            Assert.IsType<QC10A>(Form.MdiChildren.Single());
            Assert.Equal("A01", Box("txbQc_itno").Text);
            Assert.Equal("无刮伤,无污渍", Lines);
        }

        [Fact]
        public void OpensAsDocumentInDockPanel()
        {
            Show(Program.MainForm(true));
            QC10A form = (QC10A)Form.Controls.OfType<DockPanel>().Single().Documents.Single();
            Assert.Equal(DockState.Document, form.DockState);
            Assert.Equal("A01", Box("txbQc_itno").Text);
            Assert.Equal("无刮伤,无污渍", Lines);
        }
    }
}
