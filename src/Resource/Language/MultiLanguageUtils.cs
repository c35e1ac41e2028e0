/*
 * Reads a .resources language file into a flat key-to-text map and uses it in two ways.
 * UpdateLanguage walks a control tree through TextItems and sets the text of every item whose key
 * is present. ReadLanguageResource picks out one section's strings for code that builds its own
 * UI. FormLanguageFile also uses TextItems, so exported keys match the keys looked up here. A
 * missing file leaves texts unchanged and gives empty tables instead of an error.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace Nova.Resource.Language
{
    /// <summary>
    /// 从.resources语言文件读取界面文本：窗体自身的键为类型名，控件与菜单项的键为"类型名.控件名"，
    /// 字符串表的键为"段名.名称"
    /// </summary>
    public static class MultiLanguageUtils
    {
        /// <summary>
        /// 用语言文件更新控件及其子控件、菜单项的文本；文件不存在时不作改变
        /// </summary>
        public static void UpdateLanguage(string langFile, System.Windows.Forms.Control control)
        {
            Dictionary<string, string> entries = ReadEntries(langFile);
            // An empty map, from a missing file or a file with no entries, ends the update before
            // the tree is walked.
            if (entries.Count == 0)
            {
                return;
            }
            foreach (KeyValuePair<string, Component> item in TextItems(control))
            {
                string text;
                // Items whose key is not in the file keep their current text.
                if (entries.TryGetValue(item.Key, out text))
                {
                    SetText(item.Value, text);
                }
            }
        }

        /// <summary>
        /// 读取某一段的字符串，键为名称的小写；文件不存在时得到空表
        /// </summary>
        public static void ReadLanguageResource(string langFile, string section, out Hashtable table)
        {
            table = new Hashtable();
            // The trailing dot keeps section "A" from matching keys of a section "AB". The prefix
            // match is case-sensitive.
            string prefix = section + ".";
            foreach (KeyValuePair<string, string> entry in ReadEntries(langFile))
            {
                if (entry.Key.StartsWith(prefix))
                {
                    // Names are lower-cased, so "Msg.Str_Yes" read with section "Msg" is stored as
                    // "str_yes", and lookups must use lower case.
                    table[entry.Key.Substring(prefix.Length).ToLower()] = entry.Value;
                }
            }
        }

        /// <summary>
        /// 控件树中每个有名称的控件与菜单项及其键，窗体自身的键为类型名
        /// </summary>
        internal static IEnumerable<KeyValuePair<string, Component>> TextItems(System.Windows.Forms.Control root)
        {
            // Every key uses the root's type name, not the names of containers in between. A
            // button inside a panel is keyed "FormX.buttonY", and two items with the same name
            // anywhere in the tree share a key.
            string typeName = root.GetType().Name;
            yield return new KeyValuePair<string, Component>(typeName, root);
            // An explicit stack walks the tree depth-first without recursion inside the iterator.
            // Siblings are yielded in collection order, but their subtrees are visited last-first.
            Stack<object> pending = new Stack<object>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                object current = pending.Pop();
                // ToolStrip is tested before Control because a ToolStrip is also a Control and its
                // menu items live in Items. A ToolStripDropDownItem yields its submenu, and other
                // items have no children.
                IEnumerable children = current is ToolStrip ? (IEnumerable)((ToolStrip)current).Items
                    : current is ToolStripDropDownItem ? (IEnumerable)((ToolStripDropDownItem)current).DropDownItems
                    : current is System.Windows.Forms.Control ? ((System.Windows.Forms.Control)current).Controls
                    : null;
                if (children == null)
                {
                    continue;
                }
                foreach (Component child in children)
                {
                    string name = child is ToolStripItem ? ((ToolStripItem)child).Name : ((System.Windows.Forms.Control)child).Name;
                    // An unnamed item gets no key, but its children are still walked.
                    if (!string.IsNullOrEmpty(name))
                    {
                        yield return new KeyValuePair<string, Component>(typeName + "." + name, child);
                    }
                    pending.Push(child);
                }
            }
        }

        internal static string GetText(Component item)
        {
            return item is ToolStripItem ? ((ToolStripItem)item).Text : ((System.Windows.Forms.Control)item).Text;
        }

        private static void SetText(Component item, string text)
        {
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).Text = text;
            }
            else
            {
                ((System.Windows.Forms.Control)item).Text = text;
            }
        }

        private static Dictionary<string, string> ReadEntries(string langFile)
        {
            Dictionary<string, string> entries = new Dictionary<string, string>();
            // A null or empty path and a missing file both give an empty map.
            if (string.IsNullOrEmpty(langFile) || !File.Exists(langFile))
            {
                return entries;
            }
            using (ResourceReader reader = new ResourceReader(langFile))
            {
                IDictionaryEnumerator e = reader.GetEnumerator();
                while (e.MoveNext())
                {
                    // Non-string resource values are stored as null, and a later duplicate key
                    // overwrites an earlier one.
                    entries[(string)e.Key] = e.Value as string;
                }
            }
            return entries;
        }
    }
}
