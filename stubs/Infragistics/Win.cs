// Stand-in for the Infragistics Windows Forms base library (Infragistics.Win): the appearance and
// value-list types and the enums that the screens set. Look settings only keep their value.
using System.Drawing;

namespace Infragistics.Win
{
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
    }

    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }

        public override string ToString()
        {
            return this.DisplayText;
        }
    }

    public enum EmbeddableElementDisplayStyle
    {
        Office2003
    }

    public enum DropDownStyle
    {
        DropDown
    }

    public enum DefaultableBoolean
    {
        True,
        False
    }
}
