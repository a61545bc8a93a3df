/*
 * Drives the QC10A form through its function bar, checking what the header boxes and the line grid
 * show. The test data holds headers A01, A02 and A03. Answer runs an action while handling a modal
 * dialog. Tests compare its result with null, with a non-null value for an error box, or with the
 * picker's Name "OpenWin".
 */
using System.Linq;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Framework;
using Xunit;

namespace Obdalin.Forms.Tests
{
    public class BrowseTests : FormTest
    {
        [Fact]
        public void StartShowsFirstItemAndItsLines()
        {
            Show(new QC10A());
            Assert.Equal("A01", Box("txbQc_itno").Text);
            Assert.Equal("外观", Box("txbQc_itnm").Text);
            Assert.Equal("无刮伤,无污渍", Lines);
        }

        [Fact]
        public void StartOnEmptyDatabaseOpensBlank()
        {
            DBHelper.Execute("delete from mesqc10h");
            // GetDataH returns no rows for Top on an empty table without an error, so the start is
            // expected to raise no dialog and to leave the header blank.
            Assert.Null(Answer(() => Show(new QC10A()), dialog => dialog.Close()));
            Assert.Equal("", Box("txbQc_itno").Text);
            Assert.Equal(0, Grid.Rows.Count);
        }

        [Fact]
        public void MovesFollowLinesAndStopAtTheEnds()
        {
            Show(new QC10A());
            Click("Next");
            Assert.Equal("A02", Box("txbQc_itno").Text);
            Assert.Equal("10mm", Lines);
            Click("Bottom");
            Assert.Equal("A03", Box("txbQc_itno").Text);
            Assert.Equal("", Lines);
            // Next past A03 raises the end error, and A03 stays shown.
            Assert.NotNull(Answer(() => Click("Next"), dialog => dialog.Close()));
            Assert.Equal("已是最后一笔资料", ClientParam.GetParam["ErrMsg"]);
            Assert.Equal("A03", Box("txbQc_itno").Text);
            Click("Prev");
            Assert.Equal("A02", Box("txbQc_itno").Text);
            Click("Top");
            // Prev from A01 raises the first-record error, and A01 and its lines stay shown.
            Assert.NotNull(Answer(() => Click("Prev"), dialog => dialog.Close()));
            Assert.Equal("已是第一笔资料", ClientParam.GetParam["ErrMsg"]);
            Assert.Equal("A01", Box("txbQc_itno").Text);
            Assert.Equal("无刮伤,无污渍", Lines);
        }

        private void Query(System.Action<Form> answer)
        {
            ToolStripDropDownButton query = (ToolStripDropDownButton)Find<FunButtons>("funButtons1").Items["Query"];
            // Q1 must be a key in the form's query-menu spec. The dialog is identified by the Name
            // set in Client.OpenWin.
            Assert.Equal("OpenWin", Answer(() => query.DropDownItems["Q1"].PerformClick(), answer));
        }

        [Fact]
        public void QueryLoadsPickedItemAndClosingChangesNothing()
        {
            Show(new QC10A());
            Query(dialog =>
            {
                DataGridView grid = dialog.Controls.OfType<DataGridView>().First();
                Assert.Equal("属性代号,属性说明", string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
                Assert.Equal(3, grid.Rows.Count);
                // Selecting the second row, A02, and pressing the accept button returns that row
                // to the form.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Assert.Equal("A02", Box("txbQc_itno").Text);
            Assert.Equal("10mm", Lines);
            // Closing the picker returns an empty table, so A02 stays shown.
            Query(dialog => dialog.Close());
            Assert.Equal("A02", Box("txbQc_itno").Text);
            Assert.Equal("10mm", Lines);
        }
    }
}
