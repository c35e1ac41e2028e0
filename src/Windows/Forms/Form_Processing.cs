/*
 * A modal processing notice built in code. ShowProcessTextDialog applies the language file and
 * then blocks in ShowDialog until the form is closed, and RefreshText updates the message while it
 * is shown. Cancel stays hidden unless IsShowCancelButton is set to true. Pressing Cancel raises
 * ExitEvent and then closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 处理中提示框：模态显示，文本可刷新；用户点取消时触发ExitEvent
    /// </summary>
    public class Form_Processing : Form
    {
        private Label label_Text;
        private Button button_Cancel;

        /// <summary>
        /// 用户取消处理时触发
        /// </summary>
        public event EventHandler ExitEvent;

        public string LangResFile { get; set; }

        public bool IsShowCancelButton
        {
            get { return button_Cancel.Visible; }
            set { button_Cancel.Visible = value; }
        }

        public Form_Processing()
        {
            label_Text = new Label();
            label_Text.Name = "label_Text";
            // AutoEllipsis cuts off text that does not fit the 336 x 40 label.
            label_Text.AutoEllipsis = true;
            label_Text.TextAlign = ContentAlignment.MiddleCenter;
            label_Text.SetBounds(12, 16, 336, 40);
            button_Cancel = new Button();
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Text = "取消";
            button_Cancel.SetBounds(274, 62, 74, 26);
            button_Cancel.Visible = false;
            button_Cancel.Click += new EventHandler(button_Cancel_Click);

            this.Name = "Form_Processing";
            this.Text = "提示";
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(360, 96);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // There is no title-bar close button. Cancel (when shown) or code closes the form.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(label_Text);
            this.Controls.Add(button_Cancel);
        }

        /// <summary>
        /// 模态显示提示框，直到处理方关闭它
        /// </summary>
        public void ShowProcessTextDialog(IWin32Window owner, string processText)
        {
            // The language file is applied before the text is set, so a translated label_Text
            // entry cannot replace processText.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(LangResFile, this);
            label_Text.Text = processText;
            this.ShowDialog(owner);
        }

        public void RefreshText(IWin32Window owner, string processText)
        {
            label_Text.Text = processText;
            // Refresh repaints the label immediately instead of waiting for the next paint
            // message.
            label_Text.Refresh();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            if (ExitEvent != null)
            {
                // ExitEvent runs before Close, while the form is still open.
                ExitEvent(this, EventArgs.Empty);
            }
            this.Close();
        }
    }
}
