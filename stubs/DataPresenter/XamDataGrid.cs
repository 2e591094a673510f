// Stand-in for the commercial data grid library that MainWindow uses, which no package registry
// serves. It holds only the members that the window calls and shows the records on WPF's own
// DataGrid: the declared fields first, then the record's other public properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// Recycle reuses cell containers, LazyLoad creates them as columns come into view, PreLoad
    /// creates them all up front.
    /// </summary>
    public enum CellContainerGenerationMode { Recycle, LazyLoad, PreLoad }

    /// <summary>
    /// Deferred moves the rows only when the thumb is released; Immediate moves them while it drags.
    /// </summary>
    public enum ScrollingMode { Deferred, Immediate }

    public class FieldSettings
    {
        bool _allowEdit = true;
        bool _forceCellVirtualization;

        internal event EventHandler Changed;

        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; OnChanged(); }
        }

        /// <summary>
        /// Keeps cells virtualized even in PreLoad mode.
        /// </summary>
        public bool ForceCellVirtualization
        {
            get { return _forceCellVirtualization; }
            set { _forceCellVirtualization = value; OnChanged(); }
        }

        void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A column bound to the record's property of the same name.
    /// </summary>
    public class Field
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// A column headed by its Name and bound to BindingPath.
    /// </summary>
    public class UnboundField : Field
    {
        public string BindingPath { get; set; }
        public FieldSettings Settings { get; set; }
    }

    public class FieldLayout
    {
        readonly Collection<Field> _fields = new Collection<Field>();

        public Collection<Field> Fields
        {
            get { return _fields; }
        }
    }

    public class XamDataGrid : DataGrid
    {
        public static readonly DependencyProperty CellContainerGenerationModeProperty = DependencyProperty.Register(
            "CellContainerGenerationMode", typeof(CellContainerGenerationMode), typeof(XamDataGrid),
            new PropertyMetadata(CellContainerGenerationMode.LazyLoad, OnModeChanged));

        public static readonly DependencyProperty ScrollingModeProperty = DependencyProperty.Register(
            "ScrollingMode", typeof(ScrollingMode), typeof(XamDataGrid),
            new PropertyMetadata(ScrollingMode.Deferred, OnModeChanged));

        readonly Collection<FieldLayout> _fieldLayouts = new Collection<FieldLayout>();
        readonly FieldSettings _fieldSettings = new FieldSettings();
        IEnumerable _dataSource;

        public XamDataGrid()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            _fieldSettings.Changed += delegate { ApplySettings(); };
            ApplySettings();
        }

        public Collection<FieldLayout> FieldLayouts
        {
            get { return _fieldLayouts; }
        }

        public FieldSettings FieldSettings
        {
            get { return _fieldSettings; }
        }

        public CellContainerGenerationMode CellContainerGenerationMode
        {
            get { return (CellContainerGenerationMode)GetValue(CellContainerGenerationModeProperty); }
            set { SetValue(CellContainerGenerationModeProperty, value); }
        }

        public ScrollingMode ScrollingMode
        {
            get { return (ScrollingMode)GetValue(ScrollingModeProperty); }
            set { SetValue(ScrollingModeProperty, value); }
        }

        /// <summary>
        /// The records. A source that raises CollectionChanged is read again on each change.
        /// </summary>
        public IEnumerable DataSource
        {
            get { return _dataSource; }
            set
            {
                INotifyCollectionChanged changes = _dataSource as INotifyCollectionChanged;
                if (changes != null)
                    changes.CollectionChanged -= OnDataSourceChanged;
                _dataSource = value;
                changes = value as INotifyCollectionChanged;
                if (changes != null)
                    changes.CollectionChanged += OnDataSourceChanged;
                Reload();
            }
        }

        static void OnModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((XamDataGrid)d).ApplySettings();
        }

        void ApplySettings()
        {
            IsReadOnly = !_fieldSettings.AllowEdit;
            EnableColumnVirtualization = CellContainerGenerationMode != CellContainerGenerationMode.PreLoad
                || _fieldSettings.ForceCellVirtualization;
            VirtualizingPanel.SetVirtualizationMode(this, CellContainerGenerationMode == CellContainerGenerationMode.Recycle
                ? VirtualizationMode.Recycling : VirtualizationMode.Standard);
            ScrollViewer.SetIsDeferredScrollingEnabled(this, ScrollingMode == ScrollingMode.Deferred);
        }

        void OnDataSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// Copies the records into a list, which the DataGrid can edit, and adds the columns from
        /// the first record.
        /// </summary>
        void Reload()
        {
            List<object> records = _dataSource == null ? new List<object>() : _dataSource.Cast<object>().ToList();
            if (Columns.Count == 0 && records.Count > 0)
                AddColumns(records[0].GetType());
            ItemsSource = records;
        }

        void AddColumns(Type recordType)
        {
            HashSet<string> shown = new HashSet<string>();
            foreach (FieldLayout layout in _fieldLayouts)
                foreach (Field field in layout.Fields)
                {
                    UnboundField unbound = field as UnboundField;
                    string path = unbound != null ? unbound.BindingPath : field.Name;
                    Columns.Add(new DataGridTextColumn { Header = field.Name, Binding = new Binding(path) });
                    shown.Add(field.Name);
                    shown.Add(path.Split('.')[0]);
                }
            foreach (System.Reflection.PropertyInfo property in recordType.GetProperties())
                if (shown.Add(property.Name))
                    Columns.Add(new DataGridTextColumn { Header = property.Name, Binding = new Binding(property.Name) });
        }
    }
}
