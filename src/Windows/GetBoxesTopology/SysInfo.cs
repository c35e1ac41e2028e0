using System;
using System.Windows.Forms;

namespace Nova.Windows.GetBoxesTopology
{
    /// <summary>
    /// 系统需要保存的信息
    /// </summary>
    [Serializable]
    public class SysInfo
    {
        public static readonly string LangPath = Application.StartupPath + "\\Lang\\";
        public static readonly string DEFAULT_LANGUAGE = "内置中文<built-in Chinese>";
        public static string StrFileName = Application.StartupPath + "\\SysConfig.bin";

        /// <summary>
        /// Stored with the Xml formatter, so renaming or retyping this field affects loading of
        /// saved configs.
        /// </summary>
        public string language = "zh-CN";  // 没有读到就是中文
    }
}
