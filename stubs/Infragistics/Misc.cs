// Stand-in for the Infragistics container and label controls (Infragistics.Win.Misc), built on the
// Windows Forms Panel, GroupBox, Label and Button.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPanel : Panel
    {
        private readonly Panel clientArea = new Panel();

        public UltraPanel()
        {
            this.clientArea.Dock = DockStyle.Fill;
            this.Controls.Add(this.clientArea);
        }

        public Panel ClientArea
        {
            get { return this.clientArea; }
        }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public Appearance Appearance { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; }
    }

    public class UltraButton : Button
    {
    }
}
