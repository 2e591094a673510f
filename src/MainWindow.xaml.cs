/*
 * Drives a WPF demo window that shows how XamDataGrid settings affect scrolling and CPU cost,
 * feeding the grid from a TickerBuffer of Row objects. MainWindow creates one buffer over
 * DataLoader.HistoricalData and binds it as both the grid's DataSource and the window's
 * DataContext. Its handlers change the buffer's size, a drop shadow effect, and the resource
 * dictionaries that restyle the cells. TickerBuffer copies rows from its input list into an inner
 * ObservableCollection, advancing a wrapping cursor, and raises one Reset notification per batch
 * so the grid re-reads the whole set. Row exposes many numeric columns backed by one field, plus a
 * Complex value and a sequence number, and both Row and Complex report property changes through
 * INotifyPropertyChanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Infragistics.Windows.DataPresenter;
using System.Windows.Media.Effects;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;

namespace XamDataGridPerformance
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Single buffer shared by the grid and the window's bindings. The handlers below resize
        /// and refill this same instance rather than replacing it, so the grid's DataSource
        /// reference stays valid.
        /// </summary>
        private TickerBuffer tickerBuffer;
        /// <summary>
        /// Row counts for the two data-volume choices. Each is used both as the window size and as
        /// the number of rows pulled on refill.
        /// </summary>
        int smallDatasetCount = 500;
        int largeDatasetCount = 10000;
        /// <summary>
        /// Both dictionaries are loaded once, when the window is constructed, and reused on every
        /// style switch. The style handlers put at most one of them into the grid's merged
        /// dictionaries at a time.
        /// </summary>
        ResourceDictionary hoverlessStyle = new ResourceDictionary { Source = new Uri("HoverlessStyles.xaml", UriKind.Relative) };
        ResourceDictionary readonlyStyle = new ResourceDictionary { Source = new Uri("ReadOnlyHighPerformanceStyle.xaml", UriKind.Relative) };

        public MainWindow()
        {
            // Built before InitializeComponent so that a data-volume handler already finds a
            // buffer if a Checked event fires while the XAML loads. This constructor only records
            // the window size: the buffer holds no rows until AddRecordsFromHistoricalData or
            // FillWindow runs.
            tickerBuffer = new TickerBuffer(DataLoader.HistoricalData, smallDatasetCount);
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(Window_Loaded);
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This is only a warning; the demo continues after the box is dismissed.
            if (Debugger.IsAttached)
                MessageBox.Show(
                    "You're running the demo in debug mode which will overestimate CPU load values. " +
                    "\r\n" +
                    "Please run the demo without debugger attached to produce CPU load values you will experience in the production environment.",
                    "XamDataGrid Performance Demo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            
            // The grid enumerates the buffer through IEnumerable and listens to its
            // CollectionChanged. Every buffer method raises Reset, so the grid rebuilds its
            // records after each batch rather than once per row.
            this.xamDataGrid1.DataSource = tickerBuffer;
            // Makes the buffer's public properties, such as ComplexDataColl and WindowSize,
            // reachable by bindings in the window that use the inherited DataContext.
            this.DataContext = tickerBuffer;
            // Fills each combo with every member of the enum, so the options follow the library's
            // enum without a hand-written list.
            cellContainerGenerationCombo.ItemsSource = Enum.GetValues(typeof(CellContainerGenerationMode));
            scrollingModeCombo.ItemsSource = Enum.GetValues(typeof(ScrollingMode));

            instructionsTb.Text = @"Please go through the following cases to see how the various settings above affect XamDataGrid performance:
1. Without changing any settings, scroll horizontally to see baseline performance
2. Bind a large amount of data - 10K, scroll vertically
3. Enable immediate scrolling mode, scroll vertically
4. Enable/Disable the drop shadow bitmap effect and scroll horizontally. Please note scrolling without the bitmap effect is faster
5. See impact of row highlighting on CPU usage:
    5.1 Move mouse across rows, highlighting them. Note CPU usage goes up when many rows are highlighted
    5.2 Change the cell style from Normal (includes hover effects and editors in edit mode), to hoverless (no hover effects, with editors in edit mode)
    5.3 Move mouse across rows, note there's no more highlighting. Note CPU usage remains low
6. Change the cell style to read-only (no hover effects, no editors in edit mode). Please note:
    6.1 No row highlighting, no editors are shown in edit mode. This style is only useful for read-only scenarios
    6.1 Scroll horizontally/vertically to see the level performance with the now much simplest cell template
6. Set cell container generation mode to Recycle, scroll horizontally. Please note:
    6.1 There's no initial loading time
    6.2 There's a choppiness in horizontal scrolling, which is always present going to the end and back through all the columns
7. Set cell container generation mode to LazyLoad, scroll horizontally Please note:
    7.1 There's no initial loading time
    7.2 There's a choppiness in horizontal scrolling only the first time columns are brought into view. Having scrolled through all columns to the right, all CellValuePresenters are cached, and subsequent horizontal scrolling is smooth
8. Set cell container generation mode to PreLoad, note amount of initial loading time, scroll horizontally
    8.1 There's a noticable initial loading time (due to the large number of columns and complex editor controls)
    8.2 Horizontal scrolling is smooth right from the start, as all CellValuePresenters have been pre-loaded
";
        }

        /// <summary>
        /// WindowSize is set before refilling so that it matches the new row count, because
        /// FillWindow compares Count against it and the two-argument overload trims to it. The
        /// refill clears the buffer and continues from the cursor where the previous fill stopped,
        /// so switching volumes brings in later source rows rather than restarting from the first
        /// one.
        /// </summary>
        private void highDataVolumeRadio_Checked(object sender, RoutedEventArgs e)
        {
            tickerBuffer.WindowSize = largeDatasetCount;
            tickerBuffer.AddRecordsFromHistoricalData(largeDatasetCount);
        }

        /// <summary>
        /// Same order as the high-volume handler: shrink the window first, then replace the
        /// contents with 500 rows taken from the current cursor onward.
        /// </summary>
        private void lowDataVolumeRadio_Checked(object sender, RoutedEventArgs e)
        {
            tickerBuffer.WindowSize = smallDatasetCount;
            tickerBuffer.AddRecordsFromHistoricalData(smallDatasetCount);
        }

        /// <summary>
        /// The drop shadow is applied to the whole tab control, so it covers the grid and
        /// everything else inside it; assigning null removes it.
        /// </summary>
        private void bitmapEffectChk_Click(object sender, RoutedEventArgs e)
        {
            if (bitmapEffectChk.IsChecked.Value)
                tabControl.BitmapEffect = new DropShadowBitmapEffect();
            else
                tabControl.BitmapEffect = null;
        }

        /// <summary>
        /// Returns early while the grid field is still null, as it is when a Checked event arrives
        /// during InitializeComponent before the grid exists. Clearing the merged dictionaries
        /// first removes the hoverless dictionary before the read-only one is added, so only one
        /// cell style set is active. Editing is then turned off for this read-only style.
        /// </summary>
        private void readonlyStyleRadio_Checked(object sender, RoutedEventArgs e)
        {
            if(xamDataGrid1 == null) return;
            xamDataGrid1.Resources.MergedDictionaries.Clear();
            xamDataGrid1.Resources.MergedDictionaries.Add(readonlyStyle);
            xamDataGrid1.FieldSettings.ForceCellVirtualization = true;
            xamDataGrid1.FieldSettings.AllowEdit = false;
        }

        /// <summary>
        /// Swaps in the hoverless dictionary in place of any other merged one. It also undoes the
        /// read-only handler's settings by turning cell virtualization off and editing back on.
        /// </summary>
        private void hoverlessStyleRadio_Checked(object sender, RoutedEventArgs e)
        {
            if(xamDataGrid1 == null) return;
            xamDataGrid1.Resources.MergedDictionaries.Clear();
            xamDataGrid1.Resources.MergedDictionaries.Add(hoverlessStyle);
            xamDataGrid1.FieldSettings.ForceCellVirtualization = false;
            xamDataGrid1.FieldSettings.AllowEdit = true;
        }

        /// <summary>
        /// Unlike the other two style handlers, this one also clears the grid's own resource
        /// entries and adds no dictionary, so the grid falls back to the styles it uses without
        /// local resources. The field settings are restored to the same values the hoverless
        /// handler uses.
        /// </summary>
        private void normalStyleRadio_Checked(object sender, RoutedEventArgs e)
        {
            if(xamDataGrid1 == null) return;
            xamDataGrid1.Resources.Clear();
            xamDataGrid1.Resources.MergedDictionaries.Clear();
            xamDataGrid1.FieldSettings.ForceCellVirtualization = false;
            xamDataGrid1.FieldSettings.AllowEdit = true;
        }
    }

    /// <summary>
    /// Presents a sliding window of rows to the grid. It implements only IEnumerable and
    /// INotifyCollectionChanged, not IList, so consumers see the rows only by enumeration. The
    /// inner collection's per-item change events are not forwarded; instead, each public method
    /// that alters the rows raises a single Reset.
    /// </summary>
    public class TickerBuffer : INotifyCollectionChanged, IEnumerable
    {
        /// <summary>
        /// Cursor into the input list. Reads wrap with a modulo, so the input is replayed from the
        /// start once it is exhausted. The cursor persists across refills and is replaced only by
        /// the two-argument AddRecordsFromHistoricalData.
        /// </summary>
        private int _position = 0;
        /// <summary>
        /// Rows currently exposed to the grid; GetEnumerator hands out this collection's
        /// enumerator.
        /// </summary>
        private ObservableCollection<Row> _historicalDataSource = new ObservableCollection<Row>();
        /// <summary>
        /// Choice values for the Complex column; Generate tags every row with the first entry.
        /// </summary>
        private ObservableCollection<Complex> _complexDataColl = new ObservableCollection<Complex>();

        /// <summary>
        /// Must be an IList with at least one item. The copy methods cast it with as IList and
        /// index by position modulo Count, so a non-list source throws NullReferenceException on
        /// first use and an empty list throws DivideByZeroException. Entries that are not Row are
        /// stored as null.
        /// </summary>
        IEnumerable _inputSource;

        int _windowSize;
        /// <summary>
        /// Setting the size neither adds nor removes rows, nor raises a notification. It takes
        /// effect on the next FillWindow or two-argument AddRecordsFromHistoricalData.
        /// </summary>
        public int WindowSize
        {
            get { return _windowSize; }
            set { _windowSize = value; }
        }

        public ObservableCollection<Complex> ComplexDataColl
        {
            get { return _complexDataColl; }
        }

        /// <summary>
        /// Uses a window of 500 but, unlike the other constructor, leaves ComplexDataColl empty.
        /// Generate reads the collection's first entry, so it needs the two-argument constructor.
        /// </summary>
        public TickerBuffer(IEnumerable inputSource)
        {
            _inputSource = inputSource;
            this._windowSize = 500;
        }

        /// <summary>
        /// Seeds the three Complex choices in order; index 0 is the one Generate assigns.
        /// </summary>
        public TickerBuffer(IEnumerable inputSource, int windowSize)
        {
            _inputSource = inputSource;
            this._windowSize = windowSize;
            _complexDataColl.Add(new Complex(1, "One"));
            _complexDataColl.Add(new Complex(2, "Two"));
            _complexDataColl.Add(new Complex(3, "Three"));
        }

        /// <summary>
        /// Refills only when the row count differs from WindowSize. The refill clears everything
        /// and loads WindowSize rows from the cursor, so a buffer holding 400 rows with a window of
        /// 500 ends with 500 new rows rather than 100 appended ones.
        /// </summary>
        public void FillWindow()
        {
            if (_historicalDataSource.Count != _windowSize)
                AddRecordsFromHistoricalData(this.WindowSize);
        }

        /// <summary>
        /// Appends recordCount synthetic rows without clearing or trimming, so Count can exceed
        /// WindowSize, then raises one Reset.
        /// </summary>
        public void Generate(int recordCount)
        {
            Random r = new Random();
            // date is never reassigned, and the added second is dropped by the day-only format, so
            // every generated row gets the same date. The Row constructor parses it back with the
            // same format and culture.
            DateTime date = new DateTime(1990, 1, 1);
            for (int i = 0; i < recordCount; i++)
            {
                // open is a whole number from 0 to 99 and variation from 0 to 4. With open 50 and
                // variation 3, the arguments are high 53, low 47 and close 56. Row's constructor
                // keeps only the date, open and complex arguments, so only the open value reaches
                // the row.
                double open = r.Next(100);
                double variation = r.Next(5);
                _historicalDataSource.Add(new Row(date.AddSeconds(1.0).ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture), 
                                            open, //open 
                                            open + variation, //high 
                                            open - variation, //low 
                                            open + 2*variation, //close
                                            0, 
                                            _complexDataColl[0]
                                            )); //volume
            }

            if (CollectionChanged != null)
                CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        public void AddRecordsFromHistoricalData(int recordCount)
        {
            // Replaces rather than appends: the buffer is emptied and refilled with exactly
            // recordCount rows, regardless of WindowSize, and Reset is raised once at the end.
            _historicalDataSource.Clear();
            for (int i = 0; i < recordCount; i++)
            {
                // The index wraps with the modulo. With a three-item input and the cursor at 2,
                // four rows copy items 2, 0, 1, 2 and leave the cursor at 6.
                _historicalDataSource.Add((_inputSource as IList)[_position % (_inputSource as IList).Count] as Row);
                _position++;
            }
            if (CollectionChanged != null)
                CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Sliding-window append: the cursor is reset to position, rows are added after the
        /// existing ones, and the oldest are dropped from the front until Count is at most
        /// WindowSize. With a window of 500 holding 500 rows, adding 10 brings Count to 510 and
        /// then removes the first 10.
        /// </summary>
        public void AddRecordsFromHistoricalData(int recordCount, int position)
        {
            _position = position;
            for (int i = 0; i < recordCount; i++)
            {
                _historicalDataSource.Add((_inputSource as IList)[_position % (_inputSource as IList).Count] as Row);
                _position++;
            }

            // Trimming runs after all additions, so when recordCount alone exceeds WindowSize, the
            // earliest rows of this same batch are removed too.
            while (_historicalDataSource.Count > _windowSize)
                _historicalDataSource.RemoveAt(0);

            if (CollectionChanged != null)
                CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        #region INotifyCollectionChanged Members

        /// <summary>
        /// Raised only by this class's methods, always with Reset, so handlers must re-enumerate
        /// the whole buffer.
        /// </summary>
        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;
        #endregion

        /// <summary>
        /// Enumerates the inner collection directly, so changing the buffer during an enumeration
        /// makes the enumerator throw, as with any ObservableCollection.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _historicalDataSource.GetEnumerator();
        }
    }

    /// <summary>
    /// Small value object for the Complex column; each setter raises PropertyChanged only when the
    /// value actually changes.
    /// </summary>
    public class Complex : INotifyPropertyChanged
    {
        int _id;
        string _displayName;

        public Complex(int id, string displayName)
        {
            _id = id;
            _displayName = displayName;
        }

        /// <summary>
        /// Uses an empty string rather than null so that DisplayName's setter can call Equals on
        /// the current value.
        /// </summary>
        public Complex()
        {
            _id = 0;
            _displayName = string.Empty;   
        }

        public int Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged("Id");
                }
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set 
            {
                // Compares with the stored string's Equals, which is ordinal and case-sensitive.
                // Assigning null while the current value is non-null counts as a change.
                if (!_displayName.Equals(value))
                {
                    _displayName = value;
                    RaisePropertyChanged("DisplayName");
                }
            }
        }

        #region INPC

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion // INPC
    }

    /// <summary>
    /// One grid row: a date, forty-four numeric columns, a Complex column and a sequence number.
    /// Only Column45 checks for an unchanged value; the other setters raise PropertyChanged on
    /// every assignment.
    /// </summary>
    public class Row : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every Row in the process. Each constructor takes the current value for
        /// Column46 and then increments it, so rows are numbered 1, 2, 3 in creation order across
        /// all buffers and Generate calls.
        /// </summary>
        public static int counter = 1;

        private DateTime column0;
        private double column1;

        public Row(string date,
                    double open,
                    double high,
                    double low,
                    double close,
                    double volume,
                    Complex complex
                    )
        {
            // ParseExact with the invariant culture needs the string in the M/d/yyyy layout; any
            // other layout throws FormatException.
            this.Date = System.DateTime.ParseExact(date, "M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // Stores open in the field that all numeric columns read.
            this.Column1 = open;
            // Assigned to the field, not through Column45, so no change notification is raised for
            // it during construction.
            _complex = complex;
            Column46 = counter++;
        }

        public DateTime Date
        {
            get { return column0; }
            set
            {
                column0 = value;
                RaisePropertyChanged("Date");
            }
        }

        public double Column1
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column1");
            }
        }

        /// <summary>
        /// Column2 through Column44 read and write the same column1 field as Column1, so each
        /// numeric column shows the open price. Setting any of them changes the value seen by all,
        /// yet raises PropertyChanged only for its own name, so other bound cells show the new
        /// value only when re-read.
        /// </summary>
        public double Column2
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column2");
            }
        }

        public double Column3
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column3");
            }
        }

        public double Column4
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column4");
            }
        }

        public double Column5
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column5");
            }
        }

        public double Column6
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column6");
            }
        }

        public double Column7
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column7");
            }
        }

        public double Column8
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column8");
            }
        }

        public double Column9
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column9");
            }
        }

        public double Column10
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column10");
            }
        }

        public double Column11
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column11");
            }
        }

        public double Column12
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column12");
            }
        }

        public double Column13
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column13");
            }
        }

        public double Column14
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column14");
            }
        }

        public double Column15
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column15");
            }
        }

        public double Column16
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column16");
            }
        }

        public double Column17
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column17");
            }
        }

        public double Column18
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column18");
            }
        }

        public double Column19
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column19");
            }
        }

        public double Column20
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column20");
            }
        }

        public double Column21
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column21");
            }
        }

        public double Column22
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column22");
            }
        }

        public double Column23
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column23");
            }
        }

        public double Column24
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column24");
            }
        }

        public double Column25
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column25");
            }
        }

        public double Column26
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column26");
            }
        }

        public double Column27
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column27");
            }
        }

        public double Column28
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column28");
            }
        }

        public double Column29
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column29");
            }
        }

        public double Column30
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column30");
            }
        }

        public double Column31
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column31");
            }
        }

        public double Column32
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column32");
            }
        }

        public double Column33
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column33");
            }
        }

        public double Column34
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column34");
            }
        }

        public double Column35
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column35");
            }
        }

        public double Column36
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column36");
            }
        }

        public double Column37
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column37");
            }
        }

        public double Column38
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column38");
            }
        }

        public double Column39
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column39");
            }
        }

        public double Column40
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column40");
            }
        }

        public double Column41
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column41");
            }
        }

        public double Column42
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column42");
            }
        }

        public double Column43
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column43");
            }
        }

        public double Column44
        {
            get { return column1; }
            set
            {
                column1 = value;
                RaisePropertyChanged("Column44");
            }
        }

        /// <summary>
        /// Holds a reference to a Complex object rather than a copy. Rows built by Generate all
        /// point at the same first entry of the buffer's ComplexDataColl.
        /// </summary>
        private Complex _complex;
        public Complex Column45
        {
            get { return _complex; }
            set 
            {
                // Reference comparison, since Complex does not overload equality. Assigning a
                // different object with the same Id and DisplayName still raises the change.
                if (_complex != value)
                {
                    _complex = value;
                    RaisePropertyChanged("Column45");
                }
            }
        }

        /// <summary>
        /// Sequence number taken from the static counter; the setter lets it be overwritten without
        /// touching the counter.
        /// </summary>
        private int column46;
        public int Column46
        {
            get { return column46; }
            set
            {
                column46 = value;
                RaisePropertyChanged("Column46");
            }
        }


        #region INPC

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Used by every setter above; the name each one passes is its own property name, which is
        /// what bindings match on.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion // INPC
    }
}
