/*
 * A form with two grids, one for a single day and one for a date range, each filled by a query to
 * the same server, "UIM.UIM02.UIM020010". The left grid (ultraGrid1) is filled by DoQuery from the
 * toolbar "Query" key, using one date and a thickness range. The right grid (ultraGrid2) is filled
 * by the "查询" button, using a start date, an end date and a grade text. For both queries, the
 * server method is chosen by the form's CustomInfo value ("1", "2" or "3"), and the results go
 * into the DataTable that the grid is bound to. Each grid has its own export path to an Excel
 * file.
 */
namespace Core.RallaNex.Client.UIM.UIM03
{
    using CoreFS.CA06;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;

    public class UIM030600 : FrmBase
    {
        private Button button1;
        private IContainer components = null;
        private DataColumn dataColumn1;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataSet dataSet1;
        private DataSet dataSet2;
        private DataTable dataTable1;
        private DataTable dataTable2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private SaveFileDialog saveFileDialog1;
        private UltraButton ultraButton1;
        private UltraDateTimeEditor ultraDateTimeEditor1;
        private UltraDateTimeEditor ultraDateTimeEditor2;
        private UltraDateTimeEditor ultraDateTimeEditor3;
        private UltraGridExcelExporter ultraGridExcelExporter1;
        private UltraGrid ultraGrid1;
        private UltraGrid ultraGrid2;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel3;
        private UltraTextEditor ultraTextEditor1;
        private UltraTextEditor ultraTextEditor2;
        private UltraTextEditor ultraTextEditor3;

        public UIM030600()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Exports the right grid (ultraGrid2), not the left one, to the file the user picks, then
        /// opens that file with Process.Start. Any exception from the dialog, the export or the
        /// open is shown as full exception text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    string fileName = this.saveFileDialog1.FileName;
                    this.ultraGridExcelExporter1.Export(this.ultraGrid2, fileName);
                    Process.Start(fileName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        /// <summary>
        /// Does the same as button1_Click but for the left grid (ultraGrid1), and is reached only
        /// through the toolbar "Export" key.
        /// </summary>
        private void DoExport()
        {
            try
            {
                if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    string fileName = this.saveFileDialog1.FileName;
                    this.ultraGridExcelExporter1.Export(this.ultraGrid1, fileName);
                    Process.Start(fileName);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void DoQuery()
        {
            try
            {
                // The previous result rows are removed before the new query is issued.
                this.dataSet1.Tables[0].Clear();
                // ultraDateTimeEditor1 is created with Nullable = false, so the empty-string
                // branch is used only if Value is still null. Otherwise the date is formatted as
                // eight digits: year, month, day.
                string str = (this.ultraDateTimeEditor1.Value != null) ? this.ultraDateTimeEditor1.DateTime.ToString("yyyyMMdd") : "";
                string text1 = this.ultraTextEditor1.Text.Trim();
                string text2 = this.ultraTextEditor2.Text.Trim();
                // The header of the unbound group column shows the thickness bounds as typed. For
                // example, entries 1.0 and 2.5 give "厚度[1.0,2.5]", and empty boxes give "厚度[,]".
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["UnboundColumn2"].Header.Caption = "厚度[" + text1 + "," + text2 + "]";
                CoreClientParam param = new CoreClientParam {
                    ServerName = "UIM.UIM02.UIM020010"
                };
                // For "1", "2" and "3", one method each is chosen. A null or any other CustomInfo
                // leaves MethodName unset, and the query is still built and sent.
                string str2 = base.CustomInfo;
                if (str2 != null)
                {
                    if (!(str2 == "1"))
                    {
                        if (str2 == "2")
                        {
                            param.MethodName = "queryCalSizeDetailB";
                        }
                        else if (str2 == "3")
                        {
                            param.MethodName = "queryRclSizeDetailC";
                        }
                    }
                    else
                    {
                        param.MethodName = "queryPltcmSizeDetailA";
                    }
                }
                // Parameter order is lower thickness, upper thickness, then date.
                param.ServerParams = new object[] { text1, text2, str };
                param.SourceDataTable = this.dataSet1.Tables[0];
                base.ExecuteQueryToDataTable(param, CoreInvokeType.ExecuteAsync);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        /// <summary>
        /// The components container holds the Excel exporter, because it was constructed with
        /// this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each grid's band is named "Table1", matching the TableName of its DataSet's only table.
        /// The band uses GroupLayout, so OriginX/OriginY/SpanX/SpanY place columns in cells. In
        /// ultraGrid1, UnboundColumn1–3 are LabelOnly headers. For example, UnboundColumn2 spans X
        /// 6–8 over ACT_WGT1 (X 6) and SUMACT_WGT1 (X 7–8), and UnboundColumn3 spans X 10–12 over
        /// ACT_WGT (X 9–10) and SUMACT_WGT (X 11–12).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            UltraGridBand band = new UltraGridBand("Table1", -1);
            UltraGridColumn column = new UltraGridColumn("C_COIL_NO");
            UltraGridColumn column2 = new UltraGridColumn("SPEC_STL_GRD", -1, null, 0, SortIndicator.Ascending, false);
            UltraGridColumn column3 = new UltraGridColumn("OLD_SAMPL_NO");
            UltraGridColumn column4 = new UltraGridColumn("MILL_DTIME");
            UltraGridColumn column5 = new UltraGridColumn("COIL_THK");
            UltraGridColumn column6 = new UltraGridColumn("COIL_WTH");
            UltraGridColumn column7 = new UltraGridColumn("ENT_COIL_WGT");
            UltraGridColumn column8 = new UltraGridColumn("COIL_WGT");
            Appearance appearance = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            UltraGridBand band2 = new UltraGridBand("Table1", -1);
            UltraGridColumn column9 = new UltraGridColumn("SPEC_STL_GRD");
            UltraGridColumn column10 = new UltraGridColumn("PRODUCT_NAME");
            UltraGridColumn column11 = new UltraGridColumn("UNIT");
            UltraGridColumn column12 = new UltraGridColumn("ACT_WGT1");
            UltraGridColumn column13 = new UltraGridColumn("SUMACT_WGT1");
            UltraGridColumn column14 = new UltraGridColumn("ACT_WGT");
            UltraGridColumn column15 = new UltraGridColumn("SUMACT_WGT");
            UltraGridColumn column16 = new UltraGridColumn("UnboundColumn1", 0);
            UltraGridColumn column17 = new UltraGridColumn("UnboundColumn2", 1);
            UltraGridColumn column18 = new UltraGridColumn("UnboundColumn3", 2);
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            this.ultraPanel1 = new UltraPanel();
            this.ultraPanel3 = new UltraPanel();
            this.ultraGrid2 = new UltraGrid();
            this.dataSet2 = new DataSet();
            this.dataTable2 = new DataTable();
            this.dataColumn8 = new DataColumn();
            this.dataColumn9 = new DataColumn();
            this.dataColumn10 = new DataColumn();
            this.dataColumn11 = new DataColumn();
            this.dataColumn12 = new DataColumn();
            this.dataColumn13 = new DataColumn();
            this.dataColumn14 = new DataColumn();
            this.dataColumn15 = new DataColumn();
            this.ultraGrid1 = new UltraGrid();
            this.dataSet1 = new DataSet();
            this.dataTable1 = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataColumn6 = new DataColumn();
            this.dataColumn7 = new DataColumn();
            this.ultraPanel2 = new UltraPanel();
            this.button1 = new Button();
            this.ultraButton1 = new UltraButton();
            this.ultraTextEditor3 = new UltraTextEditor();
            this.ultraTextEditor2 = new UltraTextEditor();
            this.ultraTextEditor1 = new UltraTextEditor();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.ultraDateTimeEditor3 = new UltraDateTimeEditor();
            this.ultraDateTimeEditor2 = new UltraDateTimeEditor();
            this.ultraDateTimeEditor1 = new UltraDateTimeEditor();
            this.label3 = new Label();
            this.label5 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.ultraGridExcelExporter1 = new UltraGridExcelExporter(this.components);
            this.saveFileDialog1 = new SaveFileDialog();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraGrid2.BeginInit();
            this.dataSet2.BeginInit();
            this.dataTable2.BeginInit();
            this.ultraGrid1.BeginInit();
            this.dataSet1.BeginInit();
            this.dataTable1.BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraTextEditor3.BeginInit();
            this.ultraTextEditor2.BeginInit();
            this.ultraTextEditor1.BeginInit();
            this.ultraDateTimeEditor3.BeginInit();
            this.ultraDateTimeEditor2.BeginInit();
            this.ultraDateTimeEditor1.BeginInit();
            base.SuspendLayout();
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel1.Dock = DockStyle.Fill;
            this.ultraPanel1.Location = new Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(0x430, 0x13e);
            this.ultraPanel1.TabIndex = 0;
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraGrid2);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraGrid1);
            this.ultraPanel3.Dock = DockStyle.Fill;
            this.ultraPanel3.Location = new Point(0, 0x52);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new Size(0x430, 0xec);
            this.ultraPanel3.TabIndex = 1;
            this.ultraGrid2.DataSource = this.dataSet2;
            this.ultraGrid2.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            column.Header.VisiblePosition = 0;
            column.MergedCellStyle = MergedCellStyle.Always;
            column.RowLayoutColumnInfo.OriginX = 2;
            column.RowLayoutColumnInfo.OriginY = 0;
            column.RowLayoutColumnInfo.PreferredCellSize = new Size(0x5b, 0);
            column.RowLayoutColumnInfo.SpanX = 2;
            column.RowLayoutColumnInfo.SpanY = 2;
            column2.Header.VisiblePosition = 1;
            column2.MergedCellStyle = MergedCellStyle.Always;
            column2.RowLayoutColumnInfo.OriginX = 0;
            column2.RowLayoutColumnInfo.OriginY = 0;
            column2.RowLayoutColumnInfo.PreferredCellSize = new Size(0x53, 0);
            column2.RowLayoutColumnInfo.SpanX = 2;
            column2.RowLayoutColumnInfo.SpanY = 2;
            column3.Header.VisiblePosition = 2;
            column3.RowLayoutColumnInfo.OriginX = 4;
            column3.RowLayoutColumnInfo.OriginY = 0;
            column3.RowLayoutColumnInfo.PreferredCellSize = new Size(0x72, 0);
            column3.RowLayoutColumnInfo.SpanX = 2;
            column3.RowLayoutColumnInfo.SpanY = 2;
            column4.Header.VisiblePosition = 3;
            column4.RowLayoutColumnInfo.OriginX = 0x0e;
            column4.RowLayoutColumnInfo.OriginY = 0;
            column4.RowLayoutColumnInfo.PreferredCellSize = new Size(0x53, 0);
            column4.RowLayoutColumnInfo.SpanX = 2;
            column4.RowLayoutColumnInfo.SpanY = 2;
            column5.Header.VisiblePosition = 4;
            column5.RowLayoutColumnInfo.OriginX = 10;
            column5.RowLayoutColumnInfo.OriginY = 0;
            column5.RowLayoutColumnInfo.PreferredCellSize = new Size(0x45, 0);
            column5.RowLayoutColumnInfo.SpanX = 2;
            column5.RowLayoutColumnInfo.SpanY = 2;
            column6.Header.VisiblePosition = 5;
            column6.RowLayoutColumnInfo.OriginX = 12;
            column6.RowLayoutColumnInfo.OriginY = 0;
            column6.RowLayoutColumnInfo.PreferredCellSize = new Size(70, 0);
            column6.RowLayoutColumnInfo.SpanX = 2;
            column6.RowLayoutColumnInfo.SpanY = 2;
            column7.Header.VisiblePosition = 6;
            column7.MergedCellStyle = MergedCellStyle.Always;
            column7.RowLayoutColumnInfo.OriginX = 6;
            column7.RowLayoutColumnInfo.OriginY = 0;
            column7.RowLayoutColumnInfo.PreferredCellSize = new Size(80, 0);
            column7.RowLayoutColumnInfo.SpanX = 2;
            column7.RowLayoutColumnInfo.SpanY = 2;
            column8.Header.VisiblePosition = 7;
            column8.RowLayoutColumnInfo.OriginX = 8;
            column8.RowLayoutColumnInfo.OriginY = 0;
            column8.RowLayoutColumnInfo.PreferredCellSize = new Size(0x47, 0);
            column8.RowLayoutColumnInfo.SpanX = 2;
            column8.RowLayoutColumnInfo.SpanY = 2;
            band.Columns.AddRange(new object[] { column, column2, column3, column4, column5, column6, column7, column8 });
            band.RowLayoutStyle = RowLayoutStyle.GroupLayout;
            this.ultraGrid2.DisplayLayout.BandsSerializer.Add(band);
            this.ultraGrid2.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid2.DisplayLayout.MaxRowScrollRegions = 1;
            appearance.BackColor = Color.SkyBlue;
            this.ultraGrid2.DisplayLayout.Override.ActiveRowAppearance = appearance;
            appearance2.BackColor = Color.GhostWhite;
            this.ultraGrid2.DisplayLayout.Override.CellAppearance = appearance2;
            this.ultraGrid2.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearance3.BackColor = Color.LightSteelBlue;
            this.ultraGrid2.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.ultraGrid2.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraGrid2.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
            appearance4.BackColor = Color.LightSteelBlue;
            this.ultraGrid2.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            appearance5.BackColor = Color.LightSteelBlue;
            this.ultraGrid2.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance5;
            this.ultraGrid2.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            this.ultraGrid2.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.ultraGrid2.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;
            this.ultraGrid2.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.ultraGrid2.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            this.ultraGrid2.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ultraGrid2.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid2.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid2.Dock = DockStyle.Fill;
            this.ultraGrid2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.ultraGrid2.Location = new Point(0x2a4, 0);
            this.ultraGrid2.Name = "ultraGrid2";
            this.ultraGrid2.Size = new Size(380, 0xec);
            this.ultraGrid2.TabIndex = 1;
            this.dataSet2.DataSetName = "NewDataSet";
            this.dataSet2.Tables.AddRange(new DataTable[] { this.dataTable2 });
            this.dataTable2.Columns.AddRange(new DataColumn[] { this.dataColumn8, this.dataColumn9, this.dataColumn10, this.dataColumn11, this.dataColumn12, this.dataColumn13, this.dataColumn14, this.dataColumn15 });
            this.dataTable2.TableName = "Table1";
            this.dataColumn8.Caption = "原料卷号";
            this.dataColumn8.ColumnName = "C_COIL_NO";
            this.dataColumn9.Caption = "成品牌号";
            this.dataColumn9.ColumnName = "SPEC_STL_GRD";
            this.dataColumn10.Caption = "成品卷号";
            this.dataColumn10.ColumnName = "OLD_SAMPL_NO";
            this.dataColumn11.Caption = "生产时间";
            this.dataColumn11.ColumnName = "MILL_DTIME";
            this.dataColumn12.Caption = "成品厚度";
            this.dataColumn12.ColumnName = "COIL_THK";
            this.dataColumn13.Caption = "成品宽度";
            this.dataColumn13.ColumnName = "COIL_WTH";
            this.dataColumn14.Caption = "原料重量";
            this.dataColumn14.ColumnName = "ENT_COIL_WGT";
            this.dataColumn15.Caption = "成品重量";
            this.dataColumn15.ColumnName = "COIL_WGT";
            this.ultraGrid1.DataSource = this.dataSet1;
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            this.ultraGrid1.DisplayLayout.Appearance = appearance6;
            column9.Header.VisiblePosition = 0;
            column9.MergedCellStyle = MergedCellStyle.Always;
            column9.RowLayoutColumnInfo.OriginX = 0;
            column9.RowLayoutColumnInfo.OriginY = 0;
            column9.RowLayoutColumnInfo.PreferredCellSize = new Size(0, 0x1d);
            column9.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, 0x2b);
            column9.RowLayoutColumnInfo.SpanX = 2;
            column9.RowLayoutColumnInfo.SpanY = 5;
            column10.Header.VisiblePosition = 1;
            column10.RowLayoutColumnInfo.OriginX = 2;
            column10.RowLayoutColumnInfo.OriginY = 4;
            column10.RowLayoutColumnInfo.PreferredCellSize = new Size(0, 0x1d);
            column10.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, 0x22);
            column10.RowLayoutColumnInfo.SpanX = 2;
            column10.RowLayoutColumnInfo.SpanY = 1;
            column11.Header.VisiblePosition = 2;
            column11.RowLayoutColumnInfo.OriginX = 4;
            column11.RowLayoutColumnInfo.OriginY = 0;
            column11.RowLayoutColumnInfo.PreferredCellSize = new Size(0x54, 0x1d);
            column11.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, 0x2b);
            column11.RowLayoutColumnInfo.SpanX = 2;
            column11.RowLayoutColumnInfo.SpanY = 5;
            column12.Header.VisiblePosition = 3;
            column12.RowLayoutColumnInfo.OriginX = 6;
            column12.RowLayoutColumnInfo.OriginY = 3;
            column12.RowLayoutColumnInfo.PreferredCellSize = new Size(0x56, 0x1d);
            column12.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, 0x22);
            column12.RowLayoutColumnInfo.SpanX = 1;
            column12.RowLayoutColumnInfo.SpanY = 2;
            column13.Header.VisiblePosition = 4;
            column13.RowLayoutColumnInfo.OriginX = 7;
            column13.RowLayoutColumnInfo.OriginY = 3;
            column13.RowLayoutColumnInfo.PreferredCellSize = new Size(0x55, 0x1d);
            column13.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, 0x22);
            column13.RowLayoutColumnInfo.SpanX = 2;
            column13.RowLayoutColumnInfo.SpanY = 2;
            column14.Header.VisiblePosition = 5;
            column14.RowLayoutColumnInfo.OriginX = 9;
            column14.RowLayoutColumnInfo.OriginY = 3;
            column14.RowLayoutColumnInfo.PreferredCellSize = new Size(0x54, 0x1d);
            column14.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, 0x2b);
            column14.RowLayoutColumnInfo.SpanX = 2;
            column14.RowLayoutColumnInfo.SpanY = 2;
            column15.Header.VisiblePosition = 6;
            column15.RowLayoutColumnInfo.OriginX = 11;
            column15.RowLayoutColumnInfo.OriginY = 3;
            column15.RowLayoutColumnInfo.PreferredCellSize = new Size(0x55, 0);
            column15.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, 0x16);
            column15.RowLayoutColumnInfo.SpanX = 2;
            column15.RowLayoutColumnInfo.SpanY = 2;
            column16.Header.Caption = "指标";
            column16.Header.VisiblePosition = 7;
            column16.RowLayoutColumnInfo.LabelPosition = LabelPosition.LabelOnly;
            column16.RowLayoutColumnInfo.OriginX = 2;
            column16.RowLayoutColumnInfo.OriginY = 0;
            column16.RowLayoutColumnInfo.SpanX = 2;
            column16.RowLayoutColumnInfo.SpanY = 2;
            column17.Header.Caption = "";
            column17.Header.VisiblePosition = 8;
            column17.RowLayoutColumnInfo.LabelPosition = LabelPosition.LabelOnly;
            column17.RowLayoutColumnInfo.OriginX = 6;
            column17.RowLayoutColumnInfo.OriginY = 0;
            column17.RowLayoutColumnInfo.PreferredCellSize = new Size(0xab, 0);
            column17.RowLayoutColumnInfo.SpanX = 3;
            column17.RowLayoutColumnInfo.SpanY = 2;
            column18.Header.Caption = "合计";
            column18.Header.VisiblePosition = 9;
            column18.RowLayoutColumnInfo.LabelPosition = LabelPosition.LabelOnly;
            column18.RowLayoutColumnInfo.OriginX = 10;
            column18.RowLayoutColumnInfo.OriginY = 0;
            column18.RowLayoutColumnInfo.PreferredCellSize = new Size(0xa9, 0);
            column18.RowLayoutColumnInfo.SpanX = 3;
            column18.RowLayoutColumnInfo.SpanY = 2;
            band2.Columns.AddRange(new object[] { column9, column10, column11, column12, column13, column14, column15, column16, column17, column18 });
            band2.RowLayoutStyle = RowLayoutStyle.GroupLayout;
            band2.SummaryFooterCaption = "";
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(band2);
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = Color.SkyBlue;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            appearance8.BackColor = Color.GhostWhite;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            appearance9.BackColor = Color.LightSteelBlue;
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
            appearance10.BackColor = Color.LightSteelBlue;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;
            appearance11.BackColor = Color.SteelBlue;
            this.ultraGrid1.DisplayLayout.Override.SelectedRowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.TopFixed;
            this.ultraGrid1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraGrid1.Dock = DockStyle.Left;
            this.ultraGrid1.Location = new Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new Size(0x2a4, 0xec);
            this.ultraGrid1.TabIndex = 0;
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new DataTable[] { this.dataTable1 });
            this.dataTable1.Columns.AddRange(new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4, this.dataColumn5, this.dataColumn6, this.dataColumn7 });
            this.dataTable1.TableName = "Table1";
            this.dataColumn1.Caption = "规格";
            this.dataColumn1.ColumnName = "SPEC_STL_GRD";
            this.dataColumn2.Caption = "名称";
            this.dataColumn2.ColumnName = "PRODUCT_NAME";
            this.dataColumn3.Caption = "单位(吨)";
            this.dataColumn3.ColumnName = "UNIT";
            this.dataColumn4.Caption = "当日";
            this.dataColumn4.ColumnName = "ACT_WGT1";
            this.dataColumn5.Caption = "累计";
            this.dataColumn5.ColumnName = "SUMACT_WGT1";
            this.dataColumn6.Caption = "当日";
            this.dataColumn6.ColumnName = "ACT_WGT";
            this.dataColumn7.Caption = "累计";
            this.dataColumn7.ColumnName = "SUMACT_WGT";
            this.ultraPanel2.ClientArea.Controls.Add(this.button1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraButton1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraTextEditor3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraTextEditor2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraTextEditor1);
            this.ultraPanel2.ClientArea.Controls.Add(this.label7);
            this.ultraPanel2.ClientArea.Controls.Add(this.label6);
            this.ultraPanel2.ClientArea.Controls.Add(this.label4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraDateTimeEditor3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraDateTimeEditor2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraDateTimeEditor1);
            this.ultraPanel2.ClientArea.Controls.Add(this.label3);
            this.ultraPanel2.ClientArea.Controls.Add(this.label5);
            this.ultraPanel2.ClientArea.Controls.Add(this.label2);
            this.ultraPanel2.ClientArea.Controls.Add(this.label1);
            this.ultraPanel2.Dock = DockStyle.Top;
            this.ultraPanel2.Location = new Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(0x430, 0x52);
            this.ultraPanel2.TabIndex = 0;
            this.button1.Location = new Point(0x3c1, 0x2c);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x1a);
            this.button1.TabIndex = 7;
            this.button1.Text = "导出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.ultraButton1.Location = new Point(0x369, 0x2c);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new Size(0x47, 0x1c);
            this.ultraButton1.TabIndex = 6;
            this.ultraButton1.Text = "查询";
            this.ultraButton1.Click += new EventHandler(this.ultraButton1_Click);
            this.ultraTextEditor3.Location = new Point(0x38b, 0x12);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.Size = new Size(100, 0x15);
            this.ultraTextEditor3.TabIndex = 5;
            this.ultraTextEditor2.Location = new Point(0xc4, 0x2e);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new Size(100, 0x15);
            this.ultraTextEditor2.TabIndex = 5;
            this.ultraTextEditor1.Location = new Point(0x48, 0x2e);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Size = new Size(100, 0x15);
            this.ultraTextEditor1.TabIndex = 5;
            this.label7.BackColor = Color.LightBlue;
            this.label7.BorderStyle = BorderStyle.FixedSingle;
            this.label7.Location = new Point(0x36a, 0x12);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x21, 0x15);
            this.label7.TabIndex = 3;
            this.label7.Text = "牌号";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.BackColor = Color.LightBlue;
            this.label6.BorderStyle = BorderStyle.FixedSingle;
            this.label6.Location = new Point(0x2c4, 0x2e);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x18, 0x15);
            this.label6.TabIndex = 3;
            this.label6.Text = ">>";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.BackColor = Color.LightBlue;
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Location = new Point(0xac, 0x2e);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x18, 0x15);
            this.label4.TabIndex = 3;
            this.label4.Text = "<=";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            appearance12.BorderColor = Color.Black;
            this.ultraDateTimeEditor3.Appearance = appearance12;
            this.ultraDateTimeEditor3.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            this.ultraDateTimeEditor3.Location = new Point(0x2dc, 0x2e);
            this.ultraDateTimeEditor3.Name = "ultraDateTimeEditor3";
            this.ultraDateTimeEditor3.Size = new Size(0x74, 0x15);
            this.ultraDateTimeEditor3.TabIndex = 4;
            appearance13.BorderColor = Color.Black;
            this.ultraDateTimeEditor2.Appearance = appearance13;
            this.ultraDateTimeEditor2.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            this.ultraDateTimeEditor2.Location = new Point(0x2dc, 0x11);
            this.ultraDateTimeEditor2.Name = "ultraDateTimeEditor2";
            this.ultraDateTimeEditor2.Size = new Size(0x74, 0x15);
            this.ultraDateTimeEditor2.TabIndex = 4;
            appearance14.BorderColor = Color.Black;
            this.ultraDateTimeEditor1.Appearance = appearance14;
            this.ultraDateTimeEditor1.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            this.ultraDateTimeEditor1.Location = new Point(0x52, 12);
            this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            this.ultraDateTimeEditor1.Nullable = false;
            this.ultraDateTimeEditor1.Size = new Size(0x74, 0x15);
            this.ultraDateTimeEditor1.TabIndex = 4;
            this.label3.BackColor = Color.LightBlue;
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Location = new Point(0x30, 0x2e);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x18, 0x15);
            this.label3.TabIndex = 3;
            this.label3.Text = ">=";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label5.BackColor = Color.LightBlue;
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Location = new Point(0x293, 0x11);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x49, 0x15);
            this.label5.TabIndex = 3;
            this.label5.Text = "生产日期";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.BackColor = Color.LightBlue;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Location = new Point(9, 0x2e);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x27, 0x15);
            this.label2.TabIndex = 3;
            this.label2.Text = "规格";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.BackColor = Color.LightBlue;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Location = new Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x49, 0x15);
            this.label1.TabIndex = 3;
            this.label1.Text = "日 期";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x430, 0x13e);
            base.Controls.Add(this.ultraPanel1);
            base.Name = "UIM030600";
            this.Text = "UIM030600";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraGrid2.EndInit();
            this.dataSet2.EndInit();
            this.dataTable2.EndInit();
            this.ultraGrid1.EndInit();
            this.dataSet1.EndInit();
            this.dataTable1.EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ultraTextEditor3.EndInit();
            this.ultraTextEditor2.EndInit();
            this.ultraTextEditor1.EndInit();
            this.ultraDateTimeEditor3.EndInit();
            this.ultraDateTimeEditor2.EndInit();
            this.ultraDateTimeEditor1.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Handles only the "Query", "Export" and "Exit" keys; a null or any other key does
        /// nothing.
        /// </summary>
        public override void ToolBar_Click(object sender, string ToolbarKey)
        {
            string str;
            if ((str = ToolbarKey) != null)
            {
                if (str == "Query")
                {
                    this.DoQuery();
                }
                else if (str == "Export")
                {
                    this.DoExport();
                }
                else if (str == "Exit")
                {
                    base.Close();
                }
            }
        }

        /// <summary>
        /// Queries the right grid. ultraDateTimeEditor2 and ultraDateTimeEditor3 are not set
        /// non-nullable, so a cleared date is sent as an empty string.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            try
            {
                this.dataSet2.Tables[0].Clear();
                string str = (this.ultraDateTimeEditor2.Value != null) ? this.ultraDateTimeEditor2.DateTime.ToString("yyyyMMdd") : "";
                string str2 = (this.ultraDateTimeEditor3.Value != null) ? this.ultraDateTimeEditor3.DateTime.ToString("yyyyMMdd") : "";
                string text = this.ultraTextEditor3.Text.Trim();
                CoreClientParam param = new CoreClientParam {
                    ServerName = "UIM.UIM02.UIM020010"
                };
                // This uses the same CustomInfo mapping as DoQuery but with a different set of
                // method names. A value other than "1", "2" or "3" still sends the query without a
                // method name.
                string str3 = base.CustomInfo;
                if (str3 != null)
                {
                    if (!(str3 == "1"))
                    {
                        if (str3 == "2")
                        {
                            param.MethodName = "queryCalSizeDetailF";
                        }
                        else if (str3 == "3")
                        {
                            param.MethodName = "queryRclSizeDetailG";
                        }
                    }
                    else
                    {
                        param.MethodName = "queryPltcmSizeDetailE";
                    }
                }
                // Parameter order is start date, end date, then grade text. This differs from
                // DoQuery, where the date comes last.
                param.ServerParams = new object[] { str, str2, text };
                param.SourceDataTable = this.dataSet2.Tables[0];
                base.ExecuteQueryToDataTable(param, CoreInvokeType.ExecuteAsync);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }
    }
}
