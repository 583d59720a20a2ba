/*
 * Checks the client's comm controls by building each one directly and reading its state back.
 * Where a control reacts only to paint, click or double-click, the test calls its protected On...
 * handler through Ui.Raise instead of running a message loop. YardControl is checked by
 * round-tripping flags through SetYardFlag and the getters, and the layout checks compare exact
 * pixel bounds, so any change to sizes or spacing shows up here.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core.RallaNex.Client.UIM.comm;
using Xunit;

namespace UIM.Tests
{
    public class CommTests
    {
        /// <summary>
        /// Sets the flag and reads it straight back. A flag with any field that fails its pattern
        /// reads back as "", so this tells whether the whole flag survived parsing.
        /// </summary>
        private static string YardFlag(YardControl yard, string flag)
        {
            yard.SetYardFlag(flag);
            return yard.GetYardFlag();
        }

        [Fact]
        public void YardControlGivesBackTheYardFlag()
        {
            YardControl yard = new YardControl();
            yard.SetYardFlag("3-05B-007");
            Assert.Equal("3-05B-007", yard.GetYardFlag());
            // GetYardFlagZJ gives the last field as two digits instead of three, so "007" comes
            // back as "07".
            Assert.Equal("3-05B-07", yard.GetYardFlagZJ());
        }

        [Fact]
        public void YardControlClearsFieldsThatFailTheirPattern()
        {
            YardControl yard = new YardControl();
            // "8-05B-007" fails only in its first field. The flag reads "", but the other three
            // fields keep their parsed values: "05" is held as "5" and "007" as "7".
            Assert.Equal("", YardFlag(yard, "8-05B-007"));
            Assert.Equal(new[] { "", "5", "B", "7" }, new[] { yard.Stock, yard.Column, yard.Layer, yard.Row });
            // SetYardFlag(null) empties all four fields, as the next test checks, so each case
            // starts from blank fields.
            yard.SetYardFlag(null);
            // D is refused as the layer letter, so only Layer is emptied and the flag reads "".
            Assert.Equal("", YardFlag(yard, "3-05D-007"));
            Assert.Equal("", yard.Layer);
            yard.SetYardFlag(null);
            // A non-digit in the last field empties Row; at 178 a non-digit in the second field
            // empties Column.
            Assert.Equal("", YardFlag(yard, "3-05B-0x7"));
            Assert.Equal("", yard.Row);
            yard.SetYardFlag(null);
            Assert.Equal("", YardFlag(yard, "3-0xB-007"));
            Assert.Equal("", yard.Column);
        }

        [Fact]
        public void YardControlUppercasesTheLayerAndNeedsAllFourFields()
        {
            YardControl yard = new YardControl();
            // A lowercase layer letter is accepted and comes back uppercased in the flag.
            Assert.Equal("3-05B-007", YardFlag(yard, "3-05b-007"));
            yard.SetYardFlag(null);
            Assert.Equal(new[] { "", "", "", "" }, new[] { yard.Stock, yard.Column, yard.Layer, yard.Row });
            // A flag that stops before its last field gives "" from both getters, because all four
            // fields are needed.
            Assert.Equal("", YardFlag(yard, "3-05B-"));
            Assert.Equal("", yard.GetYardFlagZJ());
        }

        /// <summary>
        /// Builds one table per name, each with a single row "&lt;name&gt;1" weighing "24.6". The
        /// grid picks its table by scene.
        /// </summary>
        private static DataSet Coils()
        {
            DataSet coils = new DataSet();
            foreach (string name in new[] { "pltcm", "cal", "rcl" })
            {
                DataTable table = coils.Tables.Add(name);
                table.Columns.Add("COIL_NO");
                table.Columns.Add("COIL_WGT");
                table.Rows.Add(name + "1", "24.6");
            }
            return coils;
        }

        [Fact]
        public void CustomGridViewBindsAndPlacesItsScene()
        {
            DataSet coils = Coils();
            CustomGridView grid = new CustomGridView(Scenes.CAL, coils);
            // Scenes.CAL binds the "cal" table itself rather than a copy. Scenes.STOCK1 has no
            // table here, so it leaves DataSource null.
            Assert.Same(coils.Tables["cal"], grid.DataSource);
            Assert.Equal(new Point(570, 320), grid.Location);
            Assert.Null(new CustomGridView(Scenes.STOCK1, coils).DataSource);
        }

        [Fact]
        public void CustomGridViewSizingShrinksRowsWithNoValue()
        {
            DataSet coils = Coils();
            // Adds a second row with no values, the case that the sizing treats differently.
            coils.Tables["pltcm"].Rows.Add("", null);
            CustomGridView grid = new CustomGridView(Scenes.PLTCM, coils);
            using (Form form = new Form())
            {
                form.Controls.Add(grid);
                form.Show();
                // Painted once by hand: under Mono a row asked for less than its minimum height
                // repaints without end, so the message loop is not run here.
                using (Bitmap bitmap = new Bitmap(300, 100))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // Paint runs the grid's sizing. Worked: the filled row is 15 high and the
                    // empty row drops to its MinimumHeight, so the height is 15 + MinimumHeight +
                    // 1. The width is likewise the sum of both column widths plus 1.
                    Ui.Raise(grid, "OnPaint", new PaintEventArgs(graphics, new Rectangle(0, 0, 300, 100)));
                }
                Assert.Equal(15, grid.Rows[0].Height);
                Assert.Equal(grid.Rows[1].MinimumHeight, grid.Rows[1].Height);
                Assert.Equal(15 + grid.Rows[1].MinimumHeight + 1, grid.Height);
                Assert.Equal(grid.Columns[0].Width + grid.Columns[1].Width + 1, grid.Width);
            }
        }

        [Fact]
        public void CustomPictureBoxTakesItsSceneAndOnlyLinesTakeTheDoubleClick()
        {
            int clicks = 0;
            // The counter shows whether the picture box passed its double-click on to this
            // handler.
            EventHandler onDoubleClick = (sender, e) => clicks++;
            CustomPictureBox rcl = new CustomPictureBox(Scenes.RCL, onDoubleClick);
            Assert.Equal("pic_RCL", rcl.Name);
            Assert.NotNull(rcl.Image);
            // Scenes.RCL gives the name "pic_RCL", an image and fixed bounds of 250 by 53 at (710,
            // 230).
            Assert.Equal(new Rectangle(710, 230, 250, 53), rcl.Bounds);
            Ui.Raise(rcl, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(1, clicks);

            // Scenes.STOCK1 gets no image and does not pass the double-click on, so clicks stays
            // at 1.
            CustomPictureBox stock = new CustomPictureBox(Scenes.STOCK1, onDoubleClick);
            Assert.Null(stock.Image);
            Ui.Raise(stock, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void OutlookBarSelectsTheClickedBand()
        {
            using (Form form = new Form())
            {
                OutlookBar bar = new OutlookBar();
                bar.Size = new Size(150, 300);
                form.Controls.Add(bar);
                IconPanel first = new IconPanel();
                IconPanel second = new IconPanel();
                string clicked = null;
                bar.AddBand("钢卷作业", first, (sender, e) => clicked = "钢卷作业");
                bar.AddBand("库存管理", second, (sender, e) => clicked = "库存管理");
                form.Show();
                // The first band added is the one shown at start.
                Assert.True(first.Visible);
                Assert.False(second.Visible);
                // The 300-high bar stacks the unselected band's 25-high header at the bottom, so
                // it starts at 300 - 25 = 275.
                Assert.Equal(new Rectangle(0, 275, 150, 25), second.Parent.Bounds);

                ((Button)second.Parent.Controls[0]).PerformClick();
                Assert.Equal("库存管理", clicked);
                Assert.False(first.Visible);
                Assert.True(second.Visible);
                // Once selected, the container fills the space below the first header, from y = 25
                // with height 300 - 25 = 275. Its panel sits below its own 25-high button, so it
                // is 250 high.
                Assert.Equal(new Rectangle(0, 25, 150, 275), second.Parent.Bounds);
                Assert.Equal(new Rectangle(0, 25, 150, 250), second.Bounds);
            }
        }

        [Fact]
        public void IconPanelPlacesIconsByIndexAndRunsTheirHandler()
        {
            IconPanel panel = new IconPanel();
            panel.Size = new Size(150, 300);
            int clicks = 0;
            panel.AddIcon("入库", new Bitmap(32, 32), (sender, e) => clicks++);
            panel.AddIcon("出库", new Bitmap(32, 32), (sender, e) => clicks += 10);
            // Each AddIcon adds two controls, an icon and then its caption, so indexes 2 and 3
            // belong to the second icon.
            Control icon = panel.Controls[2];
            Control caption = panel.Controls[3];
            // The 32-wide icon is centred in the 150-wide panel: (150 - 32) / 2 = 59. Its caption
            // starts at 67 + 32 = 99.
            Assert.Equal(new Rectangle(59, 67, 32, 32), icon.Bounds);
            Assert.Equal(new Point(0, 99), caption.Location);
            Assert.Equal("出库", caption.Text);
            Ui.Raise(icon, "OnClick", EventArgs.Empty);
            Ui.Raise(caption, "OnClick", EventArgs.Empty);
            // The icon and the caption both run the second handler, adding 10 each, so the total
            // is 20 and the first handler never runs.
            Assert.Equal(20, clicks);
        }
    }
}
