/*
 * Builds a fixed error dialog in code and fills it from public fields each time it becomes
 * visible, so one instance can be reused for several errors. The caller sets the name, version,
 * message, recipient list and bAlert before showing it. The caller then reads the result: Abort
 * from the exit button, OK from the other button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 异常提示框：显示软件名称、版本、异常信息及报告地址（不发送任何内容）。
    /// bAlert为true时可选择继续或退出（退出返回DialogResult.Abort），为false时只能关闭
    /// </summary>
    public class Form_ErrorNotice : Form
    {
        /// <summary>
        /// Chooses between the continue and exit pair and a single close button. It is read only
        /// when the form becomes visible.
        /// </summary>
        public bool bAlert;
        public string SoftwareName = "";
        public string SoftVersion = "";
        public string ExceptionMsg = "";
        /// <summary>
        /// The entries are joined with "; " into the report line. An empty list leaves that line
        /// ending after the colon.
        /// </summary>
        public List<string> RecipientEmailList = new List<string>();

        private TextBox textBox_Info = new TextBox();
        private Button button_Continue = new Button();
        private Button button_Exit = new Button();

        public Form_ErrorNotice()
        {
            textBox_Info.Name = "textBox_Info";
            textBox_Info.Multiline = true;
            textBox_Info.ReadOnly = true;
            textBox_Info.ScrollBars = ScrollBars.Vertical;
            textBox_Info.SetBounds(12, 12, 456, 200);
            button_Continue.Name = "button_Continue";
            button_Continue.SetBounds(256, 222, 100, 28);
            // Setting DialogResult on a button closes the modal dialog with that result, with no
            // click handler needed.
            button_Continue.DialogResult = DialogResult.OK;
            button_Exit.Name = "button_Exit";
            button_Exit.Text = "退出(Exit)";
            button_Exit.SetBounds(368, 222, 100, 28);
            button_Exit.DialogResult = DialogResult.Abort;

            this.Text = "错误(Error)";
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(480, 262);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(textBox_Info);
            this.Controls.Add(button_Continue);
            this.Controls.Add(button_Exit);
            this.VisibleChanged += new EventHandler(Form_ErrorNotice_VisibleChanged);
        }

        /// <summary>
        /// 每次显示时按当前信息填写（同一个提示框可多次显示）
        /// </summary>
        private void Form_ErrorNotice_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden; returning then leaves the text as
            // it was.
            if (!this.Visible)
            {
                return;
            }
            // This replaces the constructor's title with the name and version each time the form
            // is shown.
            this.Text = SoftwareName + " " + SoftVersion;
            textBox_Info.Text = SoftwareName + " " + SoftVersion + Environment.NewLine
                + "程序发生错误(An error occurred)：" + Environment.NewLine + ExceptionMsg + Environment.NewLine + Environment.NewLine
                + "请将以上信息报告至(Please report it to)：" + string.Join("; ", RecipientEmailList.ToArray());
            button_Continue.Text = bAlert ? "继续(Continue)" : "关闭(Close)";
            // Without bAlert the exit button is hidden, so Abort cannot be chosen.
            button_Exit.Visible = bAlert;
            // Enter presses the continue or close button.
            this.AcceptButton = button_Continue;
        }
    }
}
