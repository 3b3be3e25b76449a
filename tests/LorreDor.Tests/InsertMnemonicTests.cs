/*
 * Checks the InsertMnemonic dialog on the UI thread: its GS1 and HIBC tables list one mnemonic per
 * key in KnownAIs order, and a double-click on a data row hands that row's mnemonic back.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorreDor.Tests
{
    public class InsertMnemonicTests
    {
        [Fact]
        public void ListsEveryKnownAIAndHibcKeyAsMnemonic()
        {
            Ui.Run(() =>
            {
                using (var dialog = new InsertMnemonic())
                {
                    dialog.Show();

                    Assert.Equal(GS1Parser.KnownAIs().Select(ai => $"$GS1{{{ai[0]}}}"),
                        Ui.Field<DataTable>(dialog, "dtMnemonicsGS1").Rows.Cast<DataRow>().Select(row => (string)row["Mnemonic"]));
                    Assert.Equal(HibcBarcode.KnownAIs().Select(key => $"$HIBC{{{key[0]}}}"),
                        Ui.Field<DataTable>(dialog, "dtMnemonicsHIBC").Rows.Cast<DataRow>().Select(row => (string)row["Mnemonic"]));
                    // Each HIBC key must consist of word characters only.
                    Assert.All(HibcBarcode.KnownAIs(), key => Assert.Matches(@"^\w+$", key[0]));
                }
            });
        }

        [Fact]
        public void DoubleClickedRowHandsBackItsMnemonic()
        {
            Ui.Run(() =>
            {
                using (var dialog = new InsertMnemonic())
                {
                    dialog.Show();
                    Ui.Field<TabControl>(dialog, "tabControlItems").SelectedIndex = 1;
                    // Lets the message loop handle the switch to the HIBC tab before the handler
                    // is called.
                    Application.DoEvents();

                    // Row index -1 is the column header, which gives no mnemonic.
                    Ui.Call(dialog, "dataGridMnemonicsHIBC_CellDoubleClick", null, new DataGridViewCellEventArgs(0, -1));
                    Assert.Null(dialog.SelectedMnemonic);

                    // Row 3 is LOT, the fourth key after LIC, PCN and UOM, and the dialog's result
                    // becomes OK.
                    Ui.Call(dialog, "dataGridMnemonicsHIBC_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 3));
                    Assert.Equal("$HIBC{LOT}", dialog.SelectedMnemonic);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }
            });
        }
    }
}
