/*
 * Holds one location's totals for a date: how many users were recorded there, and their visits
 * summed.
 */
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WindowsFormsApp1.Classes;

namespace WindowsFormsApp1 {
    class LocationVisit {
        public string Name;
        public long TotalVisits;
        public long UniqueVisits;
    }

}
