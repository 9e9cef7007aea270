/*
 * Holds a list of visit records, each carrying only a count.
 */
using System.Collections.Generic;

namespace WindowsFormsApp1.Classes {
    class Data {
        public List<Visit> Visits { get; set; } 
    }

    public class Visit
    {
        public int Count { get; set; }
    }

}
