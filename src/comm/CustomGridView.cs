/*
 * Shows one table of a DataSet in a read-only, headerless, borderless grid, placed at a fixed
 * position chosen by the scene value. Each time the grid paints, it resizes itself to fit its
 * columns and its non-empty rows. Flicker starts a background thread that draws a border around
 * the grid, switching between red and blue every 200 ms until the given number of seconds has
 * passed. The thread then resets the shared _StopThread flag and queues a Refresh on the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Core.RallaNex.Client.UIM.comm
{
    class CustomGridView : DataGridView
    {
        public CustomGridView(Scenes gridType, DataSet ds)
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ColumnHeadersVisible = false;
            this.RowHeadersVisible = false;
            this.Width = 200;
            this.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            this.ReadOnly = true;
            this.RowsDefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
            this.RowsDefaultCellStyle.SelectionForeColor = Color.FromArgb(61, 0, 221);
            this.RowsDefaultCellStyle.BackColor = Color.LightSteelBlue;
            // This later assignment overrides the FixedSingle set above, so the grid ends up with
            // no border.
            this.BorderStyle = BorderStyle.None;
            this.BackgroundColor = Color.LightSteelBlue;
            this.ScrollBars = ScrollBars.None;
            this.RowTemplate.Height = 15;
            this.FontHeight = 10;
            this.Font = new Font("宋体", 9);
            // Cases are matched against the enum value's name text; any other value leaves
            // DataSource unset and keeps the default position.
            switch (gridType.ToString())
            {
                case "PLTCM":
                    this.DataSource = ds.Tables["pltcm"];

                    this.Left = 50;
                    this.Top = 0;

                    break;
                case "CAL":
                    this.DataSource = ds.Tables["cal"];

                    this.Left = 570;
                    this.Top = 320;

                    break;
                case "RCL":
                    this.DataSource = ds.Tables["rcl"];

                    this.Left = 710;
                    this.Top = 150;
                    break;
                default:
                    break;
            }
            this.Paint += new PaintEventHandler(this.myGridView_Paint);
        }

        private void myGridView_Paint(object sender, PaintEventArgs e)
        {
            // Width is the sum of column widths: for example, columns of 60 and 80 give 140, and
            // the grid becomes 141 wide.
            int gridWidth = 0, gridHeight = 0;
            foreach (DataGridViewColumn dgvColumn in this.Columns)
            {
                gridWidth += dgvColumn.Width;
            }

            foreach (DataGridViewRow dgvRow in this.Rows)
            {
                // Despite its name, the flag becomes true once any cell's text is non-empty,
                // meaning the row has content.
                bool rowEmpty = false;
                int count = this.Columns.Count;
                for (int i = 0; i < count; i++)
                {
                    // Convert.ToString turns null and DBNull into an empty string, so rows of
                    // blank, null or DBNull cells all count as empty.
                    if (Convert.ToString(dgvRow.Cells[i].Value) != "")
                    {
                        rowEmpty = true;
                    }
                }
                if (!rowEmpty)
                {
                    // A zero height hides the row and adds nothing to gridHeight.
                    dgvRow.Height = 0;
                }
                gridHeight += dgvRow.Height;
            }

            // Each dimension gets one extra pixel beyond the summed column widths and row heights.
            this.Width = gridWidth + 1;
            this.Height = gridHeight + 1;
        }


        #region rectangle Flash Code


        private int flicktime = 0; //闪烁时间
        private bool _StopThread = false; //是否停止线程

        /// <summary>
        /// i is a duration in seconds, and every call starts a separate thread.
        /// </summary>
        public void Flicker(int i)
        {
            flicktime = i;
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(DrawRect));
            t.Start();
        }

        private void DrawRect()
        {
            try
            {
                DateTime d = DateTime.Now;
                bool color = false;

                while (!this._StopThread)
                {
                    // Any failure in one drawing step is swallowed, and the loop keeps running
                    // until the time is up.
                    try
                    {
                        Graphics r;
                        Rectangle rect;
                        Pen p;
                        if (color)
                        {
                            r = this.CreateGraphics();
                            rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                            p = new Pen(Color.Blue, 3);
                            r.DrawRectangle(p, rect);
                        }
                        else
                        {
                            r = this.CreateGraphics();
                            rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                            p = new Pen(Color.Red, 3);
                            r.DrawRectangle(p, rect);
                        }
                        p.Dispose();
                        r.Dispose();
                        color = !color;

                        System.Threading.Thread.Sleep(200);
                    }
                    catch
                    { }

                    DateTime d1 = DateTime.Now;
                    // Elapsed time is checked after each 200 ms sleep, so flicktime 3 gives about
                    // 15 border draws.
                    if ((d1 - d).TotalSeconds > this.flicktime)
                    {
                        this._StopThread = true;
                    }
                }

                // Resetting the flag lets a later Flicker call run its loop again.
                this._StopThread = false;
                // BeginInvoke runs Refresh on the UI thread, and the repaint clears the last drawn
                // border.
                this.BeginInvoke(new MethodInvoker(this.Refresh));
            }
            catch
            {
            }
        }


        #endregion
    }
}
