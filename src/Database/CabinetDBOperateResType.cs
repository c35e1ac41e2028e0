/*
 * Result codes shared by the cabinet database reads and the screen file write.
 */
namespace Nova.Database
{
    /// <summary>
    /// 箱体数据库操作结果
    /// </summary>
    public enum CabinetDBOperateResType
    {
        OperateSuccessful,
        FileNotExist,
        NotCabinetDatabase,
        NoCabinet,
        WriteFailed,
    }
}
