/*
 * Builds an in-memory list of price rows from a CSV file embedded in the assembly, and a fixed
 * three-item collection of Complex objects. Reading HistoricalData also builds ComplexDataColl,
 * because each row is linked to one of its items. Both results are kept in static fields, so later
 * reads return the same instances.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;

namespace XamDataGridPerformance
{
    public static class DataLoader
    {
        /// <summary>
        /// Cache of Row items; stays null until HistoricalData is first read.
        /// </summary>
        private static IList<Row> data = null;

        /// <summary>
        /// Backing field for ComplexDataColl; stays null until that property is first read.
        /// </summary>
        static ObservableCollection<Complex> _complexDataColl;

        /// <summary>
        /// Read from the shipped HistoricalData.csv (Date,Open,High,Low,Close,Volume) on first use
        /// and the same list returned afterwards. Each row takes the next item of ComplexDataColl
        /// in turn.
        /// </summary>
        public static IList<Row> HistoricalData
        {
            get
            {
                if (data == null)
                {
                    List<Row> rows = new List<Row>();
                    using (StreamReader reader = new StreamReader(
                        typeof(DataLoader).Assembly.GetManifestResourceStream("XamDataGridPerformance.HistoricalData.csv")))
                    {
                        // Skips the header line so that only data rows are parsed.
                        reader.ReadLine();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string[] fields = line.Split(',');
                            // Invariant culture makes "12.5" parse the same on any machine locale;
                            // a malformed number throws FormatException.
                            double[] v = fields.Skip(1).Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray();
                            // rows.Count before the Add is the zero-based row index, so with three
                            // Complex items, rows 0, 1, 2 and 3 get items 0, 1, 2 and 0.
                            rows.Add(new Row(fields[0], v[0], v[1], v[2], v[3], v[4],
                                ComplexDataColl[rows.Count % ComplexDataColl.Count]));
                        }
                    }
                    // Assigned only after the whole file parses, so an exception leaves data null
                    // and the next read tries again.
                    data = rows;
                }

                return data;
            }
        }

        public static ObservableCollection<Complex> ComplexDataColl
        {
            get
            {
                if (_complexDataColl == null)
                {
                    _complexDataColl = new ObservableCollection<Complex>();
                    _complexDataColl.Add(new Complex(1, "One!"));
                    _complexDataColl.Add(new Complex(2, "Two!"));
                    _complexDataColl.Add(new Complex(3, "Three!"));
                }

                return _complexDataColl;
            }
        }
    }
}
