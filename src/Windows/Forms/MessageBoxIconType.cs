/*
 * Icon choice for CustomMessageBox. None shows no icon and moves the text to the left edge.
 */
namespace Nova.Windows.Forms
{
    /// <summary>
    /// 消息框图标
    /// </summary>
    public enum MessageBoxIconType
    {
        None,
        Question,
        Exclamation,
    }
}
