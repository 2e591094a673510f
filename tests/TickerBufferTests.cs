/*
 * Drives TickerBuffer over DataLoader.HistoricalData and compares its rows with history rows
 * picked by index modulo the history's length. Each test counts CollectionChanged events to check
 * how many notifications a load raises. The cases cover loads that resume where the last one
 * stopped and wrap, appends from a given position that drop the oldest rows beyond WindowSize,
 * FillWindow refilling only when the count differs, and Generate appending rows.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace XamDataGridPerformance.Tests
{
    public class TickerBufferTests
    {
        static List<Row> Rows(TickerBuffer buffer)
        {
            return buffer.Cast<Row>().ToList();
        }

        static IList<Row> Expected(int start, int count)
        {
            var data = DataLoader.HistoricalData;
            // The index wraps with i % data.Count, so with 40 rows Expected(38, 4) yields rows 38,
            // 39, 0 and 1.
            return Enumerable.Range(start, count).Select(i => data[i % data.Count]).ToList();
        }

        [Fact]
        public void DataVolumeLoadsContinueWhereTheLastStoppedAndWrap()
        {
            // As MainWindow joins it: the 500 radio at start, then 10K, then 500 again.
            var buffer = new TickerBuffer(DataLoader.HistoricalData, 500);
            int resets = 0;
            buffer.CollectionChanged += (s, e) => resets++;

            buffer.WindowSize = 500;
            buffer.AddRecordsFromHistoricalData(500);
            Assert.Equal(Expected(0, 500), Rows(buffer));

            buffer.WindowSize = 10000;
            buffer.AddRecordsFromHistoricalData(10000);
            // The second load starts at index 500, where the first ended, not at zero.
            Assert.Equal(Expected(500, 10000), Rows(buffer));

            buffer.WindowSize = 500;
            buffer.AddRecordsFromHistoricalData(500);
            Assert.Equal(Expected(10500, 500), Rows(buffer));
            Assert.Equal(3, resets);
        }

        [Fact]
        public void SlidingWindowAppendsFromPositionAndDropsTheOldest()
        {
            var buffer = new TickerBuffer(DataLoader.HistoricalData, 5);
            int resets = 0;
            buffer.CollectionChanged += (s, e) => resets++;

            buffer.AddRecordsFromHistoricalData(3, 0);
            buffer.AddRecordsFromHistoricalData(4, 38);

            // With a window of 5, three rows from 0 plus four from 38 make seven, so the oldest
            // two drop, leaving row 2 followed by rows 38, 39, 0 and 1.
            Assert.Equal(Expected(2, 1).Concat(Expected(38, 4)), Rows(buffer));
            Assert.Equal(2, resets);
        }

        [Fact]
        public void FillWindowRefillsOnlyWhenTheCountDiffers()
        {
            var buffer = new TickerBuffer(DataLoader.HistoricalData, 3);
            int resets = 0;
            buffer.CollectionChanged += (s, e) => resets++;

            buffer.FillWindow();
            buffer.FillWindow();
            Assert.Equal(Expected(0, 3), Rows(buffer));
            // The second FillWindow call finds the count already 3 and raises nothing.
            Assert.Equal(1, resets);

            buffer.WindowSize = 2;
            buffer.FillWindow();
            // The refill continues after the three rows already taken, so it starts at row 3.
            Assert.Equal(Expected(3, 2), Rows(buffer));
            Assert.Equal(2, resets);
        }

        [Fact]
        public void GenerateAppendsRowsWithTheFirstComplex()
        {
            var buffer = new TickerBuffer(DataLoader.HistoricalData, 3);
            buffer.AddRecordsFromHistoricalData(2);
            int resets = 0;
            buffer.CollectionChanged += (s, e) => resets++;

            buffer.Generate(4);

            var rows = Rows(buffer);
            // Generate adds its four rows to the two loaded ones without trimming to WindowSize 3.
            Assert.Equal(6, rows.Count);
            // Every generated row shares the buffer's first Complex instance.
            Assert.All(rows.Skip(2), r => Assert.Same(buffer.ComplexDataColl[0], r.Column45));
            Assert.Equal(1, resets);
        }
    }
}
