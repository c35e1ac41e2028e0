/*
 * Writes a form's current texts as key=value lines, using the same keys MultiLanguageUtils uses
 * when it applies a language file, so exported entries line up with the lookups.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.LanguageFile.AutoFormLanguageFile
{
    /// <summary>
    /// 导出窗体当前文本，作为翻译语言文件的起点
    /// </summary>
    public static class FormLanguageFile
    {
        /// <summary>
        /// 以语言文件源文本的"键=值"格式写出窗体、控件与菜单项的文本
        /// </summary>
        public static void ExportFormLanguage(Form form, string path)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, Component> item in MultiLanguageUtils.TextItems(form))
            {
                string value = MultiLanguageUtils.GetText(item.Value);
                // Items with empty text produce no line.
                if (!string.IsNullOrEmpty(value))
                {
                    // Carriage returns are dropped and line feeds become the two characters
                    // backslash and n, so each entry stays on one line.
                    text.AppendLine(item.Key + "=" + value.Replace("\r", "").Replace("\n", "\\n"));
                }
            }
            // An existing file at path is overwritten.
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }
}
