/*
 * Pairs a formatter with a file path so one object can be saved and loaded. Loading turns every
 * failure into null, while saving lets exceptions reach the caller.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Nova.Runtime.Serialization
{
    /// <summary>
    /// 以指定格式器读写一个对象到文件
    /// </summary>
    public class DataAccessor
    {
        private readonly IFormatter _formatter;
        private readonly string _fileName;

        public DataAccessor(IFormatter formatter, string fileName)
        {
            _formatter = formatter;
            _fileName = fileName;
        }

        /// <summary>
        /// 读取保存的对象，文件不存在或无法读取时返回null
        /// </summary>
        public object LoadInfo()
        {
            // Callers cannot tell a missing file from an unreadable one, because both give null.
            if (!File.Exists(_fileName))
            {
                return null;
            }
            try
            {
                using (FileStream stream = File.OpenRead(_fileName))
                {
                    return _formatter.Deserialize(stream);
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public void SaveInfo(object info)
        {
            // File.Create replaces any existing file before serializing starts.
            using (FileStream stream = File.Create(_fileName))
            {
                _formatter.Serialize(stream, info);
            }
        }
    }
}
