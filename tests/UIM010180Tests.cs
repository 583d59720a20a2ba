/*
 * Drives screen UIM010180 through the Ui helpers as a user would. The user picks an area in each
 * of three combo boxes to fill the matching grid, checks rows by clicking them and moves coils
 * with the arrow picture boxes. The message each arrow shows is read back through Ui.Answer, and a
 * coil's slot is looked up from its number. Grid 1 is the origin grid, and grids 2 and 3 are the
 * targets of the first and third arrows.
 */
using System;
using System.Windows.Forms;
using CoreFS.CA06;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace UIM.Tests
{
    public class UIM010180Tests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a freshly opened form, and
        /// Dispose closes it.
        /// </summary>
        private readonly FrmBase form = Ui.Open("UIM010180", "");

        public void Dispose()
        {
            this.form.Dispose();
        }

        private UltraGrid Grid(int i)
        {
            return Ui.Find<UltraGrid>(this.form, "ultraGrid" + i);
        }

        private void ChooseArea(int combo, int area)
        {
            // DoEvents lets any work queued by the selection change run before the test reads the
            // grid.
            Ui.Find<UltraComboEditor>(this.form, "ultraComboEditor" + combo).SelectedIndex = area;
            Application.DoEvents();
        }

        private int FindRow(int grid, bool full)
        {
            // With full = true this finds the first row that holds a coil, and with false the
            // first empty slot. It gives -1 when there is none.
            return this.Grid(grid).Rows.FindIndex(r => (r.Cells["COIL_NO"].Value.ToString() != "") == full);
        }

        private string Cell(int grid, int row, string key)
        {
            return this.Grid(grid).Rows[row].Cells[key].Value.ToString();
        }

        private string Click(string pictureBox)
        {
            // Joins the messages that the click showed with "|", so "" means that no message
            // appeared.
            return string.Join("|", Ui.Answer(() => Ui.Raise(Ui.Find<PictureBox>(this.form, pictureBox), "OnClick", EventArgs.Empty)));
        }

        [Fact]
        public void OpeningFillsTheThreeAreaLists()
        {
            for (int i = 1; i <= 3; i++)
            {
                UltraComboEditor combo = Ui.Find<UltraComboEditor>(this.form, "ultraComboEditor" + i);
                // Every combo lists the same three areas, and the first area's data value is "03".
                Assert.Equal(new[] { "3号库", "4号库", "5号库" }, new[] { combo.Items[0].ToString(), combo.Items[1].ToString(), combo.Items[2].ToString() });
                Assert.Equal("03", ((ValueListItem)combo.Items[0]).DataValue);
            }
        }

        [Fact]
        public void ACoilNumberShowsItsSlotAndAnEmptyOneOnlyPrompts()
        {
            this.ChooseArea(1, 0);
            int row = this.FindRow(1, true);
            TextBox coilNo = Ui.Find<TextBox>(this.form, "textBox1");
            TextBox loadLoc = Ui.Find<TextBox>(this.form, "textBox2");
            coilNo.Text = this.Cell(1, row, "COIL_NO");
            // Pressing Enter in the coil number box fills the slot box. Button1 does the same
            // lookup at 447.
            Ui.Raise(coilNo, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(this.Cell(1, row, "CUR_LOAD_LOC"), loadLoc.Text);

            loadLoc.Text = "";
            Ui.Find<Button>(this.form, "button1").PerformClick();
            Assert.Equal(this.Cell(1, row, "CUR_LOAD_LOC"), loadLoc.Text);

            coilNo.Text = "  ";
            // A number of blanks only shows the prompt and leaves the slot box as it was.
            Assert.Equal(new[] { "请输入冷轧钢卷号!" }, Ui.Answer(() => Ui.Find<Button>(this.form, "button1").PerformClick()));
            Assert.Equal(this.Cell(1, row, "CUR_LOAD_LOC"), loadLoc.Text);
        }

        [Fact]
        public void ChoosingAnAreaFillsThatGridWithItsSlots()
        {
            this.ChooseArea(3, 0);
            // A row checked in the first area does not carry over: after switching to the third
            // area the grid has 6 rows, all starting unchecked.
            Ui.ClickRow(this.Grid(3), 10);
            this.ChooseArea(3, 2);
            Assert.Equal(6, this.Grid(3).Rows.Count);
            Assert.Equal("5-05A-001", this.Cell(3, 0, "CUR_LOAD_LOC"));
            Assert.Equal("FALSE", this.Cell(3, 0, "CHK"));
            // Grid 1 stays empty because its combo was never set.
            Assert.Empty(this.Grid(1).Rows);

            Ui.ClickRow(this.Grid(3), 0);
            // Clicking a row sets its CHK to "TRUE".
            Assert.Equal("TRUE", this.Cell(3, 0, "CHK"));
        }

        /// <summary>
        /// Checks the first full origin row and the first free row of the target grid, then clicks
        /// the arrow; returns the message that it showed, or "".
        /// </summary>
        private string Move(int toGrid, string pictureBox, out int from, out int to)
        {
            // Both rows are found before any click, so from and to index the rows as they stood
            // before the move.
            from = this.FindRow(1, true);
            to = this.FindRow(toGrid, false);
            Ui.ClickRow(this.Grid(1), from);
            Ui.ClickRow(this.Grid(toGrid), to);
            return this.Click(pictureBox);
        }

        [Fact]
        public void TheFirstArrowMovesACoilFromOriginToTemporary()
        {
            this.ChooseArea(1, 0);
            this.ChooseArea(2, 1);
            int from, to;
            string coil = this.Cell(1, this.FindRow(1, true), "COIL_NO");

            Assert.Equal("", this.Move(2, "pictureBox1", out from, out to));
            // After the move the origin row stays checked but loses its coil number, which now
            // shows in the chosen target row.
            Assert.Equal("TRUE", this.Cell(1, from, "CHK"));
            Assert.Equal("", this.Cell(1, from, "COIL_NO"));
            Assert.Equal(coil, this.Cell(2, to, "COIL_NO"));
        }

        [Fact]
        public void TheArrowsRefuseWrongChoices()
        {
            this.ChooseArea(1, 0);
            this.ChooseArea(2, 1);
            Ui.ClickRow(this.Grid(1), this.FindRow(1, false));
            // An empty origin row is refused with its own message.
            Assert.Equal("原堆放位置上没有钢卷，请重新选择！", this.Click("pictureBox1"));

            Ui.ClickRow(this.Grid(1), this.FindRow(1, true));
            Ui.ClickRow(this.Grid(2), this.FindRow(2, true));
            // A target row that already holds a coil is refused, and the third arrow refuses when
            // origin and temporary rows are both checked.
            Assert.Equal("临时堆放位置上存在钢卷，请重新选择！", this.Click("pictureBox1"));
            Assert.Equal("原堆放位置和临时堆放位置不能同时选中，请确认后再重新选择！", this.Click("pictureBox3"));
        }

        [Fact]
        public void SaveSendsTheQueuedMoves()
        {
            this.ChooseArea(1, 0);
            this.ChooseArea(3, 2);
            int from, to;
            string coil = this.Cell(1, this.FindRow(1, true), "COIL_NO");
            string slot = this.Cell(3, this.FindRow(3, false), "CUR_LOAD_LOC");
            Assert.Equal("", this.Move(3, "pictureBox3", out from, out to));

            // Save sends the queued move. The grids still show it afterwards, and the coil's
            // lookup now gives the new slot.
            this.form.ToolBar_Click(null, "Save");
            Assert.Equal("", this.Cell(1, from, "COIL_NO"));
            Assert.Equal(coil, this.Cell(3, to, "COIL_NO"));
            Ui.Find<TextBox>(this.form, "textBox1").Text = coil;
            Ui.Find<Button>(this.form, "button1").PerformClick();
            Assert.Equal(slot, Ui.Find<TextBox>(this.form, "textBox2").Text);
        }
    }
}
