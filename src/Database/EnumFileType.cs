namespace Nova.Database
{
    /// <summary>
    /// 箱体系数文件类型
    /// </summary>
    public enum EnumFileType
    {
        LEVEL,
    }
}
