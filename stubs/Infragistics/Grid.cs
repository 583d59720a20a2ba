// Stand-in for the Infragistics grid (Infragistics.Win.UltraWinGrid), built on the Windows Forms
// DataGridView: it shows the first table of its DataSet, keeps the band layout that the designer
// code adds, and raises AfterRowActivate when the user moves to another row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : DataGridView, ISupportInitialize
    {
        private readonly UltraGridLayout displayLayout = new UltraGridLayout();
        private object dataSource;
        private UltraGridRow activeRow;

        public event EventHandler AfterRowActivate;

        public UltraGrid()
        {
            this.AllowUserToAddRows = false;
        }

        public UltraGridLayout DisplayLayout
        {
            get { return this.displayLayout; }
        }

        public new object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                if (value is DataSet)
                {
                    ((DataSet)value).Tables.CollectionChanged += (sender, e) => this.Bind();
                }
                this.Bind();
            }
        }

        /// <summary>
        /// Each get builds a new list of new wrappers over the rows, so rows from two calls are
        /// different objects, unlike Infragistics, whose Rows is the grid's own live collection.
        /// </summary>
        public new List<UltraGridRow> Rows
        {
            get
            {
                List<UltraGridRow> rows = new List<UltraGridRow>();
                foreach (DataGridViewRow row in base.Rows)
                {
                    rows.Add(new UltraGridRow(row));
                }
                return rows;
            }
        }

        /// <summary>
        /// Read-only here and changed only by a click or key on a row, or cleared with its table,
        /// unlike Infragistics, where code can also set ActiveRow.
        /// </summary>
        public UltraGridRow ActiveRow
        {
            get { return this.activeRow; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Bind()
        {
            DataSet dataSet = this.dataSource as DataSet;
            object list = dataSet == null ? this.dataSource : dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
            if (list != base.DataSource)
            {
                DataTable table = list as DataTable;
                if (table != null)
                {
                    table.TableCleared += (sender, e) => this.activeRow = null;
                }
                base.DataSource = list;
            }
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            DataTable table = base.DataSource as DataTable;
            foreach (DataGridViewColumn column in this.Columns)
            {
                string caption = null;
                foreach (UltraGridBand band in this.displayLayout.Bands)
                {
                    UltraGridColumn bandColumn = band.Columns[column.DataPropertyName];
                    if (bandColumn != null)
                    {
                        caption = bandColumn.Header.Caption;
                        if (bandColumn.RowLayoutColumnInfo.PreferredCellSize.Width > 0)
                        {
                            column.Width = bandColumn.RowLayoutColumnInfo.PreferredCellSize.Width;
                        }
                    }
                }
                if (string.IsNullOrEmpty(caption) && table != null && table.Columns.Contains(column.DataPropertyName))
                {
                    caption = table.Columns[column.DataPropertyName].Caption;
                }
                column.HeaderText = caption;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this.HitTest(e.X, e.Y).RowIndex >= 0)
            {
                this.ActivateCurrentRow();
            }
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool handled = base.ProcessDataGridViewKey(e);
            this.ActivateCurrentRow();
            return handled;
        }

        private void ActivateCurrentRow()
        {
            DataGridViewRow current = this.CurrentRow;
            if (current != null && (this.activeRow == null || this.activeRow.Index != current.Index))
            {
                this.activeRow = new UltraGridRow(current);
                if (this.AfterRowActivate != null)
                {
                    this.AfterRowActivate(this, EventArgs.Empty);
                }
            }
        }
    }

    public class UltraGridRow
    {
        private readonly DataGridViewRow row;

        public UltraGridRow(DataGridViewRow row)
        {
            this.row = row;
        }

        public int Index
        {
            get { return this.row.Index; }
        }

        public DataGridViewCellCollection Cells
        {
            get { return this.row.Cells; }
        }
    }

    public class UltraGridLayout
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        private readonly UltraGridOverride gridOverride = new UltraGridOverride();

        public List<UltraGridBand> Bands
        {
            get { return this.bands; }
        }

        public List<UltraGridBand> BandsSerializer
        {
            get { return this.bands; }
        }

        public UltraGridOverride Override
        {
            get { return this.gridOverride; }
        }

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
    }

    /// <summary>
    /// These settings are only kept and nothing here reads them, unlike Infragistics, where they
    /// change how the grid looks and acts.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public Appearance RowSelectorHeaderAppearance { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public HeaderStyle RowSelectorStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
    }

    public class UltraGridBand
    {
        private readonly ColumnsCollection columns = new ColumnsCollection();

        /// <summary>
        /// The key and parent index are dropped, so a band here has no Key, unlike Infragistics.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
        }

        public ColumnsCollection Columns
        {
            get { return this.columns; }
        }

        public RowLayoutStyle RowLayoutStyle { get; set; }
        public string SummaryFooterCaption { get; set; }
    }

    public class ColumnsCollection
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        public UltraGridColumn this[string key]
        {
            get { return this.columns.Find(c => c.Key == key); }
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                this.columns.Add(column);
            }
        }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header = new ColumnHeader();
        private readonly RowLayoutColumnInfo rowLayoutColumnInfo = new RowLayoutColumnInfo();

        public UltraGridColumn(string key)
        {
            this.Key = key;
        }

        public UltraGridColumn(string key, int unboundIndex)
            : this(key)
        {
        }

        /// <summary>
        /// Only the key is kept: hidden, sort index and sort indicator are ignored, so the column
        /// is neither hidden nor sorted by them, unlike Infragistics.
        /// </summary>
        public UltraGridColumn(string key, int unboundIndex, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden)
            : this(key)
        {
        }

        public string Key { get; private set; }

        public ColumnHeader Header
        {
            get { return this.header; }
        }

        public RowLayoutColumnInfo RowLayoutColumnInfo
        {
            get { return this.rowLayoutColumnInfo; }
        }

        public object DefaultCellValue { get; set; }
        public ColumnStyle Style { get; set; }
        /// <summary>
        /// Kept only: equal neighbouring cells are not merged here, unlike Infragistics with
        /// Always.
        /// </summary>
        public MergedCellStyle MergedCellStyle { get; set; }
    }

    public class ColumnHeader
    {
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
    }

    public class RowLayoutColumnInfo
    {
        public LabelPosition LabelPosition { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
    }

    public enum AutoFitStyle
    {
        ExtendLastColumn
    }

    public enum CellClickAction
    {
        RowSelect
    }

    public enum ColumnStyle
    {
        CheckBox
    }

    public enum FilterUIType
    {
        HeaderIcons,
        FilterRow
    }

    public enum HeaderClickAction
    {
        SortMulti
    }

    public enum HeaderStyle
    {
        Standard
    }

    public enum LabelPosition
    {
        LabelOnly
    }

    public enum MergedCellStyle
    {
        Always
    }

    public enum RowLayoutStyle
    {
        ColumnLayout,
        GroupLayout
    }

    public enum RowSelectorNumberStyle
    {
        RowIndex,
        VisibleIndex
    }

    public enum ScrollBounds
    {
        ScrollToFill
    }

    public enum ScrollStyle
    {
        Immediate
    }

    public enum SelectType
    {
        None
    }

    public enum SortIndicator
    {
        Ascending
    }

    public enum SummaryDisplayAreas
    {
        TopFixed
    }
}
