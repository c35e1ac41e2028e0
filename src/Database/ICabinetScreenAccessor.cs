using System.Collections.Generic;
using Nova.Windows.GetBoxesTopology;

namespace Nova.Database
{
    /// <summary>
    /// 箱体系数数据库的读取及箱体转全屏文件的写出
    /// </summary>
    public interface ICabinetScreenAccessor
    {
        /// <summary>
        /// 读取数据库中每个箱体的像素行列数，键为箱体ID
        /// </summary>
        CabinetDBOperateResType GetAllCabinetSize(string dbPath, out Dictionary<string, OneCabinetInfo> cabinets);

        /// <summary>
        /// 按各位置的起止像素把箱体系数拼成一个全屏文件
        /// </summary>
        CabinetDBOperateResType ConvertToScreen(List<OneConvertInfo> convertInfos, string screenFilePath);
    }
}
