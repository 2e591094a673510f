/*
 * Checks that setting Complex.DisplayName raises PropertyChanged once for a new value and stays
 * silent when the same value is set again.
 */
using System.Collections.Generic;
using Xunit;

namespace XamDataGridPerformance.Tests
{
    public class ComplexTests
    {
        [Fact]
        public void DisplayNameRaisesPropertyChangedOnlyWhenItChanges()
        {
            var complex = new Complex(1, "One");
            var changed = new List<string>();
            complex.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            complex.DisplayName = "Uno";
            // Repeating the value must raise nothing, so one name is expected.
            complex.DisplayName = "Uno";

            Assert.Equal(new[] { "DisplayName" }, changed);
        }
    }
}
