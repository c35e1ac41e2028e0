/*
 * Project files are ProjectInfo saved as XML. OpenProjectFile reads one file and returns null for
 * a missing or unreadable file. FindProjectListing calls it on each candidate path to find the
 * project that lists a given database. Neither method throws for bad files, so callers test for
 * null.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Nova.Cabinet.ProjectManage
{
    /// <summary>
    /// 工程文件为ProjectInfo的XML序列化
    /// </summary>
    public class ProjectFile
    {
        /// <summary>
        /// 打开工程文件，文件不存在或无法读取时返回null
        /// </summary>
        public ProjectInfo OpenProjectFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    return (ProjectInfo)new XmlSerializer(typeof(ProjectInfo)).Deserialize(stream);
                }
            }
            catch (System.Exception)
            {
                // Any failure after the existence check also gives null, whether opening the file
                // fails or the content is not a ProjectInfo document.
                return null;
            }
        }

        /// <summary>
        /// 路径中第一个列出该数据库的工程文件(跳过exceptPath)，没有时返回null
        /// </summary>
        public string FindProjectListing(IEnumerable<string> paths, string dbPath, string exceptPath)
        {
            foreach (string path in paths)
            {
                // The extension test ignores case, so ".NCPro" and ".ncpro" both pass. Other
                // paths, and exceptPath itself, are skipped without being opened.
                if (path == exceptPath || Path.GetExtension(path).ToLower() != ".ncpro")
                {
                    continue;
                }
                ProjectInfo project = OpenProjectFile(path);
                // The database path must match a stored entry exactly as a string. A project file
                // with no DataBaseFiles array counts as not listing it.
                if (project != null && project.DataBaseFiles != null && System.Array.IndexOf(project.DataBaseFiles, dbPath) >= 0)
                {
                    return path;
                }
            }
            return null;
        }
    }
}
