using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreFS.CA06;

namespace UIM.Tests
{
    /// <summary>
    /// Drives the screens as a user does: opened by the example's shell, controls found by name,
    /// and the modal message boxes and save dialogs answered from a timer.
    /// </summary>
    internal static class Ui
    {
        public static FrmBase Open(string name, string customInfo)
        {
            FrmBase form = Example.Program.CreateForm(name, customInfo, "tester", "1", "2");
            form.Size = new Size(1100, 700);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Calls a control's protected On... method, as the user's input would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        public static void ClickRow(DataGridView grid, int row)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 3, cell.Y + 3, 0);
            Raise(grid, "OnMouseDown", e);
            Raise(grid, "OnMouseUp", e);
        }

        /// <summary>
        /// Runs the action and returns the texts of the message boxes that it showed, each closed;
        /// a save dialog that opens is given fileName and accepted.
        /// </summary>
        public static List<string> Answer(Action action, string fileName = null)
        {
            List<string> messages = new List<string>();
            int dialogTicks = 0;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)Field(open, "msgbox_text"));
                        open.Close();
                    }
                    else if (open.GetType().Name == "DialogForm" && ++dialogTicks >= 5)
                    {
                        // Accepted once Mono's dialog has listed its folder: closing it while its
                        // worker thread still lists the folder can deadlock.
                        object dialog = Field(open, "owner");
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = fileName;
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }
    }
}
