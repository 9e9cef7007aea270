/*
 * Shows a date combo box above a read-only grid. Any change to the combo box text clears the grid
 * and refills it with one row per value the service returns for that text: name, total visits and
 * unique visits.
 */
using System.Windows.Forms;
using WindowsFormsApp1.Classes;

namespace WindowsFormsApp1 {
    /// <summary>
    /// Main window: a date list and, for the chosen date, each location's visits.
    /// </summary>
    public class Form1 : Form {
        Service service = new Service();
        ComboBox dates = new ComboBox() { Dock = DockStyle.Top };
        DataGridView table = new DataGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public Form1() {
            Text = "Location visits";
            Width = 420;
            table.Columns.Add("Location", "Location");
            table.Columns.Add("TotalVisits", "Total visits");
            table.Columns.Add("UniqueVisits", "Unique visits");
            Controls.Add(table);
            // The grid is added first so the Fill grid takes only the space left below the Top
            // combo box.
            Controls.Add(dates);
            dates.TextChanged += (sender, e) => {
                table.Rows.Clear();
                foreach (LocationVisit visit in service.GetLocationVisits(dates.Text).Values)
                    table.Rows.Add(visit.Name, visit.TotalVisits, visit.UniqueVisits);
            };
            // Items are added after the handler is hooked, but adding them leaves Text empty, so
            // the grid stays empty until a date is chosen.
            dates.Items.AddRange(service.GetDates().ToArray());
        }
    }
}
