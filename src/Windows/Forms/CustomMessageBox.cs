/*
 * Builds a small modal dialog in code on each call, sizes it from the measured message text and
 * takes the button texts from the language file. LangFileName and WindowFont are static and shared
 * by every call, so setting them once affects all later boxes. The language file is read again on
 * each call.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 置顶的消息框，使用指定字体，按钮文本取自语言文件的CustomMessageBox_String段
    /// </summary>
    public static class CustomMessageBox
    {
        public static string LangFileName = "";
        public static Font WindowFont = new Font("宋体", 9F);

        public static DialogResult ShowTopMostCustomMessageBox(IWin32Window owner, string text)
        {
            // The short form shows no caption, an OK button and no icon.
            return ShowTopMostCustomMessageBox(owner, text, "", MessageBoxButtons.OK, MessageBoxIconType.None);
        }

        public static DialogResult ShowTopMostCustomMessageBox(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            Hashtable strings;
            // With an empty or missing language file the table is empty, and ButtonText falls back
            // to built-in texts.
            MultiLanguageUtils.ReadLanguageResource(LangFileName, "CustomMessageBox_String", out strings);

            using (Form box = new Form())
            {
                box.Text = caption;
                box.Font = WindowFont;
                box.TopMost = true;
                box.BackColor = Color.AliceBlue;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.MaximizeBox = false;
                box.MinimizeBox = false;
                box.ShowInTaskbar = false;
                // Without an owner there is no parent to center on, so the box is centered on the
                // screen.
                box.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

                int left = 12;
                // Only Question and Exclamation show an icon. Any other value, including None,
                // leaves the text at the left margin.
                Icon icon = iconType == MessageBoxIconType.Question ? SystemIcons.Question
                    : iconType == MessageBoxIconType.Exclamation ? SystemIcons.Exclamation : null;
                if (icon != null)
                {
                    PictureBox picture = new PictureBox();
                    picture.Image = icon.ToBitmap();
                    picture.SetBounds(12, 16, 32, 32);
                    box.Controls.Add(picture);
                    // 56 is the icon's left edge of 12, plus its width of 32, plus a 12 pixel gap.
                    left = 56;
                }

                // The label takes the measured size and wraps inside it (AutoSize does not wrap under Mono).
                Size textSize = TextRenderer.MeasureText(text, WindowFont, new Size(400, 0), TextFormatFlags.WordBreak);
                // The label is given the size measured at a 400 pixel width with word breaks, so
                // long messages grow taller instead of wider.
                Label label = new Label();
                label.Text = text;
                label.Size = textSize;
                label.Location = new Point(left, 20);
                box.Controls.Add(label);

                // Any value other than YesNo, such as OKCancel, shows only an OK button.
                DialogResult[] results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : new[] { DialogResult.OK };
                // Buttons sit 16 pixels below the lower of the text bottom and the icon area,
                // which is 48. Text 30 high gives max(50, 48) + 16 = 66 and a client height of
                // 106.
                int buttonTop = System.Math.Max(textSize.Height + 20, 48) + 16;
                // Each button takes 86 pixels, 80 wide plus a 6 pixel gap. For YesNo with text 150
                // wide and no icon, the width is max(186, 196) = 196.
                int width = System.Math.Max(left + textSize.Width + 24, results.Length * 86 + 24);
                box.ClientSize = new Size(width, buttonTop + 40);
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button();
                    button.DialogResult = results[i];
                    button.Text = ButtonText(strings, results[i]);
                    // Buttons are right-aligned. With width 196, Yes starts at 196 − 172 − 6 = 18
                    // and No at 104.
                    button.SetBounds(width - (results.Length - i) * 86 - 6, buttonTop, 80, 28);
                    box.Controls.Add(button);
                    if (i == 0)
                    {
                        box.AcceptButton = button;
                    }
                    // Each pass overwrites CancelButton, so Escape goes to the last button (No or
                    // the single OK) and Enter to the first.
                    box.CancelButton = button;
                }
                return box.ShowDialog(owner);
            }
        }

        private static string ButtonText(Hashtable strings, DialogResult result)
        {
            // The keys ("str_yes", "str_no", "str_ok") match the lower-cased names that
            // ReadLanguageResource stores.
            string key = "str_" + result.ToString().ToLower();
            if (strings.Contains(key))
            {
                return (string)strings[key];
            }
            return result == DialogResult.Yes ? "是" : result == DialogResult.No ? "否" : "确定";
        }
    }
}
