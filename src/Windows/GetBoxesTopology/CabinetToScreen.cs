/*
 * Plain data holders with no behaviour of their own. CabinetInfo maps string keys to
 * OneCabinetInfo pixel row and column counts, all tagged with one EnumFileType. OneConvertInfo
 * carries one record's file type, keyword, pixel size, cabinet ID, file path, blank flag and start
 * and end row and column.
 */
using System.Collections.Generic;
using Nova.Database;

namespace Nova.Windows.GetBoxesTopology
{
    public class OneCabinetInfo
    {
        /// <summary>
        /// Both counts start at zero until set, and the setters store any long, including negative
        /// values.
        /// </summary>
        private long _pixelRows;

        private long _pixelCols;

        public long PixelRows
        {
            get { return _pixelRows; }

            set { _pixelRows = value; }
        }

        public long PixelCols
        {
            get { return _pixelCols; }

            set { _pixelCols = value; }
        }
    }

    public class CabinetInfo
    {
        /// <summary>
        /// Starts as an empty dictionary, but the public setter can replace it with any instance,
        /// or with null. Keys are unique, so each key holds at most one OneCabinetInfo.
        /// </summary>
        private Dictionary<string, OneCabinetInfo> _cabinets = new Dictionary<string, OneCabinetInfo>();

        /// <summary>
        /// No initializer, so this starts at the enum's default value rather than at LEVEL as in
        /// OneConvertInfo.
        /// </summary>
        private EnumFileType type;

        public EnumFileType Type
        {
            get { return type; }

            set { type = value; }
        }

        public Dictionary<string, OneCabinetInfo> Cabinets
        {
            get { return _cabinets; }

            set { _cabinets = value; }
        }
    }

    public class OneConvertInfo
    {
        private EnumFileType fileType = EnumFileType.LEVEL;
        /// <summary>
        /// The string fields start empty rather than null, though the setters accept null.
        /// </summary>
        private string keyWord = "";
        private long _pixelRows;
        private long _pixelCols;
        private string _cabinetID = "";
        private string _filePath = "";
        private bool _isBlank;
        /// <summary>
        /// The start and end coordinates default to zero. They are stored as given, with no check
        /// against each other or against PixelRows and PixelCols.
        /// </summary>
        private long _startCol;
        private long _startRow;
        private long _endCol;
        private long _endRow;

        public EnumFileType FileType
        {
            get { return fileType; }

            set { fileType = value; }
        }

        public string KeyWord
        {
            get { return keyWord; }

            set { keyWord = value; }
        }

        public long PixelRows
        {
            get { return _pixelRows; }

            set { _pixelRows = value; }
        }

        public long PixelCols
        {
            get { return _pixelCols; }

            set { _pixelCols = value; }
        }

        public string CabinetID
        {
            get { return _cabinetID; }

            set { _cabinetID = value; }
        }

        public string FilePath
        {
            get { return _filePath; }

            set { _filePath = value; }
        }

        public bool IsBlank
        {
            get { return _isBlank; }

            set { _isBlank = value; }
        }

        public long StartCol
        {
            get { return _startCol; }

            set { _startCol = value; }
        }

        public long StartRow
        {
            get { return _startRow; }

            set { _startRow = value; }
        }

        public long EndCol
        {
            get { return _endCol; }

            set { _endCol = value; }
        }

        public long EndRow
        {
            get { return _endRow; }

            set { _endRow = value; }
        }
    }
}
