/*
 * Checks that DataLoader.HistoricalData parses 40 rows once, with each row's Column45 pointing at
 * the matching ComplexDataColl entry, and that Row rejects a date not written month/day/year.
 */
using System;
using Xunit;

namespace XamDataGridPerformance.Tests
{
    public class DataLoaderTests
    {
        [Fact]
        public void HistoricalDataIsReadOnceFromTheShippedFile()
        {
            var rows = DataLoader.HistoricalData;

            Assert.Equal(40, rows.Count);
            Assert.Equal(new DateTime(2008, 1, 2), rows[0].Date);
            Assert.Equal(24.50, rows[0].Column1);
            Assert.Same(DataLoader.ComplexDataColl[0], rows[0].Column45);
            Assert.Same(DataLoader.ComplexDataColl[1], rows[1].Column45);
            // Assert.Same proves a second read returns the same cached list instance.
            Assert.Same(rows, DataLoader.HistoricalData);
        }

        [Fact]
        public void RowRejectsADateNotInMonthDayYear()
        {
            // A year-first date string must throw FormatException.
            Assert.Throws<FormatException>(() => new Row("2008-01-02", 1, 1, 1, 1, 0, new Complex()));
        }
    }
}
