using System;
using System.Windows.Forms;

namespace Nova.Windows.GetBoxesTopology
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            #region 命令行启动
            // Only the exact form "-s <value>" changes anything. Any other arguments are ignored.
            if (args.Length != 0)
            {             
                if (args.Length == 2 && args[0].ToLower() == "-s")
                {
                    SetLan(args[1]);
                }
            }
            #endregion

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_CabinetToScreen());
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="lanType"></param>
        private static void SetLan(string lanType)
        {
            // The first character of the value is dropped. For example, "Xab" is saved as "ab". An
            // empty value makes Substring throw.
            string lan = lanType.Substring(1);
            Nova.Runtime.Serialization.DataAccessor accessor =
                new Nova.Runtime.Serialization.DataAccessor(
                        Nova.Runtime.Serialization.FormatterCreator.CreateFormatter(Nova.Runtime.Serialization.FormatterCreator.FormatType.Xml), SysInfo.StrFileName);
            // This runs before Application.Run so the main form reads the new language. The Xml
            // formatter is the one the main form saves the config with. If the config cannot be
            // loaded as SysInfo, nothing is saved.
            SysInfo sysInfo = accessor.LoadInfo() as SysInfo;
            if (sysInfo != null)
            {
                sysInfo.language = lan;
                accessor.SaveInfo(sysInfo);
            }
        }
    }
}
