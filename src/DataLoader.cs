using System.Collections.ObjectModel;

namespace XamDataGridPerformance
{
    public static partial class DataLoader
    {
        static ObservableCollection<Complex> _complexDataColl;

        /// <summary>
        /// Built on first read and the same instance returned afterwards, so every bound grid
        /// shares one list and sees edits made through it.
        /// </summary>
        public static ObservableCollection<Complex> ComplexDataColl
        {
            get
            {
                // The null check is not locked, so two threads reading first at once could each
                // build a list.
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
