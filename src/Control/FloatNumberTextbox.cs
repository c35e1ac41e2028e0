/*
 * Limits typing to a number with an optional bounded fraction. It builds the text a key press
 * would produce and rejects the key when that text breaks the rule.
 */
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 数字输入框：只接受数字；DecimalDigitCapacity大于0时还接受一个小数点，其后最多该数目的小数位
    /// </summary>
    public class FloatNumberTextbox : TextBox
    {
        /// <summary>
        /// The default of -1 means integers only, the same as any value of zero or less.
        /// </summary>
        private int _decimalDigitCapacity = -1;

        /// <summary>
        /// 小数位数上限，小于等于0时只能输入整数
        /// </summary>
        public int DecimalDigitCapacity
        {
            get { return _decimalDigitCapacity; }
            set { _decimalDigitCapacity = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control keys such as Backspace pass unchecked, so deleting is never blocked.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            // 输入后的文本：以输入字符替换当前选中的部分
            string text = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, e.KeyChar.ToString());
            int point = text.IndexOf('.');
            if (char.IsDigit(e.KeyChar))
            {
                // With capacity 2, typing "1" at the end of "3.14" gives "3.141", which has three
                // digits after the point, so the key is rejected.
                e.Handled = point >= 0 && text.Length - point - 1 > _decimalDigitCapacity;
            }
            else
            {
                // A non-digit is accepted only when it is the one point in the new text and the
                // digits after it fit. With capacity 2, typing "." before "12345" gives ".12345",
                // which is rejected.
                e.Handled = e.KeyChar != '.' || _decimalDigitCapacity <= 0 || point != text.LastIndexOf('.')
                    || text.Length - point - 1 > _decimalDigitCapacity;
            }
        }
    }
}
