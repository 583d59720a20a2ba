// Stand-in for the Infragistics editors (Infragistics.Win.UltraWinEditors), built on the Windows
// Forms TextBox, ComboBox and DateTimePicker.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        /// <summary>
        /// Kept only; its colours are never applied to the box, unlike Infragistics, which draws
        /// with them.
        /// </summary>
        public Appearance Appearance { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Value is the chosen item's DataValue, the typed text when it names no item, and null when empty.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private object lastValue;

        public event EventHandler ValueChanged;

        public Appearance Appearance { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// Kept only: the underlying ComboBox stays editable, whereas in Infragistics this setting
        /// decides whether text can be typed.
        /// </summary>
        public new DropDownStyle DropDownStyle { get; set; }

        /// <summary>
        /// Read-only in this stub, unlike Infragistics, where Value can also be set.
        /// </summary>
        public object Value
        {
            get
            {
                foreach (ValueListItem item in this.Items)
                {
                    if (item.DisplayText == this.Text)
                    {
                        return item.DataValue;
                    }
                }
                return this.Text == "" ? null : this.Text;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.CheckValue();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.CheckValue();
        }

        private void CheckValue()
        {
            object value = this.Value;
            if (!Equals(value, this.lastValue))
            {
                this.lastValue = value;
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>
    /// A nullable editor shows a check box; clearing it makes Value null.
    /// </summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        public UltraDateTimeEditor()
        {
            this.Format = DateTimePickerFormat.Short;
            this.Nullable = true;
        }

        public Appearance Appearance { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public bool Nullable
        {
            get { return this.ShowCheckBox; }
            set
            {
                this.ShowCheckBox = value;
                this.Checked = true;
            }
        }

        public new object Value
        {
            get { return this.Nullable && !this.Checked ? null : (object)base.Value; }
            set
            {
                this.Checked = value != null || !this.Nullable;
                if (value != null)
                {
                    base.Value = (DateTime)value;
                }
            }
        }

        public DateTime DateTime
        {
            get { return base.Value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
