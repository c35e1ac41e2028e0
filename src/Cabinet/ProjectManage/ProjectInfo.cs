/*
 * Holds the cabinet database paths that a project file names.
 */
namespace Nova.Cabinet.ProjectManage
{
    /// <summary>
    /// 工程文件(.NCPro)内容：所用箱体数据库的路径
    /// </summary>
    public class ProjectInfo
    {
        public string[] DataBaseFiles;
    }
}
