// The start: plays the CoreFS shell's part for one screen of the module, or shows the comm controls.
// Example.exe <form> [customInfo] [userId] [shiftCode] [crewCode]   or   Example.exe comm
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core.RallaNex.Client.UIM;
using Core.RallaNex.Client.UIM.comm;
using CoreFS.CA06;
using CoreFS.SA06;

namespace Example
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "UIM010180";
            if (name == "comm")
            {
                Application.Run(CreateCommForm());
                return;
            }
            Application.Run(CreateForm(name, Arg(args, 1, ""), Arg(args, 2, "admin"), Arg(args, 3, "1"), Arg(args, 4, "1")));
        }

        /// <summary>
        /// The comm controls as a screen uses them: a yard code editor, the three lines' pictures over
        /// their coil lists (double-click a picture and its list flickers), and an outlook bar.
        /// </summary>
        public static Form CreateCommForm()
        {
            Form form = new Form();
            form.Text = "comm";
            form.ClientSize = new Size(1150, 560);
            YardControl yard = new YardControl();
            yard.Location = new Point(50, 300);
            form.Controls.Add(yard);
            DataSet coils = new DataSet();
            string[] names = { "pltcm", "cal", "rcl" };
            for (int i = 0; i < names.Length; i++)
            {
                DataTable table = coils.Tables.Add(names[i]);
                table.Columns.Add("COIL_NO");
                table.Columns.Add("COIL_WGT");
                table.Rows.Add("H261200" + (i + 1), "24.6");
                table.Rows.Add("H261201" + (i + 1), "21.7");
            }
            foreach (Scenes scene in new Scenes[] { Scenes.PLTCM, Scenes.CAL, Scenes.RCL })
            {
                CustomGridView grid = new CustomGridView(scene, coils);
                form.Controls.Add(grid);
                form.Controls.Add(new CustomPictureBox(scene, (sender, e) => grid.Flicker(3)));
            }
            OutlookBar bar = new OutlookBar();
            bar.Location = new Point(990, 0);
            bar.Size = new Size(160, 560);
            form.Controls.Add(bar);
            string[,] icons = { { "入库", "出库" }, { "倒垛", "盘库" } };
            string[] bands = { "钢卷作业", "库存管理" };
            for (int i = 0; i < bands.Length; i++)
            {
                IconPanel panel = new IconPanel();
                bar.AddBand(bands[i], panel, (sender, e) => form.Text = "comm - " + ((Control)sender).Text);
                panel.AddIcon(icons[i, 0], SystemIcons.Information.ToBitmap(), (sender, e) => form.Text = "comm - " + ((Control)sender).Text);
                panel.AddIcon(icons[i, 1], SystemIcons.Question.ToBitmap(), (sender, e) => form.Text = "comm - " + ((Control)sender).Text);
            }
            return form;
        }

        /// <summary>
        /// Creates the screen of that name with its CustomInfo, user and a toolbar of Query, Save,
        /// Export and Exit, as the shell does.
        /// </summary>
        public static FrmBase CreateForm(string name, string customInfo, string userId, string shiftCode, string crewCode)
        {
            Type type = Array.Find(typeof(UIM010180).Assembly.GetTypes(), t => t.Name == name && typeof(FrmBase).IsAssignableFrom(t));
            if (type == null)
            {
                throw new ArgumentException("没有这个画面: " + name);
            }
            FrmBase form = (FrmBase)Activator.CreateInstance(type);
            form.CustomInfo = customInfo;
            form.UserInfo = new CoreUserInfo(userId, shiftCode, crewCode);
            ToolStrip toolBar = new ToolStrip();
            toolBar.Name = "toolBar";
            string[,] buttons = { { "Query", "查询" }, { "Save", "保存" }, { "Export", "导出" }, { "Exit", "退出" } };
            for (int i = 0; i < buttons.GetLength(0); i++)
            {
                string key = buttons[i, 0];
                ToolStripItem button = toolBar.Items.Add(buttons[i, 1], null, (sender, e) => form.ToolBar_Click(sender, key));
                button.Name = key;
            }
            form.Controls.Add(toolBar);
            return form;
        }

        private static string Arg(string[] args, int index, string defaultValue)
        {
            return args.Length > index ? args[index] : defaultValue;
        }
    }
}
