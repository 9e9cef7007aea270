/*
 * Builds the form directly and checks two things: the date list's items and their order, and the
 * grid rows after a date is picked or an unknown date is typed.
 */
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApp1;
using Xunit;

// Run against the stand-in (stubs/) with FirebaseDatabaseUrl pointing at it.
public class Form1Tests {
    [Fact]
    public void DateListHoldsEachDateOnceInFirstSeenOrder() {
        using (var form = new Form1()) {
            var dates = form.Controls.OfType<ComboBox>().Single();
            // The expected dates are not sorted, so this fails if the list sorts them.
            Assert.Equal(new[] { "2026-12-02", "2026-12-01", "2026-12-03" }, dates.Items.Cast<string>());
        }
    }

    [Fact]
    public void PickedDateSumsCountsAndCountsUsersPerLocationAndUnknownDateEmptiesTable() {
        using (var form = new Form1()) {
            var dates = form.Controls.OfType<ComboBox>().Single();
            var table = form.Controls.OfType<DataGridView>().Single();
            // Setting SelectedItem changes Text, which fires the form's handler at once, so the
            // rows are ready on the next line.
            dates.SelectedItem = "2026-12-01";
            var rows = table.Rows.Cast<DataGridViewRow>()
                .Select(row => string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value)));
            // Each row's cells are joined as location, total, unique.
            Assert.Equal(new[] { "loc-1 8 2", "loc-2 4 1" }, rows);
            // Text outside the list still fires the handler, which must leave the grid empty.
            dates.Text = "1999-01-01";
            Assert.Empty(table.Rows);
        }
    }
}
