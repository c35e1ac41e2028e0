/*
 * Lets the user lay out a screen as a grid of positions and fill each one with either a cabinet
 * from the loaded databases or a blank of a given pixel size, then writes the result as one
 * full-screen file. Setting the row and column counts rebuilds an empty grid. Double-clicking a
 * cell opens the set-cabinet dialog and stores the choice as a OneConvertInfo in that cell's Tag.
 * Converting gathers the Tags, places them with ComputeLayout and hands them to the accessor.
 * Cabinet data arrives through AllCabinetInfo and TextShowList, and LangResFile swaps the message
 * strings and redraws the cell text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Database;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.Windows.GetBoxesTopology
{
    /// <summary>
    /// 箱体转全屏面板：设置屏幕的箱体行列数，为每个位置设置箱体或留空，再转换为全屏文件
    /// </summary>
    public partial class UI_CabToScreen : UserControl
    {
        /// <summary>
        /// Writes the converted screen file; this one instance serves every conversion.
        /// </summary>
        ICabinetScreenAccessor _screenAccessor = new CabinetScreenAccessor();
        /// <summary>
        /// Stays null until the owner assigns it; the double-click handler then gives the dialog an
        /// empty dictionary instead.
        /// </summary>
        Dictionary<string, CabinetInfo> _allCabinetInfo;
        List<string> _textShowList = new List<string>();
        string _langResFile = "";
        Font _windowsFont = new Font("宋体", 9F);

        /// <summary>
        /// These are default messages, replaced by LangResFile when its table has the matching key;
        /// str_NotSet takes a 1-based row and column.
        /// </summary>
        string str_title = "提示";
        string str_SizeError = "请输入正确的屏幕箱体行数和列数！";
        string str_NotSet = "第{0}行第{1}列的位置尚未设置！";
        string str_Blank = "留空";
        string str_SaveFilter = "全屏文件|*.db";
        string str_ConvertOK = "转换成功！";
        string str_ConvertFail = "转换失败！";

        /// <summary>
        /// 所有已载入数据库的箱体信息，键为数据库路径
        /// </summary>
        public Dictionary<string, CabinetInfo> AllCabinetInfo
        {
            get { return _allCabinetInfo; }
            set { _allCabinetInfo = value; }
        }

        /// <summary>
        /// 主窗体列出的数据库及工程文件
        /// </summary>
        public List<string> TextShowList
        {
            get { return _textShowList; }
            set { _textShowList = value; }
        }

        /// <summary>
        /// 语言文件，设置时更新文本
        /// </summary>
        public string LangResFile
        {
            get { return _langResFile; }
            set
            {
                _langResFile = value;
                // Control texts are updated first and the string table is read next; a missing
                // file gives an empty table, so every message keeps its current value.
                MultiLanguageUtils.UpdateLanguage(_langResFile, this);
                Hashtable table;
                MultiLanguageUtils.ReadLanguageResource(_langResFile, "UI_CabToScreen_String", out table);
                str_title = LangString(table, "str_title", str_title);
                str_SizeError = LangString(table, "str_SizeError", str_SizeError);
                str_NotSet = LangString(table, "str_NotSet", str_NotSet);
                str_Blank = LangString(table, "str_Blank", str_Blank);
                str_SaveFilter = LangString(table, "str_SaveFilter", str_SaveFilter);
                str_ConvertOK = LangString(table, "str_ConvertOK", str_ConvertOK);
                str_ConvertFail = LangString(table, "str_ConvertFail", str_ConvertFail);
                // Blank cells show str_Blank in their text, so they are redrawn in the new
                // language.
                RefreshCells();
            }
        }

        /// <summary>
        /// 界面字体
        /// </summary>
        public Font WindowsFont
        {
            get { return _windowsFont; }
            set
            {
                _windowsFont = value;
                // The font is applied to the control at once, so child controls that inherit it
                // change too.
                this.Font = value;
            }
        }

        public UI_CabToScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清空屏幕布局
        /// </summary>
        public void ClearAllInfo()
        {
            // Clearing the rows also drops every cell Tag, so all positions become unset.
            dataGridView_Screen.Rows.Clear();
            dataGridView_Screen.Columns.Clear();
        }

        /// <summary>
        /// 按各位置的像素大小计算起止行列：起始列为同一行左侧各位置的列数之和，起始行为同一列上方各位置的行数之和；
        /// 0行0列的留空取同一行前一位置的大小，第一列的取上方位置的大小
        /// </summary>
        public static void ComputeLayout(OneConvertInfo[,] screen)
        {
            for (int r = 0; r < screen.GetLength(0); r++)
            {
                for (int c = 0; c < screen.GetLength(1); c++)
                {
                    OneConvertInfo info = screen[r, c];
                    // The size donor is the left neighbour, or the one above for the first column;
                    // the top-left position has no donor.
                    OneConvertInfo before = c > 0 ? screen[r, c - 1] : r > 0 ? screen[r - 1, c] : null;
                    // Only a blank with both sizes zero copies its donor's size; a 3x1 blank keeps
                    // its own. The donor's bounds are already computed, so a chain of zero blanks
                    // copies through it. For example, in a row holding A 4x5 followed by a 0x0
                    // blank, the blank becomes 4x5.
                    bool takeBefore = info.IsBlank && info.PixelRows == 0 && info.PixelCols == 0 && before != null;
                    long rows = takeBefore ? before.EndRow - before.StartRow + 1 : info.PixelRows;
                    long cols = takeBefore ? before.EndCol - before.StartCol + 1 : info.PixelCols;
                    // Each position starts right after its own left and upper neighbours, so
                    // positions in one grid row may start at different pixel rows. Under a 4-row A
                    // and a 2-row B, the cells below start at pixel rows 4 and 2.
                    info.StartCol = c > 0 ? screen[r, c - 1].EndCol + 1 : 0;
                    info.StartRow = r > 0 ? screen[r - 1, c].EndRow + 1 : 0;
                    // The end is inclusive: a start of 5 with 5 columns gives an end of 9. A zero
                    // size gives an end one less than the start.
                    info.EndCol = info.StartCol + cols - 1;
                    info.EndRow = info.StartRow + rows - 1;
                }
            }
        }

        private static string LangString(Hashtable table, string name, string current)
        {
            // The language tables are looked up by lower-case key, so "str_Title" is found as
            // "str_title".
            return table.Contains(name.ToLower()) ? (string)table[name.ToLower()] : current;
        }

        private void button_SetScreen_Click(object sender, EventArgs e)
        {
            int rows;
            int cols;
            // Both counts must parse as positive integers; otherwise nothing changes and the
            // existing grid stays as it is.
            if (!int.TryParse(textBox_Rows.Text, out rows) || !int.TryParse(textBox_Cols.Text, out cols) || rows <= 0 || cols <= 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SizeError, str_title, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
            // Rebuilding the grid discards every position set so far.
            ClearAllInfo();
            for (int c = 0; c < cols; c++)
            {
                dataGridView_Screen.Columns.Add("Column" + c, (c + 1).ToString());
            }
            // Adds that many rows in one call; the headers count from 1 to match the messages that
            // report positions.
            dataGridView_Screen.Rows.Add(rows);
            for (int r = 0; r < rows; r++)
            {
                dataGridView_Screen.Rows[r].HeaderCell.Value = (r + 1).ToString();
            }
        }

        private void dataGridView_Screen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on header cells give a negative index and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = dataGridView_Screen.Rows[e.RowIndex].Cells[e.ColumnIndex];
            OneConvertInfo current = cell.Tag as OneConvertInfo;

            Form_SetCabinetID setCabinet = new Form_SetCabinetID();
            setCabinet.LangFile = _langResFile;
            setCabinet.AllCabinetInfo = _allCabinetInfo ?? new Dictionary<string, CabinetInfo>();
            setCabinet.TextShowList = _textShowList;
            // Lets the dialog refuse a 0x0 blank at the first position, which has no neighbour to
            // take a size from.
            setCabinet.IsTopLeft = e.RowIndex == 0 && e.ColumnIndex == 0;
            // A position that is already set pre-fills the dialog; blank sizes are passed only for
            // blanks.
            if (current != null)
            {
                setCabinet.CabinetName = current.CabinetID;
                setCabinet.IsSetBlank = current.IsBlank;
                setCabinet.BlankRows = current.IsBlank ? (int)current.PixelRows : 0;
                setCabinet.BlankCols = current.IsBlank ? (int)current.PixelCols : 0;
            }
            setCabinet.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = setCabinet.ShowDialog(this);
            setCabinet.Dispose();
            // Cancelling leaves the cell's previous setting untouched.
            if (result != DialogResult.OK)
            {
                return;
            }

            // A fresh object replaces the old Tag, so bounds from an earlier conversion are not
            // carried over.
            OneConvertInfo info = new OneConvertInfo();
            info.IsBlank = setCabinet.IsSetBlank;
            if (info.IsBlank)
            {
                info.PixelRows = setCabinet.BlankRows;
                info.PixelCols = setCabinet.BlankCols;
            }
            else
            {
                // The cabinet's pixel size is copied now from the database chosen in the dialog,
                // looked up by its path. Later changes to AllCabinetInfo therefore do not affect
                // cells already placed.
                CabinetInfo cabinetInfo = setCabinet.AllCabinetInfo[setCabinet.FilePath];
                info.CabinetID = setCabinet.CabinetName;
                info.FilePath = setCabinet.FilePath;
                info.FileType = cabinetInfo.Type;
                info.PixelRows = cabinetInfo.Cabinets[info.CabinetID].PixelRows;
                info.PixelCols = cabinetInfo.Cabinets[info.CabinetID].PixelCols;
            }
            cell.Tag = info;
            RefreshCells();
        }

        /// <summary>
        /// 每个位置显示箱体ID或留空标记
        /// </summary>
        private void RefreshCells()
        {
            foreach (DataGridViewRow row in dataGridView_Screen.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    OneConvertInfo info = cell.Tag as OneConvertInfo;
                    // Unset cells show nothing, blanks show the blank word with rows x cols (a 2x3
                    // blank ends in "2x3"), and cabinets show their ID.
                    cell.Value = info == null ? "" : info.IsBlank ? str_Blank + " " + info.PixelRows + "x" + info.PixelCols : info.CabinetID;
                }
            }
        }

        private void button_Convert_Click(object sender, EventArgs e)
        {
            int rows = dataGridView_Screen.Rows.Count;
            int cols = dataGridView_Screen.Columns.Count;
            // A grid that was never set up has no positions to convert.
            if (rows == 0 || cols == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_SizeError, str_title, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                return;
            }
            OneConvertInfo[,] screen = new OneConvertInfo[rows, cols];
            List<OneConvertInfo> convertInfos = new List<OneConvertInfo>();
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    // Cells are read row by row, so the first unset one in that order is reported
                    // with 1-based numbers, and nothing is converted.
                    screen[r, c] = dataGridView_Screen.Rows[r].Cells[c].Tag as OneConvertInfo;
                    if (screen[r, c] == null)
                    {
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, string.Format(str_NotSet, r + 1, c + 1), str_title, MessageBoxButtons.OK, MessageBoxIconType.Exclamation);
                        return;
                    }
                    // The list holds the same objects as the array, so the bounds ComputeLayout
                    // writes are the ones the accessor receives.
                    convertInfos.Add(screen[r, c]);
                }
            }
            // Layout runs before the save dialog, so the bounds are written into the cell Tags
            // even if the user then cancels.
            ComputeLayout(screen);

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = str_SaveFilter;
            if (saveFile.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Only OperateSuccessful counts as success; any other result shows the failure
            // message.
            bool done = _screenAccessor.ConvertToScreen(convertInfos, saveFile.FileName) == CabinetDBOperateResType.OperateSuccessful;
            CustomMessageBox.ShowTopMostCustomMessageBox(this, done ? str_ConvertOK : str_ConvertFail, str_title, MessageBoxButtons.OK,
                done ? MessageBoxIconType.None : MessageBoxIconType.Exclamation);
        }
    }
}
