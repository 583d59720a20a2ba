/*
 * Edits a yard position as four boxes laid out as yard, dash, column, layer letter, dash, row, and
 * converts it to and from one dashed code string. GetYardFlag and GetYardFlagZJ join the four
 * texts once every box is filled, and SetYardFlag splits such a code back into the boxes. KeyPress
 * handlers drop disallowed characters as they are typed. TextChanged handlers clear text that
 * fails the box's pattern and move focus forward once a box is full. KeyDown handlers let arrows
 * and Enter step between boxes in visual order, and Backspace in an empty box steps back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;

namespace Core.RallaNex.Client.UIM.comm
{
    public class YardControl : UserControl
    {
        #region 属性

        /// <summary>
        /// At least one digit is required, so an empty box also fails this pattern; the TextChanged
        /// handlers then assign empty again, which leaves it empty.
        /// </summary>
        private const string _numPattern = @"^\d+$";
        /// <summary>
        /// One letter A to C in either case, or nothing.
        /// </summary>
        private const string _layerPattern = @"^[ABCabc]?$";
        /// <summary>
        /// Admits 2 through 7 or empty, which is wider than the 2 to 5 that uteYard_KeyPress lets a
        /// user type, so 6 or 7 survive only when assigned in code, e.g. through Stock.
        /// </summary>
        private const string _yardPattern = @"^[2-7]?$";

        private bool _enabled = true;

        /// <summary>
        /// Declared without override, so it hides Control.Enabled: the setter switches only the
        /// four editors, and code holding this as a Control reaches the base property instead.
        /// </summary>
        public bool Enabled 
        {
            set 
            {
                _enabled = value;

                uteYard.Enabled = _enabled;
                uteRow.Enabled = _enabled;
                uteFl.Enabled = _enabled;
                uteCol.Enabled = _enabled;
            }

            get { return _enabled; }
        }

        /// <summary>
        /// The getter parses base 10 to drop leading zeros, so "03" reads as "3", and an empty box
        /// reads as "". The setter writes raw text, which then goes through uteYard_TextChanged
        /// validation and its focus jump.
        /// </summary>
        public string Stock
        {
            set
            {
                this.uteYard.Text = value;
            }

            get
            {
                return (string.IsNullOrEmpty(this.uteYard.Text)) ? "" : Convert.ToInt32(this.uteYard.Text, 10).ToString();
            }
        }

        /// <summary>
        /// Same normalisation as Stock, for the row box: "012" reads back as "12".
        /// </summary>
        public string Row
        {
            set
            {
                this.uteRow.Text = value;
            }

            get
            {
                return (string.IsNullOrEmpty(this.uteRow.Text)) ? "" : Convert.ToInt32(this.uteRow.Text, 10).ToString();
            }
        }

        public string Column
        {
            set
            {
                this.uteCol.Text = value;
            }

            get
            {
                return (string.IsNullOrEmpty(this.uteCol.Text)) ? "" : Convert.ToInt32(this.uteCol.Text, 10).ToString();
            }
        }

        /// <summary>
        /// Returned as typed, with no numeric parsing; uteFl_TextChanged already keeps it
        /// uppercase.
        /// </summary>
        public string Layer
        {
            set
            {
                this.uteFl.Text = value;
            }

            get
            {
                return (string.IsNullOrEmpty(this.uteFl.Text)) ? "" : this.uteFl.Text;
            }
        }
        #endregion

        #region 定义

        public YardControl()
        {
            InitializeComponent();
        }

        #endregion

        #region 函数

        /// <summary>
        /// Returns "" unless all four boxes hold text. Row is padded to three digits and column to
        /// two, so yard 3, column 5, layer B, row 12 gives "3-05B-012".
        /// </summary>
        public string GetYardFlag()
        {
            string s = string.Empty;
            if (!string.IsNullOrEmpty(this.uteYard.Text) && !string.IsNullOrEmpty(this.uteRow.Text) && 
                !string.IsNullOrEmpty(this.uteFl.Text) && !string.IsNullOrEmpty(this.uteCol.Text))
            {
                string row = Convert.ToInt32(uteRow.Text, 10).ToString().PadLeft(3, '0');
                string col = Convert.ToInt32(uteCol.Text, 10).ToString();
                // The column is parsed first, so "05" stays "05" and "5" becomes "05".
                if (col.Length < 2) 
                {
                    col = "0" + col;
                }
                s = string.Format("{0}-{1}{2}-{3}", this.uteYard.Text, col, this.uteFl.Text, row);
            }
            return s;
        }

        /// <summary>
        /// Works like GetYardFlag but pads the row to two digits only, so the same input gives
        /// "3-05B-12"; a three-digit row such as 123 stays whole.
        /// </summary>
        public string GetYardFlagZJ()
        {
            string s = string.Empty;
            if (!string.IsNullOrEmpty(this.uteYard.Text) && !string.IsNullOrEmpty(this.uteRow.Text) &&
                !string.IsNullOrEmpty(this.uteFl.Text) && !string.IsNullOrEmpty(this.uteCol.Text))
            {
                string row = Convert.ToInt32(uteRow.Text, 10).ToString().PadLeft(2, '0');
                string col = Convert.ToInt32(uteCol.Text, 10).ToString();
                if (col.Length < 2)
                {
                    col = "0" + col;
                }
                s = string.Format("{0}-{1}{2}-{3}", this.uteYard.Text, col, this.uteFl.Text, row);
            }
            return s;
        }

        /// <summary>
        /// Null or empty clears all boxes, and a code that splits on '-' into other than three
        /// parts changes nothing. From "3-05B-012" the last character of the middle part becomes
        /// the layer and the rest becomes the column. Each assignment fires that box's TextChanged
        /// handler, so validation and focus jumps run during filling. Any exception, such as
        /// Substring on an empty middle part, is swallowed, and boxes assigned before it keep their
        /// new text.
        /// </summary>
        public void SetYardFlag(string yardFlag)
        {
            try
            {
                if (string.IsNullOrEmpty(yardFlag))
                {
                    this.uteYard.Text = string.Empty;
                    this.uteRow.Text = string.Empty;
                    this.uteFl.Text = string.Empty;
                    this.uteCol.Text = string.Empty;
                }
                else 
                {
                    string[] yard = yardFlag.Split('-');
                    if (yard.Length == 3) 
                    {
                        this.uteYard.Text = yard[0];
                        this.uteCol.Text = yard[1].Substring(0, yard[1].Length - 1);
                        this.uteFl.Text = yard[1].Substring(yard[1].Length - 1); 
                        this.uteRow.Text = yard[2];
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Focus

        /// <summary>
        /// Hides Control.Focus (it returns void, not bool) and puts the caret in the yard box, the
        /// first box in visual order.
        /// </summary>
        public void Focus()
        {
            this.uteYard.Focus();
        }

        #endregion

        #region Yard事件控制

        /// <summary>
        /// Right (39), Down (40) and Enter (13) move forward to the column box; no backward keys
        /// are handled because nothing precedes the yard box.
        /// </summary>
        private void uteYard_KeyDown(object sender, KeyEventArgs e)
        {
           if ((e.KeyValue == 39) || (e.KeyValue == 40) || (e.KeyValue == 13))
            {
                this.uteCol.Focus();
            }
        }

        private void uteYard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '2' to '5' and Backspace (8) get through; ToUpper leaves digits unchanged.
            if (!"2345".Contains(e.KeyChar) && e.KeyChar != 8) 
            {
                e.Handled = true;
            }
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        private void uteYard_TextChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor ote = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

            if (!Regex.IsMatch(ote.Text, _yardPattern))
            {
                ote.Text = string.Empty;
            }

            // The yard box holds one character (MaxLength 1), so any valid entry advances to the
            // column box.
            if (ote.Text.Length > 0)
            {
                this.uteCol.Focus();
                this.uteCol.SelectAll();
            }
        }

        #endregion

        #region Row事件控制

        /// <summary>
        /// Row is the last box, so only Left (37) and Up (38) are handled, and they move back to
        /// the layer box.
        /// </summary>
        private void uteRow_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 37) || (e.KeyValue == 38))
            {
                this.uteFl.Focus();
                this.uteFl.SelectAll();
            }
        }

        private void uteRow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks anything outside '0' to '9' except Backspace.
            if (e.KeyChar < 0x30 || e.KeyChar > 0x39) 
            {
                if (e.KeyChar != 8) 
                {
                    e.Handled = true;
                }
            }

            // Text is read before the key is applied, so this fires when Backspace is pressed in a
            // box that is already empty.
            if (e.KeyChar == 8 && string.IsNullOrEmpty(this.uteRow.Text)) 
            {
                this.uteFl.Focus();
                this.uteFl.SelectAll();
            }
        }

        private void uteRow_TextChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor ote = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

            if (!Regex.IsMatch(ote.Text, _numPattern))
            {
                ote.Text = string.Empty;
            }
        }

        #endregion

        #region Fl事件控制

        private void uteFl_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 39) || (e.KeyValue == 40) || (e.KeyValue == 13))
            {
                this.uteRow.Focus();
                this.uteRow.SelectAll();
            }
            else if ((e.KeyValue == 37) || (e.KeyValue == 38))
            {
                this.uteCol.Focus();
                this.uteCol.SelectAll();
            }
        }

        private void uteFl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!"AaBbCc".Contains(e.KeyChar))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }

            if (e.KeyChar == 8 && string.IsNullOrEmpty(this.uteFl.Text))
            {
                this.uteCol.Focus();
                this.uteCol.SelectAll();
            }
        }

        private void uteFl_TextChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor ote = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

            if (!Regex.IsMatch(ote.Text, _layerPattern))
            {
                ote.Text = string.Empty;
            }
            else 
            {
                // Assigning the uppercase text raises TextChanged again; that nested call passes
                // the pattern and also moves focus.
                ote.Text = ote.Text.ToUpper();
            }

            // Layer is a single letter, so a valid entry advances to the row box.
            if (ote.Text.Length > 0)
            {
                this.uteRow.Focus();
                this.uteRow.SelectAll();
            }
        }

        #endregion

        #region Column事件控制

        private void uteCol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 0x30 || e.KeyChar > 0x39)
            {
                if (e.KeyChar != 8) 
                {
                    e.Handled = true;
                }
            }

            if (e.KeyChar == 8 && string.IsNullOrEmpty(this.uteCol.Text))
            {
                this.uteYard.Focus();
                this.uteYard.SelectAll();
            }
        }

        private void uteCol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyValue == 39) || (e.KeyValue == 40) || (e.KeyValue == 13))
            {
                this.uteFl.Focus();
                this.uteFl.SelectAll();
            }
            else if ((e.KeyValue == 37) || (e.KeyValue == 38))
            {
                this.uteYard.Focus();
                this.uteYard.SelectAll();
            }
        }

        private void uteCol_TextChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor ote = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

            if (!Regex.IsMatch(ote.Text, _numPattern))
            {
                ote.Text = string.Empty;
            }

            // The column advances only after two characters (MaxLength 2); a one-digit column
            // needs Right, Down or Enter to move on.
            if (ote.Text.Length > 1)
            {
                this.uteFl.Focus();
                this.uteFl.SelectAll();
            }
        }

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteYard;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteFl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCol;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TabIndex runs yard, row, layer, column, which differs from the arrow-key order. Controls
        /// are added in reverse so that left docking places uteYard leftmost, giving yard, dash,
        /// column, layer, dash, with row filling the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.uteYard = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uteFl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uteCol = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRow = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uteYard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRow)).BeginInit();
            this.SuspendLayout();
            // 
            // uteYard
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.uteYard.Appearance = appearance1;
            this.uteYard.AutoSize = false;
            this.uteYard.Dock = System.Windows.Forms.DockStyle.Left;
            this.uteYard.Location = new System.Drawing.Point(0, 0);
            this.uteYard.MaxLength = 1;
            this.uteYard.Name = "uteYard";
            this.uteYard.Size = new System.Drawing.Size(20, 21);
            this.uteYard.TabIndex = 0;
            this.uteYard.TextChanged += new System.EventHandler(this.uteYard_TextChanged);
            this.uteYard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uteYard_KeyPress);
            this.uteYard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uteYard_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel1.Location = new System.Drawing.Point(20, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(13, 21);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "-";
            // 
            // uteFl
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.uteFl.Appearance = appearance3;
            this.uteFl.AutoSize = false;
            this.uteFl.Dock = System.Windows.Forms.DockStyle.Left;
            this.uteFl.Location = new System.Drawing.Point(58, 0);
            this.uteFl.MaxLength = 1;
            this.uteFl.Name = "uteFl";
            this.uteFl.Size = new System.Drawing.Size(17, 21);
            this.uteFl.TabIndex = 3;
            this.uteFl.TextChanged += new System.EventHandler(this.uteFl_TextChanged);
            this.uteFl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uteFl_KeyPress);
            this.uteFl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uteFl_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel2.Location = new System.Drawing.Point(75, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(13, 21);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "-";
            // 
            // uteCol
            // 
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.uteCol.Appearance = appearance5;
            this.uteCol.AutoSize = false;
            this.uteCol.Dock = System.Windows.Forms.DockStyle.Left;
            this.uteCol.Location = new System.Drawing.Point(33, 0);
            this.uteCol.MaxLength = 2;
            this.uteCol.Name = "uteCol";
            this.uteCol.Size = new System.Drawing.Size(25, 21);
            this.uteCol.TabIndex = 5;
            this.uteCol.TextChanged += new System.EventHandler(this.uteCol_TextChanged);
            this.uteCol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uteCol_KeyPress);
            this.uteCol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uteCol_KeyDown);
            // 
            // uteRow
            // 
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            this.uteRow.Appearance = appearance6;
            this.uteRow.AutoSize = false;
            this.uteRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uteRow.Location = new System.Drawing.Point(88, 0);
            this.uteRow.MaxLength = 3;
            this.uteRow.Name = "uteRow";
            this.uteRow.Size = new System.Drawing.Size(30, 21);
            this.uteRow.TabIndex = 2;
            this.uteRow.TextChanged += new System.EventHandler(this.uteRow_TextChanged);
            this.uteRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uteRow_KeyPress);
            this.uteRow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uteRow_KeyDown);
            // 
            // YardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.uteRow);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.uteFl);
            this.Controls.Add(this.uteCol);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.uteYard);
            this.Name = "YardControl";
            this.Size = new System.Drawing.Size(118, 21);
            ((System.ComponentModel.ISupportInitialize)(this.uteYard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteFl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRow)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
