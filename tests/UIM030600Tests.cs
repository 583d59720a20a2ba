/*
 * Drives screen UIM030600, where the customInfo passed at opening picks the production line. Each
 * test opens its own form with Open, which Dispose needs before it runs. Query fills ultraGrid1
 * with one row per grade, summing the weights for the day and the month within a thickness range.
 * Search fills ultraGrid2 with the coils of a grade made in a date range. Both grids can be
 * exported to .xls files, which are read back with NPOI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreFS.CA06;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace UIM.Tests
{
    public class UIM030600Tests : IDisposable
    {
        private FrmBase form;

        public void Dispose()
        {
            this.form.Dispose();
        }

        private FrmBase Open(string customInfo)
        {
            this.form = Ui.Open("UIM030600", customInfo);
            return this.form;
        }

        private List<string> Column(string grid, string key)
        {
            return Ui.Find<UltraGrid>(this.form, grid).Rows.Select(r => r.Cells[key].Value.ToString()).ToList();
        }

        private void Query(string low, string high)
        {
            // Every query uses the same fixed day, which the expected sums below depend on.
            Ui.Find<UltraDateTimeEditor>(this.form, "ultraDateTimeEditor1").Value = new DateTime(2026, 12, 5);
            Ui.Find<UltraTextEditor>(this.form, "ultraTextEditor1").Text = low;
            Ui.Find<UltraTextEditor>(this.form, "ultraTextEditor2").Text = high;
            this.form.ToolBar_Click(null, "Query");
        }

        private void SearchCoils()
        {
            Ui.Find<UltraDateTimeEditor>(this.form, "ultraDateTimeEditor2").Value = new DateTime(2026, 12, 1);
            Ui.Find<UltraDateTimeEditor>(this.form, "ultraDateTimeEditor3").Value = new DateTime(2026, 12, 5);
            Ui.Find<UltraTextEditor>(this.form, "ultraTextEditor3").Text = "SPCC";
            Ui.Find<Button>(this.form, "ultraButton1").PerformClick();
        }

        [Fact]
        public void QuerySumsTheDayAndTheMonthByGradeWithinTheThicknessRange()
        {
            this.Open("1");
            this.Query("1.0", "1.5");
            // The range's column header shows the bounds as entered, in the form 厚度[low,high].
            Assert.Equal("厚度[1.0,1.5]", Ui.Find<UltraGrid>(this.form, "ultraGrid1").DisplayLayout.Bands[0].Columns["UnboundColumn2"].Header.Caption);
            Assert.Equal(new[] { "SPCC", "DC01" }, this.Column("ultraGrid1", "SPEC_STL_GRD"));
            // Worked: SPCC made 47.1 that day, of which 21.7 was within 1.0 to 1.5. For the month,
            // SUMACT_WGT1 equals ACT_WGT1, so SPCC's in-range weight for the month came only from
            // that day. DC01's 26.5 that day was all in range, out of 46.1 for the month.
            Assert.Equal(new[] { "21.7", "26.5" }, this.Column("ultraGrid1", "ACT_WGT1"));
            Assert.Equal(new[] { "21.7", "26.5" }, this.Column("ultraGrid1", "SUMACT_WGT1"));
            Assert.Equal(new[] { "47.1", "26.5" }, this.Column("ultraGrid1", "ACT_WGT"));
            Assert.Equal(new[] { "70.6", "46.1" }, this.Column("ultraGrid1", "SUMACT_WGT"));
        }

        [Fact]
        public void QueryTakesTheLineFromCustomInfo()
        {
            // Opening with "2" queries another line, whose grades are DC03 and DC04.
            this.Open("2");
            this.Query("", "");
            Assert.Equal(new[] { "DC03", "DC04" }, this.Column("ultraGrid1", "SPEC_STL_GRD"));
            Assert.Equal(new[] { "21.4", "23.2" }, this.Column("ultraGrid1", "SUMACT_WGT1"));
        }

        [Fact]
        public void SearchListsTheCoilsOfTheGradeMadeInTheDateRange()
        {
            this.Open("1");
            this.SearchCoils();
            // Only the SPCC coils made in the date range are listed, in this order, with their
            // sample numbers alongside.
            Assert.Equal(new[] { "H2612001", "H2612003", "H2612004" }, this.Column("ultraGrid2", "C_COIL_NO"));
            Assert.Equal(new[] { "P2612001", "P2612003", "P2612004" }, this.Column("ultraGrid2", "OLD_SAMPL_NO"));
        }

        [Fact]
        public void BothExportsWriteTheirGridIntoAWorkbook()
        {
            this.Open("1");
            this.Query("", "");
            this.SearchCoils();
            // A new folder named by a fresh GUID keeps the exported files apart from those of
            // other runs.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string summary = Path.Combine(folder, "summary.xls");
            string detail = Path.Combine(folder, "detail.xls");

            // Ui.Answer types each file name into the save dialog and accepts it, and collects the
            // messages shown.
            List<string> messages = Ui.Answer(() => this.form.ToolBar_Click(null, "Export"), summary);
            messages.AddRange(Ui.Answer(() => Ui.Find<Button>(this.form, "button1").PerformClick(), detail));

            Assert.Equal(2, messages.Count);
            // Each export ends with one message mentioning Win32Exception, yet both files are
            // written, as the reads below check.
            Assert.All(messages, m => Assert.Contains("Win32Exception", m));
            ISheet sheet = ReadSheet(summary);
            Assert.Equal("规格", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("DC01", sheet.GetRow(2).GetCell(0).StringCellValue);
            // LastRowNum is zero-based. The summary's last row is row 2, with DC01 in it; the
            // detail's last row is row 3, holding the third coil, H2612004.
            Assert.Equal(2, sheet.LastRowNum);
            sheet = ReadSheet(detail);
            Assert.Equal("原料卷号", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("H2612004", sheet.GetRow(3).GetCell(0).StringCellValue);
            Assert.Equal(3, sheet.LastRowNum);
        }

        private static ISheet ReadSheet(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                // The workbook is read in full from the stream before it closes, so the returned
                // sheet stays usable.
                return new HSSFWorkbook(stream).GetSheetAt(0);
            }
        }
    }
}
