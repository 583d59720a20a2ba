/*
 * Builds an accordion-style side bar and picture controls for a WinForms client. An OutlookBar
 * stacks BandPanels, each holding a BandButton caption and a ContentPanel. Clicking a button
 * reaches back through its BandTagInfo to OutlookBar.SelectBand, which lays every band out again.
 * IconPanel is a scrolling ContentPanel that stacks centred PanelIcon pictures with caption
 * labels. CustomPictureBox picks its image, name, placement and double-click wiring from a Scenes
 * value.
 */
#region 需要引用的命名空间
using System;



#endregion

namespace Core.RallaNex.Client.UIM.comm
{
    /// <summary>
    /// Pairs the owning bar with the band's position, so the band's button can ask that bar to
    /// select it.
    /// </summary>
    class BandTagInfo
    {
        public OutlookBar outlookBar;
        public int index;
        public BandTagInfo(OutlookBar ob,int index)
        {
            outlookBar = ob;
            this.index = index;
        }
    }

    /// <summary>
    /// Adds the caption button before the content, so button is child 0 and content is child 1.
    /// SelectBand relies on that order.
    /// </summary>
    class BandPanel: System.Windows.Forms.Panel 
    {
        private string text;

        public string TextBox
        {
            get { return text; }
        }

        public BandPanel(string caption, ContentPanel content, BandTagInfo bti, System.EventHandler onClickEvent)
        {
            BandButton colLabel = new BandButton(caption, bti);
            // BandButton registers SelectBand in its own constructor, so the layout change runs
            // before this caller-supplied handler.
            colLabel.Click += onClickEvent;
            text = caption;
            this.Controls.Add(colLabel);
            this.Controls.Add(content);
        }
    }

    class BandButton : System.Windows.Forms.Button
    {
        BandTagInfo bti;

        public BandButton(string caption, BandTagInfo bti)
            : base()
        {
            this.Text = caption;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.Visible = true;
            this.bti = bti;
            this.Click += new EventHandler(SelectBand);
        }

        private void SelectBand(System.Object sender, System.EventArgs e)
        {
            bti.outlookBar.SelectBand(bti.index);
        }
    }

    public class OutlookBar : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Every caption button gets this fixed height, and SelectBand subtracts one height per
        /// band from the space left for content.
        /// </summary>
        private int buttonHeight;
        private int selectedBand;

        public OutlookBar()
        {
            buttonHeight = 25;
            selectedBand = 0;
        }

        /// <summary>
        /// Bands stand one under another, each showing its caption button; only the chosen band
        /// shows its content, in the room the buttons leave.
        /// </summary>
        public void SelectBand(int index)
        {
            selectedBand = index;
            // Suppose a client height of 300 and three bands with band 1 chosen. The content
            // height is 300 - 3*25 = 225. Band 0 sits at top 0 with height 25. Band 1 sits at 25
            // with height 250. Band 2 sits at 275 with height 25.
            int contentHeight = this.ClientSize.Height - this.Controls.Count * buttonHeight;
            int top = 0;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Each child of the bar must be a BandPanel, or this cast throws.
                BandPanel band = (BandPanel)this.Controls[i];
                System.Windows.Forms.Control button = band.Controls[0];
                System.Windows.Forms.Control content = band.Controls[1];
                button.Location = new System.Drawing.Point(0, 0);
                button.Size = new System.Drawing.Size(this.ClientSize.Width, buttonHeight);
                content.Location = new System.Drawing.Point(0, buttonHeight);
                content.Size = new System.Drawing.Size(this.ClientSize.Width, contentHeight);
                // Every content panel is sized, but only the chosen one is shown. The others are
                // also cut off by their band's shorter height.
                content.Visible = i == index;
                band.Location = new System.Drawing.Point(0, top);
                band.Size = new System.Drawing.Size(this.ClientSize.Width, buttonHeight + (i == index ? contentHeight : 0));
                top += band.Height;
            }
        }

        public void AddBand(string caption, ContentPanel content, System.EventHandler onClickEvent)
        {
            content.outlookBar = this;
            // The index is the child count before adding, so bands are numbered from 0 in the
            // order they are added.
            int index = this.Controls.Count;
            BandPanel bandPanel = new BandPanel(caption, content, new BandTagInfo(this, index), onClickEvent);
            this.Controls.Add(bandPanel);
            // The first band is selected; a later one keeps the selection and is laid out below it.
            SelectBand(selectedBand);
        }
    }

    public abstract class ContentPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// AddBand sets this, so it is null until the panel is added to a bar.
        /// </summary>
        public OutlookBar outlookBar;

        public ContentPanel()
            : base()
        {
            this.Visible = true;
        }
    }

    public class IconPanel : ContentPanel
    {
        /// <summary>
        /// Icons are stacked vertically, iconSpacing pixels apart, starting margin pixels from the
        /// top.
        /// </summary>
        protected int iconSpacing;
        protected int margin;

        public int IconSpacing { get { return iconSpacing; } }
        public int Margin { get { return margin; } }
        public IconPanel()
        {
            margin = 10;
            this.iconSpacing = 57;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.AutoScroll = true;

        }

        public void AddIcon(string caption, System.Drawing.Image image, System.EventHandler onClickEvent)
        {
            // Each icon adds two controls, a picture and a label, so half the child count is the
            // next icon's slot. After two icons the count is 4, giving index 2. The picture's top
            // is then 10 + 2*57 = 124, and the label sits image-height pixels below that.
            int index = this.Controls.Count / 2;
            PanelIcon btn = new PanelIcon(this, image, index, onClickEvent);
            btn.Text = caption;
            this.Controls.Add(btn);
            System.Windows.Forms.Label colLabel = new System.Windows.Forms.Label();
            colLabel.Text = caption;
            colLabel.Visible = true;
            colLabel.Location = new System.Drawing.Point(0, margin + image.Size.Height + index * iconSpacing);
            // The label width comes from the panel's width at the moment of adding and is not
            // updated on later resizes.
            colLabel.Size = new System.Drawing.Size(this.Size.Width, 15);
            colLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            colLabel.Click += onClickEvent;
            // The Tag lets a shared click handler reach the picture box when the label is clicked.
            colLabel.Tag = btn;
            this.Controls.Add(colLabel);
        }
    }

    class PanelIcon : System.Windows.Forms.PictureBox
    {
        public PanelIcon(IconPanel parent, System.Drawing.Image image, int index, System.EventHandler onClickEvent)
        {
            this.Image = image;
            this.Visible = true;
            this.Size = image.Size;
            // The picture is centred using the parent's width at construction time.
            this.Location = new System.Drawing.Point((parent.Size.Width - image.Size.Width) / 2, parent.Margin + index * parent.IconSpacing);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Click += onClickEvent;
        }
    }

    public class CustomPictureBox : System.Windows.Forms.PictureBox
    {

        /// <summary>
        /// These images are loaded from paths relative to the working directory once, when the type
        /// is first used, and are shared by every instance.
        /// </summary>
        private static readonly System.Drawing.Image _ImgPltcm= System.Drawing.Image.FromFile("./images/OTHER/pltcm.gif");
        private static readonly System.Drawing.Image _ImgCal = System.Drawing.Image.FromFile("./images/OTHER/cal.gif");
        private static readonly System.Drawing.Image _ImgRcl = System.Drawing.Image.FromFile("./images/OTHER/rcl.png");

        public CustomPictureBox(Scenes picBoxType,System.EventHandler onDbClickEvent)
        {
            // The switch matches the enum member's name. Only PLTCM, CAL and RCL get an image,
            // name and fixed bounds. Any other value keeps the PictureBox defaults.
            switch (picBoxType.ToString())
            {
                case "PLTCM":
                    this.Name = "pic_PLTCM";
                    base.Image = _ImgPltcm;
                    this.Height = 70;
                    this.Width = 400;
                    this.Top = 80;
                    this.Left = 50;
                    break;
                case "CAL":
                    this.Name = "pic_CAL";
                    base.Image = _ImgCal;
                    this.Height = 77;
                    this.Width = 400;
                    this.Top = 400;
                    this.Left = 570;
                    break;
                case "RCL":
                    this.Name = "pic_RCL";
                    base.Image = _ImgRcl;
                    this.Height = 53;
                    this.Width = 250;
                    this.Top = 230;
                    this.Left = 710;
                    break;
            }
            // Only the same three names get the double-click handler. STOCK1, STOCK2, STOCK3 and
            // any other value get none.
            switch (picBoxType.ToString())
            {
                case "PLTCM":
                    this.DoubleClick += onDbClickEvent;
                    break;
                case "CAL":
                    this.DoubleClick += onDbClickEvent;
                    break;
                case "RCL":
                    this.DoubleClick += onDbClickEvent;
                    break;
                case "STOCK1":
                    break;
                case "STOCK2":
                    break;
                case "STOCK3":
                    break;
                default:
                    break;

            }
            // The image is stretched to the fixed size set above rather than shown at its own
            // size.
            base.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }
    }
}
