using System.Collections.Generic;
using System.Windows;

namespace XamDataGridPerformance
{
    public static partial class DataLoader
    {
        /// <summary>
        /// Cache of Row items; stays null until something assigns it.
        /// </summary>
        private static IList<Row> data = null;
    }
}
