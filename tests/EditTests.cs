/*
 * Edits QC10A data through the function bar and checks the stored rows with Db, whose results join
 * columns with "|" and rows with ";". Each test starts with A01 shown, whose stored lines have seq
 * 1 and 2.
 */
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Xunit;

namespace Obdalin.Forms.Tests
{
    public class EditTests : FormTest
    {
        public EditTests()
        {
            Show(new QC10A());
        }

        [Fact]
        public void NewItemIsSavedInCapitalsAndDuplicateIsRefused()
        {
            Click("New");
            // SelectedText is entered as typed text, so the box's casing applies
            Box("txbQc_itno").SelectedText = "b05";
            Box("txbQc_itnm").Text = "硬度";
            Box("txbQc_remark").Text = "HRC";
            Click("Save");
            // The lower-case entry is stored as B05, so the key box upper-cases typed input.
            Assert.Equal("B05|硬度|HRC", Db("select * from mesqc10h where qc_itno = 'B05'"));
            Click("New");
            Box("txbQc_itno").SelectedText = "a01";
            // The duplicate key fails in the database and comes back as ErrMsg. The bar stays in
            // edit mode.
            Assert.NotNull(Answer(() => Click("Save"), dialog => dialog.Close()));
            Assert.Contains("Duplicate entry 'A01'", (string)ClientParam.GetParam["ErrMsg"]);
            Assert.True(Find<FunButtons>("funButtons1").Items["Save"].Enabled);
            Assert.Equal("A01", Box("txbQc_itno").Text);
        }

        [Fact]
        public void EditedItemIsSaved()
        {
            Click("Edit");
            Box("txbQc_itnm").Text = "外观检查";
            Click("Save");
            Assert.Equal("外观检查", Db("select qc_itnm from mesqc10h where qc_itno = 'A01'"));
        }

        [Fact]
        public void CancelRevertsEditAndDropsNewItemWithItsLine()
        {
            Click("Edit");
            Box("txbQc_itnm").Text = "x";
            Click("Cancel");
            Assert.Equal("外观", Box("txbQc_itnm").Text);
            Click("New");
            Box("txbQc_itno").Text = "B06";
            Enter(Grid);
            Click("New");
            // A line added under a new header takes that header's qc_itno and starts at seq 1.
            Assert.Equal("B06", Grid.CurrentRow.Cells["qc_itno"].Value);
            Assert.Equal(1, Grid.CurrentRow.Cells["qc_seq"].Value);
            Enter(Box("txbQc_itno"));
            // Cancelling from the header drops both the new header and its new line, and restores
            // A01.
            Click("Cancel");
            Assert.Equal("A01", Box("txbQc_itno").Text);
            Assert.Equal("无刮伤,无污渍", Lines);
            Assert.Equal("A01;A02;A03", Db("select qc_itno from mesqc10h"));
        }

        [Fact]
        public void DeletedItemLeavesWithItsLines()
        {
            Click("Delete");
            // Deleting a header also removes its lines from the database, and the next header is
            // shown.
            Assert.Equal("", Db("select qc_itno from mesqc10h where qc_itno = 'A01' union select qc_itno from mesqc10d1 where qc_itno = 'A01'"));
            Assert.Equal("A02", Box("txbQc_itno").Text);
            Assert.Equal("10mm", Lines);
        }

        [Fact]
        public void NewLineTakesItemAndNextSeq()
        {
            Enter(Grid);
            Click("New");
            Grid.CurrentRow.Cells["qc_value"].Value = "无毛刺";
            Click("Save");
            // The new line gets seq 3, one above the highest stored seq.
            Assert.Equal("A01|3|无毛刺", Db("select * from mesqc10d1 where qc_seq = 3"));
        }

        [Fact]
        public void EditedLineIsSaved()
        {
            Enter(Grid);
            Grid.CurrentCell = Grid.Rows[1].Cells["qc_value"];
            Click("Edit");
            Grid.CurrentCell.Value = "无油污";
            Click("Save");
            Assert.Equal("无刮伤;无油污", Db("select qc_value from mesqc10d1 where qc_itno = 'A01' order by qc_seq"));
        }

        [Fact]
        public void DeletedLineLeavesDatabaseAndGrid()
        {
            Enter(Grid);
            Click("Delete");
            Assert.Equal("无污渍", Lines);
            // Delete acts on the first line, seq 1, leaving only seq 2.
            Assert.Equal("2", Db("select qc_seq from mesqc10d1 where qc_itno = 'A01'"));
        }
    }
}
