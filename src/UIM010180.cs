/*
 * Windows Forms screen for moving coils between yard stacking positions. Three grids show the
 * coils in an original area, a temporary area and a destination area, and each area is chosen from
 * a combo that the server fills when the form loads. Checking a row and clicking one of four arrow
 * pictures moves a coil between grids only in memory and appends a four-string record to moveList;
 * nothing reaches the server until the Save toolbar key sends the whole list to moveColdCoil and
 * reloads. The combo handlers call each other with a null sender, so a change in one area reloads
 * all three grids. The first handler also clears moveList and refreshes yardDS, the empty-position
 * table that Export writes to a spreadsheet, and a separate box looks up the stored location of a
 * single coil number.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CoreFS.CA06;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Appearance = Infragistics.Win.Appearance;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace Core.RallaNex.Client.UIM
{
    public class UIM010180 : FrmBase
    {
        private UltraGroupBox ultraGroupBox1;
        private UltraDateTimeEditor ultraDateTimeEditor1;
        private Button button1;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label1;
        private UltraComboEditor ultraComboEditor3;
        private TableLayoutPanel tableLayoutPanel2;
        private UltraPanel ultraPanel12;
        private PictureBox pictureBox1;
        private UltraPanel ultraPanel13;
        private PictureBox pictureBox2;
        private UltraPanel ultraPanel10;
        private Label label5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private UltraPanel ultraPanel9;
        private UltraPanel ultraPanel11;
        private TableLayoutPanel tableLayoutPanel3;
        private UltraPanel ultraPanel14;
        private PictureBox pictureBox3;
        private UltraPanel ultraPanel15;
        private PictureBox pictureBox4;
        private UltraPanel ultraPanel2;
        private DataTable dataTable3;
        private DataSet dataSet3;
        private UltraGrid ultraGrid3;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn7;
        private UltraPanel ultraPanel5;
        private UltraComboEditor ultraComboEditor1;
        private Label label3;
        private DataTable dataTable1;
        private DataSet dataSet1;
        private UltraGrid ultraGrid1;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel3;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraPanel ultraPanel4;
        private UltraPanel ultraPanel6;
        private UltraGrid ultraGrid2;
        private DataSet dataSet2;
        private DataTable dataTable2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private UltraPanel ultraPanel7;
        private UltraComboEditor ultraComboEditor2;
        private Label label4;
        private UltraPanel ultraPanel8;

        /// <summary>
        /// Disposes the designer component container, which owns toolTip1, only on explicit
        /// disposal, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. A five-column table places the original-area grid, the first
        /// arrow pair, the temporary-area grid, the second arrow pair and the destination-area grid
        /// side by side. Each grid is bound to its own DataSet whose Table1 has CHK, CUR_LOAD_LOC,
        /// COIL_NO and IS_REPAIR. Both check-box columns default to the string "FALSE", and the
        /// handlers read that text back through ToString comparisons against "TRUE". yardDS holds
        /// the SEQ, YARD and VROW rows that DoExport writes out.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Appearance appearance = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (UIM010180));
            UltraGridBand ultraGridBand = new UltraGridBand("Table1", -1);
            UltraGridColumn ultraGridColumn = new UltraGridColumn("CHK");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("CUR_LOAD_LOC");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("COIL_NO");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("IS_REPAIR");
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            UltraGridBand ultraGridBand2 = new UltraGridBand("Table1", -1);
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn("CHK");
            UltraGridColumn ultraGridColumn6 = new UltraGridColumn("CUR_LOAD_LOC");
            UltraGridColumn ultraGridColumn7 = new UltraGridColumn("COIL_NO");
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn("IS_REPAIR");
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            UltraGridBand ultraGridBand3 = new UltraGridBand("Table1", -1);
            UltraGridColumn ultraGridColumn9 = new UltraGridColumn("CHK");
            UltraGridColumn ultraGridColumn10 = new UltraGridColumn("CUR_LOAD_LOC");
            UltraGridColumn ultraGridColumn11 = new UltraGridColumn("COIL_NO");
            UltraGridColumn ultraGridColumn12 = new UltraGridColumn("IS_REPAIR");
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            Appearance appearance17 = new Appearance();
            Appearance appearance18 = new Appearance();
            Appearance appearance19 = new Appearance();
            Appearance appearance20 = new Appearance();
            ultraGroupBox1 = new UltraGroupBox();
            ultraDateTimeEditor1 = new UltraDateTimeEditor();
            button1 = new Button();
            textBox2 = new TextBox();
            textBox1 = new TextBox();
            label1 = new Label();
            ultraComboEditor3 = new UltraComboEditor();
            tableLayoutPanel2 = new TableLayoutPanel();
            ultraPanel12 = new UltraPanel();
            pictureBox1 = new PictureBox();
            ultraPanel13 = new UltraPanel();
            pictureBox2 = new PictureBox();
            ultraPanel10 = new UltraPanel();
            label5 = new Label();
            dataColumn6 = new DataColumn();
            dataColumn8 = new DataColumn();
            dataColumn9 = new DataColumn();
            ultraPanel9 = new UltraPanel();
            ultraPanel11 = new UltraPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            ultraPanel14 = new UltraPanel();
            pictureBox3 = new PictureBox();
            ultraPanel15 = new UltraPanel();
            pictureBox4 = new PictureBox();
            ultraPanel2 = new UltraPanel();
            dataTable3 = new DataTable();
            dataColumn14 = new DataColumn();
            dataSet3 = new DataSet();
            ultraGrid3 = new UltraGrid();
            dataColumn1 = new DataColumn();
            dataColumn2 = new DataColumn();
            dataColumn7 = new DataColumn();
            ultraPanel5 = new UltraPanel();
            ultraComboEditor1 = new UltraComboEditor();
            label3 = new Label();
            dataTable1 = new DataTable();
            dataColumn13 = new DataColumn();
            dataSet1 = new DataSet();
            ultraGrid1 = new UltraGrid();
            ultraPanel1 = new UltraPanel();
            ultraPanel3 = new UltraPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            ultraPanel4 = new UltraPanel();
            ultraPanel6 = new UltraPanel();
            ultraGrid2 = new UltraGrid();
            dataSet2 = new DataSet();
            dataTable2 = new DataTable();
            dataColumn3 = new DataColumn();
            dataColumn4 = new DataColumn();
            dataColumn5 = new DataColumn();
            dataColumn15 = new DataColumn();
            ultraPanel7 = new UltraPanel();
            ultraComboEditor2 = new UltraComboEditor();
            label4 = new Label();
            ultraPanel8 = new UltraPanel();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            yardDS = new DataSet();
            dataTable4 = new DataTable();
            dataColumn10 = new DataColumn();
            dataColumn11 = new DataColumn();
            dataColumn12 = new DataColumn();
            saveFileDialog1 = new SaveFileDialog();
            ((ISupportInitialize)(ultraGroupBox1)).BeginInit();
            ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)(ultraDateTimeEditor1)).BeginInit();
            ((ISupportInitialize)(ultraComboEditor3)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            ultraPanel12.ClientArea.SuspendLayout();
            ultraPanel12.SuspendLayout();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            ultraPanel13.ClientArea.SuspendLayout();
            ultraPanel13.SuspendLayout();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            ultraPanel10.ClientArea.SuspendLayout();
            ultraPanel10.SuspendLayout();
            ultraPanel9.ClientArea.SuspendLayout();
            ultraPanel9.SuspendLayout();
            ultraPanel11.ClientArea.SuspendLayout();
            ultraPanel11.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ultraPanel14.ClientArea.SuspendLayout();
            ultraPanel14.SuspendLayout();
            ((ISupportInitialize)(pictureBox3)).BeginInit();
            ultraPanel15.ClientArea.SuspendLayout();
            ultraPanel15.SuspendLayout();
            ((ISupportInitialize)(pictureBox4)).BeginInit();
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            ((ISupportInitialize)(dataTable3)).BeginInit();
            ((ISupportInitialize)(dataSet3)).BeginInit();
            ((ISupportInitialize)(ultraGrid3)).BeginInit();
            ultraPanel5.ClientArea.SuspendLayout();
            ultraPanel5.SuspendLayout();
            ((ISupportInitialize)(ultraComboEditor1)).BeginInit();
            ((ISupportInitialize)(dataTable1)).BeginInit();
            ((ISupportInitialize)(dataSet1)).BeginInit();
            ((ISupportInitialize)(ultraGrid1)).BeginInit();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ultraPanel3.ClientArea.SuspendLayout();
            ultraPanel3.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ultraPanel4.ClientArea.SuspendLayout();
            ultraPanel4.SuspendLayout();
            ultraPanel6.ClientArea.SuspendLayout();
            ultraPanel6.SuspendLayout();
            ((ISupportInitialize)(ultraGrid2)).BeginInit();
            ((ISupportInitialize)(dataSet2)).BeginInit();
            ((ISupportInitialize)(dataTable2)).BeginInit();
            ultraPanel7.ClientArea.SuspendLayout();
            ultraPanel7.SuspendLayout();
            ((ISupportInitialize)(ultraComboEditor2)).BeginInit();
            ultraPanel8.ClientArea.SuspendLayout();
            ultraPanel8.SuspendLayout();
            ((ISupportInitialize)(yardDS)).BeginInit();
            ((ISupportInitialize)(dataTable4)).BeginInit();
            SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            appearance.BackColor = Color.Gainsboro;
            ultraGroupBox1.Appearance = appearance;
            ultraGroupBox1.Controls.Add(ultraDateTimeEditor1);
            ultraGroupBox1.Controls.Add(button1);
            ultraGroupBox1.Controls.Add(textBox2);
            ultraGroupBox1.Controls.Add(textBox1);
            ultraGroupBox1.Controls.Add(label1);
            ultraGroupBox1.Dock = DockStyle.Fill;
            ultraGroupBox1.Location = new Point(0, 0);
            ultraGroupBox1.Name = "ultraGroupBox1";
            ultraGroupBox1.Size = new Size(663, 61);
            ultraGroupBox1.TabIndex = 0;
            ultraGroupBox1.Text = "钢卷垛位查询";
            // 
            // ultraDateTimeEditor1
            // 
            appearance2.BorderColor = Color.Black;
            ultraDateTimeEditor1.Appearance = appearance2;
            ultraDateTimeEditor1.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            ultraDateTimeEditor1.Location = new Point(413, 25);
            ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            ultraDateTimeEditor1.Size = new Size(122, 21);
            ultraDateTimeEditor1.TabIndex = 5;
            // 
            // button1
            // 
            button1.Location = new Point(172, 24);
            button1.Name = "button1";
            button1.Size = new Size(54, 23);
            button1.TabIndex = 4;
            button1.Text = "查询";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // textBox2
            // 
            textBox2.BackColor = SystemColors.ActiveCaptionText;
            textBox2.BorderStyle = BorderStyle.FixedSingle;
            textBox2.Location = new Point(237, 25);
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new Size(94, 21);
            textBox2.TabIndex = 3;
            // 
            // textBox1
            // 
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Cursor = Cursors.IBeam;
            textBox1.Location = new Point(60, 25);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(100, 21);
            textBox1.TabIndex = 2;
            textBox1.KeyPress += new KeyPressEventHandler(textBox1_KeyPress);
            // 
            // label1
            // 
            label1.BackColor = Color.LightBlue;
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.Location = new Point(12, 25);
            label1.Name = "label1";
            label1.Size = new Size(47, 21);
            label1.TabIndex = 0;
            label1.Text = "钢卷号";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ultraComboEditor3
            // 
            appearance3.BorderColor = Color.Black;
            ultraComboEditor3.Appearance = appearance3;
            ultraComboEditor3.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            ultraComboEditor3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            ultraComboEditor3.Location = new Point(84, 10);
            ultraComboEditor3.Name = "ultraComboEditor3";
            ultraComboEditor3.Size = new Size(85, 21);
            ultraComboEditor3.TabIndex = 3;
            ultraComboEditor3.ValueChanged += new EventHandler(ultraComboEditor3_ValueChanged);
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(ultraPanel12, 1, 1);
            tableLayoutPanel2.Controls.Add(ultraPanel13, 1, 3);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 5;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel2.Size = new Size(86, 334);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // ultraPanel12
            // 
            // 
            // ultraPanel12.ClientArea
            // 
            ultraPanel12.ClientArea.Controls.Add(pictureBox1);
            ultraPanel12.Dock = DockStyle.Fill;
            ultraPanel12.Location = new Point(27, 89);
            ultraPanel12.Name = "ultraPanel12";
            ultraPanel12.Size = new Size(32, 32);
            ultraPanel12.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Cursor = Cursors.Hand;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = (Image)(componentResourceManager.GetObject("pictureBox1.Image"));
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(32, 32);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
            pictureBox1.Click += new EventHandler(pictureBox1_Click);
            pictureBox1.MouseEnter += new EventHandler(pictureBox1_MouseEnter);
            // 
            // ultraPanel13
            // 
            // 
            // ultraPanel13.ClientArea
            // 
            ultraPanel13.ClientArea.Controls.Add(pictureBox2);
            ultraPanel13.Dock = DockStyle.Fill;
            ultraPanel13.Location = new Point(27, 213);
            ultraPanel13.Name = "ultraPanel13";
            ultraPanel13.Size = new Size(32, 32);
            ultraPanel13.TabIndex = 1;
            // 
            // pictureBox2
            // 
            pictureBox2.Cursor = Cursors.Hand;
            pictureBox2.Dock = DockStyle.Fill;
            pictureBox2.Image = (Image)(componentResourceManager.GetObject("pictureBox2.Image"));
            pictureBox2.Location = new Point(0, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(32, 32);
            pictureBox2.TabIndex = 0;
            pictureBox2.TabStop = false;
            pictureBox2.MouseLeave += new EventHandler(pictureBox2_MouseLeave);
            pictureBox2.Click += new EventHandler(pictureBox2_Click);
            pictureBox2.MouseEnter += new EventHandler(pictureBox2_MouseEnter);
            // 
            // ultraPanel10
            // 
            // 
            // ultraPanel10.ClientArea
            // 
            ultraPanel10.ClientArea.Controls.Add(tableLayoutPanel2);
            ultraPanel10.Dock = DockStyle.Fill;
            ultraPanel10.Location = new Point(162, 3);
            ultraPanel10.Name = "ultraPanel10";
            ultraPanel10.Size = new Size(86, 334);
            ultraPanel10.TabIndex = 6;
            // 
            // label5
            // 
            label5.BackColor = Color.LightBlue;
            label5.BorderStyle = BorderStyle.FixedSingle;
            label5.Location = new Point(12, 10);
            label5.Name = "label5";
            label5.Size = new Size(71, 21);
            label5.TabIndex = 2;
            label5.Text = "到堆放位置";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dataColumn6
            // 
            dataColumn6.Caption = "选择";
            dataColumn6.ColumnName = "CHK";
            // 
            // dataColumn8
            // 
            dataColumn8.Caption = "库存位置";
            dataColumn8.ColumnName = "CUR_LOAD_LOC";
            // 
            // dataColumn9
            // 
            dataColumn9.Caption = "钢卷号";
            dataColumn9.ColumnName = "COIL_NO";
            // 
            // ultraPanel9
            // 
            // 
            // ultraPanel9.ClientArea
            // 
            ultraPanel9.ClientArea.Controls.Add(ultraComboEditor3);
            ultraPanel9.ClientArea.Controls.Add(label5);
            ultraPanel9.Dock = DockStyle.Top;
            ultraPanel9.Location = new Point(0, 0);
            ultraPanel9.Name = "ultraPanel9";
            ultraPanel9.Size = new Size(155, 40);
            ultraPanel9.TabIndex = 0;
            // 
            // ultraPanel11
            // 
            // 
            // ultraPanel11.ClientArea
            // 
            ultraPanel11.ClientArea.Controls.Add(tableLayoutPanel3);
            ultraPanel11.Dock = DockStyle.Fill;
            ultraPanel11.Location = new Point(413, 3);
            ultraPanel11.Name = "ultraPanel11";
            ultraPanel11.Size = new Size(86, 334);
            ultraPanel11.TabIndex = 7;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(ultraPanel14, 1, 1);
            tableLayoutPanel3.Controls.Add(ultraPanel15, 1, 3);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 5;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel3.Size = new Size(86, 334);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // ultraPanel14
            // 
            // 
            // ultraPanel14.ClientArea
            // 
            ultraPanel14.ClientArea.Controls.Add(pictureBox3);
            ultraPanel14.Dock = DockStyle.Fill;
            ultraPanel14.Location = new Point(27, 89);
            ultraPanel14.Name = "ultraPanel14";
            ultraPanel14.Size = new Size(32, 32);
            ultraPanel14.TabIndex = 0;
            // 
            // pictureBox3
            // 
            pictureBox3.Cursor = Cursors.Hand;
            pictureBox3.Dock = DockStyle.Fill;
            pictureBox3.Image = (Image)(componentResourceManager.GetObject("pictureBox3.Image"));
            pictureBox3.Location = new Point(0, 0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(32, 32);
            pictureBox3.TabIndex = 0;
            pictureBox3.TabStop = false;
            pictureBox3.MouseLeave += new EventHandler(pictureBox3_MouseLeave);
            pictureBox3.Click += new EventHandler(pictureBox3_Click);
            pictureBox3.MouseEnter += new EventHandler(pictureBox3_MouseEnter);
            // 
            // ultraPanel15
            // 
            // 
            // ultraPanel15.ClientArea
            // 
            ultraPanel15.ClientArea.Controls.Add(pictureBox4);
            ultraPanel15.Dock = DockStyle.Fill;
            ultraPanel15.Location = new Point(27, 213);
            ultraPanel15.Name = "ultraPanel15";
            ultraPanel15.Size = new Size(32, 32);
            ultraPanel15.TabIndex = 1;
            // 
            // pictureBox4
            // 
            pictureBox4.Cursor = Cursors.Hand;
            pictureBox4.Dock = DockStyle.Fill;
            pictureBox4.Image = (Image)(componentResourceManager.GetObject("pictureBox4.Image"));
            pictureBox4.Location = new Point(0, 0);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(32, 32);
            pictureBox4.TabIndex = 0;
            pictureBox4.TabStop = false;
            pictureBox4.MouseLeave += new EventHandler(pictureBox4_MouseLeave);
            pictureBox4.Click += new EventHandler(pictureBox4_Click);
            pictureBox4.MouseEnter += new EventHandler(pictureBox4_MouseEnter);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            ultraPanel2.ClientArea.Controls.Add(ultraGroupBox1);
            ultraPanel2.Dock = DockStyle.Top;
            ultraPanel2.Location = new Point(0, 0);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new Size(663, 61);
            ultraPanel2.TabIndex = 0;
            // 
            // dataTable3
            // 
            dataTable3.Columns.AddRange(new DataColumn[] { dataColumn6, dataColumn8, dataColumn9, dataColumn14 });
            dataTable3.TableName = "Table1";
            // 
            // dataColumn14
            // 
            dataColumn14.ColumnName = "IS_REPAIR";
            // 
            // dataSet3
            // 
            dataSet3.DataSetName = "NewDataSet";
            dataSet3.Tables.AddRange(new DataTable[] { dataTable3 });
            // 
            // ultraGrid3
            // 
            ultraGrid3.DataSource = dataSet3;
            appearance4.BackColor = Color.SkyBlue;
            ultraGrid3.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            ultraGrid3.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridColumn.DefaultCellValue = "FALSE";
            ultraGridColumn.Header.VisiblePosition = 0;
            ultraGridColumn.RowLayoutColumnInfo.PreferredCellSize = new Size(51, 0);
            ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new Size(80, 0);
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.DefaultCellValue = "FALSE";
            ultraGridColumn4.Header.Caption = "是否修复";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand.Columns.AddRange(new object[] { ultraGridColumn, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4 });
            ultraGridBand.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            ultraGrid3.DisplayLayout.BandsSerializer.Add(ultraGridBand);
            ultraGrid3.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid3.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = Color.GhostWhite;
            ultraGrid3.DisplayLayout.Override.CellAppearance = appearance5;
            ultraGrid3.DisplayLayout.Override.FilterUIType = FilterUIType.HeaderIcons;
            appearance6.BackColor = Color.LightSteelBlue;
            ultraGrid3.DisplayLayout.Override.HeaderAppearance = appearance6;
            ultraGrid3.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
            appearance7.BackColor = Color.LightSteelBlue;
            ultraGrid3.DisplayLayout.Override.RowSelectorAppearance = appearance7;
            appearance8.BackColor = Color.LightSteelBlue;
            ultraGrid3.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance8;
            ultraGrid3.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ultraGrid3.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            ultraGrid3.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;
            ultraGrid3.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            ultraGrid3.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            ultraGrid3.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ultraGrid3.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ultraGrid3.Dock = DockStyle.Fill;
            ultraGrid3.Location = new Point(0, 40);
            ultraGrid3.Name = "ultraGrid3";
            ultraGrid3.Size = new Size(155, 294);
            ultraGrid3.TabIndex = 3;
            ultraGrid3.AfterRowActivate += new EventHandler(ultraGrid3_AfterRowActivate);
            // 
            // dataColumn1
            // 
            dataColumn1.Caption = "选择";
            dataColumn1.ColumnName = "CHK";
            // 
            // dataColumn2
            // 
            dataColumn2.Caption = "库存位置";
            dataColumn2.ColumnName = "CUR_LOAD_LOC";
            // 
            // dataColumn7
            // 
            dataColumn7.Caption = "钢卷号";
            dataColumn7.ColumnName = "COIL_NO";
            // 
            // ultraPanel5
            // 
            // 
            // ultraPanel5.ClientArea
            // 
            ultraPanel5.ClientArea.Controls.Add(ultraComboEditor1);
            ultraPanel5.ClientArea.Controls.Add(label3);
            ultraPanel5.Dock = DockStyle.Top;
            ultraPanel5.Location = new Point(0, 0);
            ultraPanel5.Name = "ultraPanel5";
            ultraPanel5.Size = new Size(153, 40);
            ultraPanel5.TabIndex = 0;
            // 
            // ultraComboEditor1
            // 
            appearance9.BorderColor = Color.Black;
            ultraComboEditor1.Appearance = appearance9;
            ultraComboEditor1.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            ultraComboEditor1.Location = new Point(84, 10);
            ultraComboEditor1.Name = "ultraComboEditor1";
            ultraComboEditor1.Size = new Size(85, 21);
            ultraComboEditor1.TabIndex = 1;
            ultraComboEditor1.ValueChanged += new EventHandler(ultraComboEditor1_ValueChanged);
            // 
            // label3
            // 
            label3.BackColor = Color.LightBlue;
            label3.BorderStyle = BorderStyle.FixedSingle;
            label3.Location = new Point(12, 10);
            label3.Name = "label3";
            label3.Size = new Size(71, 21);
            label3.TabIndex = 0;
            label3.Text = "原堆放位置";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dataTable1
            // 
            dataTable1.Columns.AddRange(new DataColumn[] { dataColumn1, dataColumn2, dataColumn7, dataColumn13 });
            dataTable1.TableName = "Table1";
            // 
            // dataColumn13
            // 
            dataColumn13.ColumnName = "IS_REPAIR";
            // 
            // dataSet1
            // 
            dataSet1.DataSetName = "NewDataSet";
            dataSet1.Tables.AddRange(new DataTable[] { dataTable1 });
            // 
            // ultraGrid1
            // 
            ultraGrid1.DataSource = dataSet1;
            appearance10.BackColor = Color.SkyBlue;
            ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            ultraGrid1.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridColumn5.DefaultCellValue = "FALSE";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new Size(51, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new Size(60, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.DefaultCellValue = "FALSE";
            ultraGridColumn8.Header.Caption = "是否修复";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new Size(79, 0);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn5, ultraGridColumn6, ultraGridColumn7, ultraGridColumn8 });
            ultraGridBand2.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = Color.GhostWhite;
            ultraGrid1.DisplayLayout.Override.CellAppearance = appearance11;
            ultraGrid1.DisplayLayout.Override.FilterUIType = FilterUIType.HeaderIcons;
            appearance12.BackColor = Color.LightSteelBlue;
            ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance12;
            ultraGrid1.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
            appearance13.BackColor = Color.LightSteelBlue;
            ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance13;
            appearance14.BackColor = Color.LightSteelBlue;
            ultraGrid1.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance14;
            ultraGrid1.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ultraGrid1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            ultraGrid1.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;
            ultraGrid1.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            ultraGrid1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ultraGrid1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ultraGrid1.Dock = DockStyle.Fill;
            ultraGrid1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ultraGrid1.Location = new Point(0, 40);
            ultraGrid1.Name = "ultraGrid1";
            ultraGrid1.Size = new Size(153, 294);
            ultraGrid1.TabIndex = 5;
            ultraGrid1.AfterRowActivate += new EventHandler(ultraGrid1_AfterRowActivate);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            ultraPanel1.ClientArea.Controls.Add(ultraPanel3);
            ultraPanel1.ClientArea.Controls.Add(ultraPanel2);
            ultraPanel1.Dock = DockStyle.Fill;
            ultraPanel1.Location = new Point(0, 0);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(663, 401);
            ultraPanel1.TabIndex = 1;
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            ultraPanel3.ClientArea.Controls.Add(tableLayoutPanel1);
            ultraPanel3.Dock = DockStyle.Fill;
            ultraPanel3.Location = new Point(0, 61);
            ultraPanel3.Name = "ultraPanel3";
            ultraPanel3.Size = new Size(663, 340);
            ultraPanel3.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = Color.Gainsboro;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24F));
            tableLayoutPanel1.Controls.Add(ultraPanel4, 0, 0);
            tableLayoutPanel1.Controls.Add(ultraPanel6, 2, 0);
            tableLayoutPanel1.Controls.Add(ultraPanel8, 4, 0);
            tableLayoutPanel1.Controls.Add(ultraPanel10, 1, 0);
            tableLayoutPanel1.Controls.Add(ultraPanel11, 3, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(663, 340);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // ultraPanel4
            // 
            // 
            // ultraPanel4.ClientArea
            // 
            ultraPanel4.ClientArea.Controls.Add(ultraGrid1);
            ultraPanel4.ClientArea.Controls.Add(ultraPanel5);
            ultraPanel4.Dock = DockStyle.Fill;
            ultraPanel4.Location = new Point(3, 3);
            ultraPanel4.Name = "ultraPanel4";
            ultraPanel4.Size = new Size(153, 334);
            ultraPanel4.TabIndex = 3;
            // 
            // ultraPanel6
            // 
            // 
            // ultraPanel6.ClientArea
            // 
            ultraPanel6.ClientArea.Controls.Add(ultraGrid2);
            ultraPanel6.ClientArea.Controls.Add(ultraPanel7);
            ultraPanel6.Dock = DockStyle.Fill;
            ultraPanel6.Location = new Point(254, 3);
            ultraPanel6.Name = "ultraPanel6";
            ultraPanel6.Size = new Size(153, 334);
            ultraPanel6.TabIndex = 4;
            // 
            // ultraGrid2
            // 
            ultraGrid2.DataSource = dataSet2;
            appearance15.BackColor = Color.SkyBlue;
            ultraGrid2.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            ultraGrid2.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            ultraGridColumn9.DefaultCellValue = "FALSE";
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new Size(51, 0);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new Size(80, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.DefaultCellValue = "FALSE";
            ultraGridColumn12.Header.Caption = "是否修复";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new Size(82, 0);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12 });
            ultraGridBand3.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            ultraGrid2.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            ultraGrid2.DisplayLayout.MaxColScrollRegions = 1;
            ultraGrid2.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = Color.GhostWhite;
            ultraGrid2.DisplayLayout.Override.CellAppearance = appearance16;
            ultraGrid2.DisplayLayout.Override.FilterUIType = FilterUIType.HeaderIcons;
            appearance17.BackColor = Color.LightSteelBlue;
            ultraGrid2.DisplayLayout.Override.HeaderAppearance = appearance17;
            ultraGrid2.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
            appearance18.BackColor = Color.LightSteelBlue;
            ultraGrid2.DisplayLayout.Override.RowSelectorAppearance = appearance18;
            appearance19.BackColor = Color.LightSteelBlue;
            ultraGrid2.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance19;
            ultraGrid2.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ultraGrid2.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            ultraGrid2.DisplayLayout.Override.RowSelectorStyle = HeaderStyle.Standard;
            ultraGrid2.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            ultraGrid2.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            ultraGrid2.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ultraGrid2.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ultraGrid2.Dock = DockStyle.Fill;
            ultraGrid2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ultraGrid2.Location = new Point(0, 40);
            ultraGrid2.Name = "ultraGrid2";
            ultraGrid2.Size = new Size(153, 294);
            ultraGrid2.TabIndex = 2;
            ultraGrid2.AfterRowActivate += new EventHandler(ultraGrid2_AfterRowActivate);
            // 
            // dataSet2
            // 
            dataSet2.DataSetName = "NewDataSet";
            dataSet2.Tables.AddRange(new DataTable[] { dataTable2 });
            // 
            // dataTable2
            // 
            dataTable2.Columns.AddRange(new DataColumn[] { dataColumn3, dataColumn4, dataColumn5, dataColumn15 });
            dataTable2.TableName = "Table1";
            // 
            // dataColumn3
            // 
            dataColumn3.Caption = "选择";
            dataColumn3.ColumnName = "CHK";
            // 
            // dataColumn4
            // 
            dataColumn4.Caption = "库存位置";
            dataColumn4.ColumnName = "CUR_LOAD_LOC";
            // 
            // dataColumn5
            // 
            dataColumn5.Caption = "钢卷号";
            dataColumn5.ColumnName = "COIL_NO";
            // 
            // dataColumn15
            // 
            dataColumn15.ColumnName = "IS_REPAIR";
            // 
            // ultraPanel7
            // 
            // 
            // ultraPanel7.ClientArea
            // 
            ultraPanel7.ClientArea.Controls.Add(ultraComboEditor2);
            ultraPanel7.ClientArea.Controls.Add(label4);
            ultraPanel7.Dock = DockStyle.Top;
            ultraPanel7.Location = new Point(0, 0);
            ultraPanel7.Name = "ultraPanel7";
            ultraPanel7.Size = new Size(153, 40);
            ultraPanel7.TabIndex = 0;
            // 
            // ultraComboEditor2
            // 
            appearance20.BorderColor = Color.Black;
            ultraComboEditor2.Appearance = appearance20;
            ultraComboEditor2.DisplayStyle = EmbeddableElementDisplayStyle.Office2003;
            ultraComboEditor2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            ultraComboEditor2.Location = new Point(96, 10);
            ultraComboEditor2.Name = "ultraComboEditor2";
            ultraComboEditor2.Size = new Size(85, 21);
            ultraComboEditor2.TabIndex = 3;
            ultraComboEditor2.ValueChanged += new EventHandler(ultraComboEditor2_ValueChanged);
            // 
            // label4
            // 
            label4.BackColor = Color.LightBlue;
            label4.BorderStyle = BorderStyle.FixedSingle;
            label4.Location = new Point(12, 10);
            label4.Name = "label4";
            label4.Size = new Size(83, 21);
            label4.TabIndex = 2;
            label4.Text = "临时堆放位置";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ultraPanel8
            // 
            // 
            // ultraPanel8.ClientArea
            // 
            ultraPanel8.ClientArea.Controls.Add(ultraGrid3);
            ultraPanel8.ClientArea.Controls.Add(ultraPanel9);
            ultraPanel8.Dock = DockStyle.Fill;
            ultraPanel8.Location = new Point(505, 3);
            ultraPanel8.Name = "ultraPanel8";
            ultraPanel8.Size = new Size(155, 334);
            ultraPanel8.TabIndex = 5;
            // 
            // yardDS
            // 
            yardDS.DataSetName = "NewDataSet";
            yardDS.Tables.AddRange(new DataTable[] { dataTable4 });
            // 
            // dataTable4
            // 
            dataTable4.Columns.AddRange(new DataColumn[] { dataColumn10, dataColumn11, dataColumn12 });
            dataTable4.TableName = "Table1";
            // 
            // dataColumn10
            // 
            dataColumn10.ColumnName = "SEQ";
            // 
            // dataColumn11
            // 
            dataColumn11.ColumnName = "YARD";
            // 
            // dataColumn12
            // 
            dataColumn12.ColumnName = "VROW";
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.Filter = "表格(*.xls)|*.xls";
            // 
            // UIM010180
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(663, 401);
            Controls.Add(ultraPanel1);
            Name = "UIM010180";
            Text = "UIM010180";
            Load += new EventHandler(UIM010180_Load);
            ((ISupportInitialize)(ultraGroupBox1)).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)(ultraDateTimeEditor1)).EndInit();
            ((ISupportInitialize)(ultraComboEditor3)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ultraPanel12.ClientArea.ResumeLayout(false);
            ultraPanel12.ResumeLayout(false);
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ultraPanel13.ClientArea.ResumeLayout(false);
            ultraPanel13.ResumeLayout(false);
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ultraPanel10.ClientArea.ResumeLayout(false);
            ultraPanel10.ResumeLayout(false);
            ultraPanel9.ClientArea.ResumeLayout(false);
            ultraPanel9.ClientArea.PerformLayout();
            ultraPanel9.ResumeLayout(false);
            ultraPanel11.ClientArea.ResumeLayout(false);
            ultraPanel11.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            ultraPanel14.ClientArea.ResumeLayout(false);
            ultraPanel14.ResumeLayout(false);
            ((ISupportInitialize)(pictureBox3)).EndInit();
            ultraPanel15.ClientArea.ResumeLayout(false);
            ultraPanel15.ResumeLayout(false);
            ((ISupportInitialize)(pictureBox4)).EndInit();
            ultraPanel2.ClientArea.ResumeLayout(false);
            ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)(dataTable3)).EndInit();
            ((ISupportInitialize)(dataSet3)).EndInit();
            ((ISupportInitialize)(ultraGrid3)).EndInit();
            ultraPanel5.ClientArea.ResumeLayout(false);
            ultraPanel5.ClientArea.PerformLayout();
            ultraPanel5.ResumeLayout(false);
            ((ISupportInitialize)(ultraComboEditor1)).EndInit();
            ((ISupportInitialize)(dataTable1)).EndInit();
            ((ISupportInitialize)(dataSet1)).EndInit();
            ((ISupportInitialize)(ultraGrid1)).EndInit();
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ultraPanel3.ClientArea.ResumeLayout(false);
            ultraPanel3.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ultraPanel4.ClientArea.ResumeLayout(false);
            ultraPanel4.ResumeLayout(false);
            ultraPanel6.ClientArea.ResumeLayout(false);
            ultraPanel6.ResumeLayout(false);
            ((ISupportInitialize)(ultraGrid2)).EndInit();
            ((ISupportInitialize)(dataSet2)).EndInit();
            ((ISupportInitialize)(dataTable2)).EndInit();
            ultraPanel7.ClientArea.ResumeLayout(false);
            ultraPanel7.ClientArea.PerformLayout();
            ultraPanel7.ResumeLayout(false);
            ((ISupportInitialize)(ultraComboEditor2)).EndInit();
            ultraPanel8.ClientArea.ResumeLayout(false);
            ultraPanel8.ResumeLayout(false);
            ((ISupportInitialize)(yardDS)).EndInit();
            ((ISupportInitialize)(dataTable4)).EndInit();
            ResumeLayout(false);
        }

        private IContainer components = null;
        /// <summary>
        /// Index of the row last toggled in ultraGrid1, or -1 after a reload. The activate handler
        /// uses it to uncheck that row when a different row is activated; the next two fields do
        /// the same for ultraGrid2 and ultraGrid3.
        /// </summary>
        private int selectedIndex1 = -1;
        private int selectedIndex2 = -1;
        private int selectedIndex3 = -1;
        /// <summary>
        /// Set when the matching AfterRowActivate handler is called with null event args. The next
        /// call with real args only clears the flag and returns, so that activation does not toggle
        /// CHK.
        /// </summary>
        private bool rowClick1 = false;
        private bool rowClick2 = false;
        private bool rowClick3 = false;
        /// <summary>
        /// Pending moves, each a String[4]: [0] source location, [1] target location, [2] coil
        /// number, [3] the source row's IS_REPAIR text. The arrow-click handlers add entries and
        /// DoSave sends the list. It is replaced by a new empty list every time
        /// ultraComboEditor1_ValueChanged runs, including indirectly from the other combos and from
        /// DoQuery.
        /// </summary>
        private ArrayList moveList = new ArrayList();
        private System.Windows.Forms.ToolTip toolTip1;
        private DataSet yardDS;
        private DataTable dataTable4;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private SaveFileDialog saveFileDialog1;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;

        public UIM010180()
        {
            InitializeComponent();
        }

        public override void ToolBar_Click(object sender, String ToolbarKey)
        {
            // Handles the base form's shared toolbar keys; any other key is ignored without a
            // message.
            switch (ToolbarKey)
            {
                case "Query": 
                    DoQuery();
                    break;
                case "Save": 
                    DoSave();
                    break;
                case "Export": 
                    DoExport();
                    break;
                case "Exit": 
                    Close();
                    break;
                default: 
                    return;
            }
        }

        private void DoQuery()
        {
            // Reloads all three grids. A null sender stops each handler from calling the others
            // again. Running the first handler first also discards pending moves and refreshes
            // yardDS.
            ultraComboEditor1_ValueChanged(null, null);
            ultraComboEditor2_ValueChanged(null, null);
            ultraComboEditor3_ValueChanged(null, null);
        }
        
        private void DoSave()
        {
            String opTime = "";
            // An empty date editor sends an empty time string. Otherwise the value is formatted as
            // fourteen digits, from the four-digit year down to seconds, in 24-hour time.
            if(ultraDateTimeEditor1.Value != null)
            {
                opTime = ultraDateTimeEditor1.DateTime.ToString("yyyyMMddHHmmss");
            }
            String userId = UserInfo.GetUserID();
            String userOrder = UserInfo.GetUserOrder();
            String userGroup = UserInfo.GetUserGroup();
            // One server call carries the whole pending list together with the current user's id,
            // order and group. The grids were edited only locally up to this point.
            ExecuteNonQuery(new CoreClientParam {ServerName = "UIM.UIM010180", 
                MethodName = "moveColdCoil", ServerParams = new Object[] {moveList, userId, userOrder, userGroup, opTime}},
                CoreInvokeType.InvokeByServer);
            // The reload replaces the locally edited grids with server data. Through
            // ultraComboEditor1_ValueChanged it also starts a new empty moveList, so saved moves
            // are not sent twice.
            DoQuery();
        }
        
        private void DoExport()
        {
            Microsoft.Office.Interop.Excel.Application oXL = null;
            ET.Application et = null;
            Int32 col = 0;
            try
            {
                if(saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Object nothing = System.Reflection.Missing.Value;
                    String filePath = saveFileDialog1.FileName;
                    // One next-free-row counter for each spreadsheet column 1 to 10, all starting
                    // at row 1.
                    Int32[] rowIndex = new Int32[] {1, 1, 1, 1, 1, 1, 1, 1, 1, 1};
                    // Uses Excel automation when its ProgID is registered; otherwise the ET
                    // classes run the same workbook steps.
                    if(isExcelInstalled())
                    {
                        oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();
                        Microsoft.Office.Interop.Excel.Workbook oWB = oXL.Workbooks.Add(nothing);
                        Microsoft.Office.Interop.Excel.Worksheet oSheet =
                            (Microsoft.Office.Interop.Excel.Worksheet) oWB.Worksheets[1];
                        foreach(DataRow dr in yardDS.Tables[0].Rows)
                        {
                            col = Convert.ToInt32(dr["VROW"]);
                            // VROW is folded into a column from 1 to 10, with a remainder of 0
                            // mapped to column 10. For example, VROW 23 goes to column 3 and VROW
                            // 20 to column 10, and each YARD value is written below the earlier
                            // ones in that column.
                            col = col%10 == 0 ? 10 : col%10;
                            oSheet.Cells[rowIndex[col - 1], col] = dr["YARD"].ToString();
                            rowIndex[col - 1]++;
                        }
                        // Saves to the path picked in the dialog, then closes the workbook and
                        // quits the automation application.
                        oWB.SaveAs(filePath, nothing, nothing, nothing, nothing, nothing,
                            Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, nothing, nothing, nothing, nothing, nothing);
                        oWB.Close(nothing, nothing, nothing);
                        oXL.Quit();
                    }
                    else
                    {
                        // Same fold-and-write loop as the Excel branch, driven by the ET workbook
                        // and worksheet objects.
                        et = new ET.ApplicationClass();
                        ET._Workbook oWB = et.Workbooks.Add(nothing);
                        ET.Worksheet oSheet = (ET.Worksheet) oWB.Worksheets[1];
                        foreach(DataRow dr in yardDS.Tables[0].Rows)
                        {
                            col = Convert.ToInt32(dr["VROW"]);
                            col = col%10 == 0 ? 10 : col%10;
                            oSheet.Cells[rowIndex[col - 1], col] = dr["YARD"].ToString();
                            rowIndex[col - 1]++;
                        }
                        oWB.SaveAs(filePath, nothing, nothing, nothing, nothing, nothing,
                            ET.ETSaveAsAccessMode.ETNoChange, nothing, nothing, nothing, nothing);
                        oWB.Close(nothing, nothing, nothing);
                        et.Quit();
                    }
                }
            }
            catch(Exception)
            {
                // Any failure reaches this single generic message, whether from automation, saving
                // or converting a VROW that is not a number. Rows written before the failure are
                // not saved.
                MessageBox.Show("导出失败！");
            }
            finally
            {
                // The COM references are released and a garbage collection is forced whether the
                // export succeeded, failed or was cancelled in the dialog.
                if(oXL != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oXL);
                }
                if(et != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(et);
                }
                oXL = null;
                et = null;
                GC.Collect();
            }
        }

        private void UIM010180_Load(object sender, EventArgs e)
        {
            // The area lists are loaded once per form load, before any grid query can run.
            loadYardArea();
        }

        private void loadYardArea()
        {
            // Expects an ArrayList of Hashtables. AREA_NAME holds the display text, and AREA_NO is
            // itself a Hashtable whose "value" entry holds the area number.
            ArrayList areaList = (ArrayList) ExecuteQuery(new CoreClientParam {ServerName = "UIM.UIM010180", 
                MethodName = "queryYardAreas"}, CoreInvokeType.InvokeByServer).ReturnObject;
            int count = areaList.Count;
            // Three separate item arrays are built so that each combo receives its own
            // ValueListItem objects rather than sharing instances. An empty result leaves all
            // three combos empty.
            ValueListItem[] valueItems1 = new ValueListItem[count];
            ValueListItem[] valueItems2 = new ValueListItem[count];
            ValueListItem[] valueItems3 = new ValueListItem[count];
            for(int i = 0; i < count; i++)
            {
                ValueListItem item1 = new ValueListItem();
                ValueListItem item2 = new ValueListItem();
                ValueListItem item3 = new ValueListItem();
                Hashtable dic = (Hashtable) areaList[i];
                item1.DataValue = ((Hashtable) dic["AREA_NO"])["value"].ToString();
                item1.DisplayText = dic["AREA_NAME"].ToString();
                item2.DataValue = ((Hashtable) dic["AREA_NO"])["value"].ToString();
                item2.DisplayText = dic["AREA_NAME"].ToString();
                item3.DataValue = ((Hashtable) dic["AREA_NO"])["value"].ToString();
                item3.DisplayText = dic["AREA_NAME"].ToString();
                valueItems1[i] = item1;
                valueItems2[i] = item2;
                valueItems3[i] = item3;
            }
            // Items are appended, so running this again would duplicate every entry in each combo.
            ultraComboEditor1.Items.AddRange(valueItems1);
            ultraComboEditor2.Items.AddRange(valueItems2);
            ultraComboEditor3.Items.AddRange(valueItems3);
        }

        private void findLoadLoc()
        {
            String coilNo = textBox1.Text.Trim();
            // A blank or whitespace-only coil number shows a prompt and skips the server call.
            if("".Equals(coilNo))
            {
                MessageBox.Show("请输入冷轧钢卷号!");
                return;
            }
            // The result of queryLoadLoc is shown through ToString in the read-only textBox2.
            String loadLoc = ((Object) ExecuteQuery(new CoreClientParam {ServerName = "UIM.UIM010180", 
                MethodName = "queryLoadLoc", ServerParams = new Object[] {coilNo}}, CoreInvokeType.InvokeByServer).ReturnObject).ToString();
            textBox2.Text = loadLoc;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key (carriage return) triggers the lookup; other keys are typed into
            // the box as usual.
            if('\r' != e.KeyChar)
            {
                return;
            }
            findLoadLoc();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            findLoadLoc();
        }

        /// <summary>
        /// Handles a change of the original-area combo and also serves as the first step of
        /// DoQuery, so every reload path goes through it and discards pending moves.
        /// </summary>
        private void ultraComboEditor1_ValueChanged(object sender, EventArgs e)
        {
            moveList = new ArrayList();
            if(ultraComboEditor1.Value != null)
            {
                // The grid is cleared and refilled only when an area is selected. Queries pass the
                // combo's Text, the displayed area name, not its DataValue. selectedIndex1 is
                // reset because the old index no longer refers to the same row.
                dataSet1.Tables[0].Clear();
                selectedIndex1 = -1;
                ExecuteQueryToDataTable(new CoreClientParam {ServerName = "UIM.UIM010180", MethodName = "queryYardCoils",
                    ServerParams = new Object[] {ultraComboEditor1.Text},
                    SourceDataTable = dataSet1.Tables[0]}, CoreInvokeType.InvokeByServer);
            }
            // The empty-position table used by export is refreshed on every call, even when no
            // area is selected, using the same combo text.
            yardDS.Tables[0].Clear();
            ExecuteQueryToDataTable(new CoreClientParam {ServerName = "UIM.UIM010180", MethodName = "queryEmptyYards",
                ServerParams = new Object[] {ultraComboEditor1.Text},
                SourceDataTable = yardDS.Tables[0]}, CoreInvokeType.InvokeByServer);
            // A null sender means the call came from another handler or from DoQuery. Returning
            // here stops the handlers from recursing into each other, while a real user change
            // goes on to reload the other two grids.
            if(sender == null)
            {
                return;
            }
            ultraComboEditor2_ValueChanged(null, null);
            ultraComboEditor3_ValueChanged(null, null);
        }

        /// <summary>
        /// Same reload for the temporary-area grid. This handler does not clear moveList itself,
        /// but a user change calls ultraComboEditor1_ValueChanged, which does.
        /// </summary>
        private void ultraComboEditor2_ValueChanged(object sender, EventArgs e)
        {
            if(ultraComboEditor2.Value != null)
            {
                dataSet2.Tables[0].Clear();
                selectedIndex2 = -1;
                ExecuteQueryToDataTable(new CoreClientParam {ServerName = "UIM.UIM010180", MethodName = "queryYardCoils",
                    ServerParams = new Object[] {ultraComboEditor2.Text},
                    SourceDataTable = dataSet2.Tables[0]}, CoreInvokeType.InvokeByServer);
            }
            if(sender == null)
            {
                return;
            }
            ultraComboEditor1_ValueChanged(null, null);
            ultraComboEditor3_ValueChanged(null, null);
        }

        /// <summary>
        /// Same reload for the destination-area grid. A user change here also reloads the other two
        /// grids and clears moveList through the first handler.
        /// </summary>
        private void ultraComboEditor3_ValueChanged(object sender, EventArgs e)
        {
            if(ultraComboEditor3.Value != null)
            {
                dataSet3.Tables[0].Clear();
                selectedIndex3 = -1;
                ExecuteQueryToDataTable(new CoreClientParam {ServerName = "UIM.UIM010180", MethodName = "queryYardCoils",
                    ServerParams = new Object[] {ultraComboEditor3.Text},
                    SourceDataTable = dataSet3.Tables[0]}, CoreInvokeType.InvokeByServer);
            }
            if(sender == null)
            {
                return;
            }
            ultraComboEditor1_ValueChanged(null, null);
            ultraComboEditor2_ValueChanged(null, null);
        }

        /// <summary>
        /// Single-check toggle for ultraGrid1. Activating a row flips its CHK text and unchecks the
        /// previously toggled row. For example, with row 0 checked, activating row 2 sets row 0 to
        /// "FALSE", sets row 2 to "TRUE" and stores 2 in selectedIndex1.
        /// </summary>
        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            if(null == e)
            {
                rowClick1 = true;
            }
            if(rowClick1 && (null != e))
            {
                rowClick1 = false;
                return;
            }
            // No active row, as after a clear, leaves every CHK value unchanged.
            if(ultraGrid1.ActiveRow == null)
            {
                return;
            }
            if(selectedIndex1 > -1)
            {
                if(ultraGrid1.ActiveRow.Index != selectedIndex1)
                {
                    ultraGrid1.Rows[selectedIndex1].Cells["CHK"].Value = "FALSE";
                }
            }
            // The comparison is case-sensitive against "TRUE", so any other text, including the
            // default "FALSE", becomes "TRUE".
            ultraGrid1.Rows[ultraGrid1.ActiveRow.Index].Cells["CHK"].Value =
                ultraGrid1.Rows[ultraGrid1.ActiveRow.Index].Cells["CHK"].Value.ToString().Equals("TRUE") ? "FALSE" : "TRUE";
            selectedIndex1 = ultraGrid1.ActiveRow.Index;
        }

        /// <summary>
        /// Same toggle logic as ultraGrid1_AfterRowActivate, using selectedIndex2 and rowClick2 for
        /// the temporary-area grid.
        /// </summary>
        private void ultraGrid2_AfterRowActivate(object sender, EventArgs e)
        {
            if(null == e)
            {
                rowClick2 = true;
            }
            if(rowClick2 && (null != e))
            {
                rowClick2 = false;
                return;
            }
            if(ultraGrid2.ActiveRow == null)
            {
                return;
            }
            if(selectedIndex2 > -1)
            {
                if(ultraGrid2.ActiveRow.Index != selectedIndex2)
                {
                    ultraGrid2.Rows[selectedIndex2].Cells["CHK"].Value = "FALSE";
                }
            }
            ultraGrid2.Rows[ultraGrid2.ActiveRow.Index].Cells["CHK"].Value =
                ultraGrid2.Rows[ultraGrid2.ActiveRow.Index].Cells["CHK"].Value.ToString().Equals("TRUE") ? "FALSE" : "TRUE";
            selectedIndex2 = ultraGrid2.ActiveRow.Index;
        }

        /// <summary>
        /// Same toggle logic as ultraGrid1_AfterRowActivate, using selectedIndex3 and rowClick3 for
        /// the destination-area grid.
        /// </summary>
        private void ultraGrid3_AfterRowActivate(object sender, EventArgs e)
        {
            if(null == e)
            {
                rowClick3 = true;
            }
            if(rowClick3 && (null != e))
            {
                rowClick3 = false;
                return;
            }
            if(ultraGrid3.ActiveRow == null)
            {
                return;
            }
            if(selectedIndex3 > -1)
            {
                if(ultraGrid3.ActiveRow.Index != selectedIndex3)
                {
                    ultraGrid3.Rows[selectedIndex3].Cells["CHK"].Value = "FALSE";
                }
            }
            ultraGrid3.Rows[ultraGrid3.ActiveRow.Index].Cells["CHK"].Value =
                ultraGrid3.Rows[ultraGrid3.ActiveRow.Index].Cells["CHK"].Value.ToString().Equals("TRUE") ? "FALSE" : "TRUE";
            selectedIndex3 = ultraGrid3.ActiveRow.Index;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // Each arrow picture shows its move direction as a tooltip on hover. This one reads
            // original area to temporary area, matching pictureBox1_Click.
            toolTip1.Show("从原堆放位置->临时堆放位置", pictureBox1);
        }

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("从到堆放位置->原堆放位置或从临时堆放位置->原堆放位置", pictureBox2);
        }

        private void pictureBox3_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("从原堆放位置->到堆放位置或从临时堆放位置->到堆放位置", pictureBox3);
        }

        private void pictureBox4_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("从到堆放位置->临时堆放位置", pictureBox4);
        }

        /// <summary>
        /// Moves the coil in the first checked original-area row to the first checked
        /// temporary-area row. The source must hold a coil and the target must be empty. If no
        /// temporary-area row is checked, nothing changes and no message is shown.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            String[] moveString = null;
            // Rows are counted in the DataTable but read from the grid by the same index, so grid
            // rows and table rows must correspond one to one.
            Int32 row1 = dataSet1.Tables[0].Rows.Count;
            for(Int32 i = 0; i < row1; i++)
            {
                UltraGridRow fromRow = ultraGrid1.Rows[i];
                if(fromRow.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    if(fromRow.Cells["COIL_NO"].Value == null || fromRow.Cells["COIL_NO"].Value.ToString().Equals(""))
                    {
                        MessageBox.Show("原堆放位置上没有钢卷，请重新选择！");
                        return;
                    }
                    Int32 row2 = dataSet2.Tables[0].Rows.Count;
                    for(Int32 j = 0; j < row2; j++)
                    {
                        UltraGridRow toRow = ultraGrid2.Rows[j];
                        if(toRow.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            if(toRow.Cells["COIL_NO"].Value != null && !toRow.Cells["COIL_NO"].Value.ToString().Equals(""))
                            {
                                MessageBox.Show("临时堆放位置上存在钢卷，请重新选择！");
                                return;
                            }
                            // Only COIL_NO moves between rows; both location cells keep their
                            // values so that the record can name source and target.
                            moveString = new String[4];
                            moveString[0] = fromRow.Cells["CUR_LOAD_LOC"].Value.ToString();
                            moveString[2] = fromRow.Cells["COIL_NO"].Value.ToString();
                            moveString[1] = toRow.Cells["CUR_LOAD_LOC"].Value.ToString();
                            moveString[3] = fromRow.Cells["IS_REPAIR"].Value.ToString();
                            moveList.Add(moveString);
                            // The coil is moved in the grids immediately, so a later arrow click
                            // sees the source row as empty and the target as occupied.
                            fromRow.Cells["COIL_NO"].Value = "";
                            toRow.Cells["COIL_NO"].Value = moveString[2];
                            break;
                        }
                    }
                    // Only the first checked source row is handled, even if several rows carry
                    // "TRUE".
                    break;
                }
            }
        }

        /// <summary>
        /// Same as pictureBox1_Click, but the source is the destination-area grid and the target is
        /// the temporary-area grid.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            String[] moveString = null;
            Int32 row1 = dataSet3.Tables[0].Rows.Count;
            for(Int32 i = 0; i < row1; i++)
            {
                UltraGridRow fromRow = ultraGrid3.Rows[i];
                if(fromRow.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    if(fromRow.Cells["COIL_NO"].Value == null || fromRow.Cells["COIL_NO"].Value.ToString().Equals(""))
                    {
                        MessageBox.Show("到堆放位置上没有钢卷，请重新选择！");
                        return;
                    }
                    Int32 row2 = dataSet2.Tables[0].Rows.Count;
                    for(Int32 j = 0; j < row2; j++)
                    {
                        UltraGridRow toRow = ultraGrid2.Rows[j];
                        if(toRow.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            if(toRow.Cells["COIL_NO"].Value != null && !toRow.Cells["COIL_NO"].Value.ToString().Equals(""))
                            {
                                MessageBox.Show("临时堆放位置上存在钢卷，请重新选择！");
                                return;
                            }
                            moveString = new String[4];
                            moveString[0] = fromRow.Cells["CUR_LOAD_LOC"].Value.ToString();
                            moveString[2] = fromRow.Cells["COIL_NO"].Value.ToString();
                            moveString[1] = toRow.Cells["CUR_LOAD_LOC"].Value.ToString();
                            moveString[3] = fromRow.Cells["IS_REPAIR"].Value.ToString();
                            moveList.Add(moveString);
                            fromRow.Cells["COIL_NO"].Value = "";
                            toRow.Cells["COIL_NO"].Value = moveString[2];
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Moves one coil into the first checked destination-area row, taking it from the
        /// original-area grid or the temporary-area grid but not both. moveString is filled in
        /// stages during three scans and checked only at the end.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            String[] moveString = new String[4];
            Int32 row1 = dataSet1.Tables[0].Rows.Count;
            UltraGridRow rowGrid1 = null;
            for(Int32 i = 0; i < row1; i++)
            {
                UltraGridRow row = ultraGrid1.Rows[i];
                if(row.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    rowGrid1 = row;
                    // A checked row with a location supplies the location, coil and repair flag.
                    // The coil may still be empty at this point; it is rejected by the later
                    // check.
                    if(row.Cells["CUR_LOAD_LOC"].Value != null && !row.Cells["CUR_LOAD_LOC"].Value.ToString().Equals(""))
                    {
                        moveString[0] = row.Cells["CUR_LOAD_LOC"].Value.ToString();
                        moveString[2] = row.Cells["COIL_NO"].Value.ToString();
                        moveString[3] = row.Cells["IS_REPAIR"].Value.ToString();
                    }
                    break;
                }
            }
            Int32 row2 = dataSet2.Tables[0].Rows.Count;
            UltraGridRow rowGrid2 = null;
            for(Int32 i = 0; i < row2; i++)
            {
                UltraGridRow row = ultraGrid2.Rows[i];
                if(row.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    rowGrid2 = row;
                    if(row.Cells["CUR_LOAD_LOC"].Value != null && !row.Cells["CUR_LOAD_LOC"].Value.ToString().Equals(""))
                    {
                        // If the original-area row already supplied a location, a second source in
                        // the temporary grid is refused before anything is recorded.
                        if(moveString[0] != null && !moveString[0].Equals(""))
                        {
                            MessageBox.Show("原堆放位置和临时堆放位置不能同时选中，请确认后再重新选择！");
                            return;
                        }
                        moveString[0] = row.Cells["CUR_LOAD_LOC"].Value.ToString();
                        moveString[2] = row.Cells["COIL_NO"].Value.ToString();
                        moveString[3] = row.Cells["IS_REPAIR"].Value.ToString();
                    }
                    break;
                }
            }
            Int32 row3 = dataSet3.Tables[0].Rows.Count;
            UltraGridRow rowGrid3 = null;
            for(Int32 i = 0; i < row3; i++)
            {
                UltraGridRow row = ultraGrid3.Rows[i];
                if(row.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    rowGrid3 = row;
                    // The target row must be empty, and its location becomes moveString[1].
                    if(row.Cells["COIL_NO"].Value != null && !row.Cells["COIL_NO"].Value.ToString().Equals(""))
                    {
                        MessageBox.Show("到堆放位置上存在钢卷，请确认后再重新选择！");
                        return;
                    }
                    moveString[1] = row.Cells["CUR_LOAD_LOC"].Value.ToString();
                    break;
                }
            }
            // For example, an original row at location A holding coil C plus an empty checked
            // destination row at D, with nothing checked in the temporary grid, records {A, D, C,
            // repair flag}.
            if(moveString[2] == null || moveString[2].Equals(""))
            {
                MessageBox.Show("原堆放位置或临时堆放位置没有选中的钢卷，请确认后再重新选择！");
                return;
            }
            if(moveString[1] == null || moveString[1].Equals(""))
            {
                MessageBox.Show("没有选择到堆放位置，请确认后再重新选择！");
                return;
            }
            moveList.Add(moveString);
            // The row that gets blanked is the grid that supplied the coil: the original-area row
            // if its checked row held a coil, otherwise the temporary-area row.
            if (rowGrid1 != null && (rowGrid1.Cells["COIL_NO"].Value != null) &&
                !rowGrid1.Cells["COIL_NO"].Value.ToString().Equals(""))
            {
                rowGrid1.Cells["COIL_NO"].Value = "";
            }
            else
            {
                rowGrid2.Cells["COIL_NO"].Value = "";
            }
            rowGrid3.Cells["COIL_NO"].Value = moveString[2];
        }

        /// <summary>
        /// Mirror of pictureBox3_Click that moves one coil into the first checked original-area
        /// row, from the destination-area grid or the temporary-area grid. Here rowGrid1 holds an
        /// ultraGrid3 row and rowGrid3 holds an ultraGrid1 row.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            String[] moveString = new String[4];
            Int32 row1 = dataSet3.Tables[0].Rows.Count;
            UltraGridRow rowGrid1 = null;
            for(Int32 i = 0; i < row1; i++)
            {
                UltraGridRow row = ultraGrid3.Rows[i];
                if(row.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    rowGrid1 = row;
                    if(row.Cells["CUR_LOAD_LOC"].Value != null && !row.Cells["CUR_LOAD_LOC"].Value.ToString().Equals(""))
                    {
                        moveString[0] = row.Cells["CUR_LOAD_LOC"].Value.ToString();
                        moveString[2] = row.Cells["COIL_NO"].Value.ToString();
                        moveString[3] = row.Cells["IS_REPAIR"].Value.ToString();
                    }
                    break;
                }
            }
            Int32 row2 = dataSet2.Tables[0].Rows.Count;
            UltraGridRow rowGrid2 = null;
            for(Int32 i = 0; i < row2; i++)
            {
                UltraGridRow row = ultraGrid2.Rows[i];
                if(row.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    rowGrid2 = row;
                    if(row.Cells["CUR_LOAD_LOC"].Value != null && !row.Cells["CUR_LOAD_LOC"].Value.ToString().Equals(""))
                    {
                        if(moveString[0] != null && !moveString[0].Equals(""))
                        {
                            MessageBox.Show("到堆放位置和临时堆放位置不能同时选中，请确认后再重新选择！");
                            return;
                        }
                        moveString[0] = row.Cells["CUR_LOAD_LOC"].Value.ToString();
                        moveString[2] = row.Cells["COIL_NO"].Value.ToString();
                        moveString[3] = row.Cells["IS_REPAIR"].Value.ToString();
                    }
                    break;
                }
            }
            Int32 row3 = dataSet1.Tables[0].Rows.Count;
            UltraGridRow rowGrid3 = null;
            for(Int32 i = 0; i < row3; i++)
            {
                UltraGridRow row = ultraGrid1.Rows[i];
                if(row.Cells["CHK"].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    rowGrid3 = row;
                    // The original-area target must be empty; its location becomes the recorded
                    // target.
                    if(row.Cells["COIL_NO"].Value != null && !row.Cells["COIL_NO"].Value.ToString().Equals(""))
                    {
                        MessageBox.Show("原堆放位置上存在钢卷，请确认后再重新选择！");
                        return;
                    }
                    moveString[1] = row.Cells["CUR_LOAD_LOC"].Value.ToString();
                    break;
                }
            }
            if(moveString[2] == null || moveString[2].Equals(""))
            {
                MessageBox.Show("到堆放位置或临时堆放位置没有选中的钢卷，请确认后再重新选择！");
                return;
            }
            if(moveString[1] == null || moveString[1].Equals(""))
            {
                MessageBox.Show("没有选择原堆放位置，请确认后再重新选择！");
                return;
            }
            moveList.Add(moveString);
            // Blanks the destination-area row if it supplied the coil; otherwise blanks the
            // temporary-area row, then shows the coil in the original-area row.
            if(rowGrid1 != null && (rowGrid1.Cells["COIL_NO"].Value != null 
                && !rowGrid1.Cells["COIL_NO"].Value.ToString().Equals("")))
            {
                rowGrid1.Cells["COIL_NO"].Value = "";
            }
            else
            {
                rowGrid2.Cells["COIL_NO"].Value = "";
            }
            rowGrid3.Cells["COIL_NO"].Value = moveString[2];
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Each MouseLeave handler hides the tooltip that its picture's MouseEnter handler
            // showed.
            toolTip1.Hide(pictureBox1);
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(pictureBox2);
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(pictureBox3);
        }

        private void pictureBox4_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(pictureBox4);
        }

        public bool isExcelInstalled()
        {
            // Only checks whether the Excel.Application ProgID is registered; it does not start
            // Excel.
            Type oXlType = Type.GetTypeFromProgID("Excel.Application");
            return !(oXlType == null);
        }
    }
}
