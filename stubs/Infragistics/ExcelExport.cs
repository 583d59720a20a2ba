// Stand-in for the Infragistics grid exporter (Infragistics.Win.UltraWinGrid.ExcelExport): writes the
// grid's rows under a header row into a real .xls through the spreadsheet stand-in's sheet.
using System.ComponentModel;
using System.Windows.Forms;
using Stubs.Spreadsheet;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter(IContainer container)
        {
            container.Add(this);
        }

        public void Export(UltraGrid grid, string fileName)
        {
            Cells cells = new Sheet().Cells;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                cells[1, column.Index + 1] = column.HeaderText;
            }
            foreach (UltraGridRow row in grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cells[row.Index + 2, cell.ColumnIndex + 1] = cell.Value;
                }
            }
            cells.Save(fileName);
        }
    }
}
