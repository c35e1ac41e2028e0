/*
 * Dialog that, depending on the check box, either resolves a typed cabinet ID to the
 * cabinet-information entry holding it or collects a blank row and column count. The caller fills
 * AllCabinetInfo, CabinetName, IsSetBlank, BlankRows, BlankCols, IsTopLeft, TextShowList and
 * LangFile before showing it. After DialogResult.OK it reads back IsSetBlank together with either
 * FilePath and CabinetName or BlankRows and BlankCols. Load and the check box handler share one
 * layout switch that resizes the form, shows or hides the blank panel and clears or refills the ID
 * box. The OK handler validates the active mode and closes only on success or confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Nova.Windows.GetBoxesTopology
{
    /// <summary>
    /// Form设置箱体ID
    /// </summary>
    public partial class Form_SetCabinetID : Form
    {        
        #region 多语言相关
        string _langFile = "";

        /// <summary>
        /// 语言文件
        /// </summary>
        public string LangFile
        {
            get { return _langFile; }
            set { _langFile = value; }
        }

        /// <summary>
        /// String table read in Load; until then it is null, and LoadLang then keeps every default
        /// text.
        /// </summary>
        Hashtable _infoTable = null;
        /// <summary>
        /// 加载多语言信息
        /// </summary>
        private void LoadLang()
        {
            // Each key is tested in lower case and its value cast to string; an absent key leaves
            // the matching default in place.
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_BlankError".ToLower()))
                {
                    str_BlankError = (string)_infoTable["str_BlankError".ToLower()];
                }
                if (_infoTable.Contains("str_FirstBlankError".ToLower()))
                {
                    str_FirstBlankError = (string)_infoTable["str_FirstBlankError".ToLower()];
                }
                if (_infoTable.Contains("str_title".ToLower()))
                {
                    str_title = (string)_infoTable["str_title".ToLower()];
                }
                if (_infoTable.Contains("str_cabnotexsit".ToLower()))
                {
                    str_cabnotexsit = (string)_infoTable["str_cabnotexsit".ToLower()];
                }
                if (_infoTable.Contains("str_inputid".ToLower()))
                {
                    str_inputid = (string)_infoTable["str_inputid".ToLower()];
                }
                if (_infoTable.Contains("str_confirmRows".ToLower()))
                {
                    str_confirmRows = (string)_infoTable["str_confirmRows".ToLower()];
                }
                if (_infoTable.Contains("str_confirmCols".ToLower()))
                {
                    str_confirmCols = (string)_infoTable["str_confirmCols".ToLower()];
                }
            }
        }
        //所有箱体信息
        Dictionary<string, CabinetInfo> _allCabinetInfo = new Dictionary<string,CabinetInfo>();

        /// <summary>
        /// 所有箱体信息
        /// </summary>
        public Dictionary<string, CabinetInfo> AllCabinetInfo
        {
            // Keyed by entry name; the OK handler searches each entry's Cabinets for the typed ID
            // and hands back the matching key itself as FilePath.
            get { return _allCabinetInfo; }
            set { _allCabinetInfo = value; }
        }

        string str_FirstBlankError = "左上角的第一个箱体不允许留空行数和列数为0！";
        string str_BlankError = "留空位置的行数与列数不合理，请重新设置！";
        string str_title = "提示";
        string str_cabnotexsit = "该箱体不存在！";
        string str_inputid = "请输入箱体ID！";
        /// <summary>
        /// The confirmation text is str_confirmRows + rows + str_confirmCols + cols + "?", so with
        /// the defaults and 2 rows, 3 columns the user sees 留空行数为 2 ,留空列数为 3?
        /// </summary>
        string str_confirmRows = "留空行数为 ";
        string str_confirmCols = " ,留空列数为 ";
        #endregion

        /// <summary>
        /// Set by the caller as the ID to prefill, and overwritten with the trimmed typed ID only
        /// when an ID is accepted.
        /// </summary>
        string _cabinetName = "";
        /// <summary>
        /// 箱体名称
        /// </summary>
        public string CabinetName
        {
            get { return _cabinetName; }
            set { _cabinetName = value; }
        }

        /// <summary>
        /// Also flipped by the check box and by the OK handler, so on close it tells which mode was
        /// active.
        /// </summary>
        bool _isSetBlank = false;
        /// <summary>
        /// 是否设置留空
        /// </summary>
        public bool IsSetBlank
        {
            get { return _isSetBlank; }
            set { _isSetBlank = value; }
        }

        int _blankRows = 0;
        /// <summary>
        /// 留空行数
        /// </summary>
        public int BlankRows
        {
            get { return _blankRows; }
            set { _blankRows = value; }
        }

        int _blankCols = 0;
        /// <summary>
        /// 留空列数
        /// </summary>
        public int BlankCols
        {
            get { return _blankCols; }
            set { _blankCols = value; }
        }

        /// <summary>
        /// Set only on an accepted ID: the single matching key, or the one chosen in Form_Repeat
        /// when several keys match.
        /// </summary>
        string _filePath = "";
        /// <summary>
        /// 箱体信息保存路径
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Passed unchanged to Form_Repeat as its TextShow when an ID matches more than one entry.
        /// </summary>
        List<string> _textShowList = new List<string>();
        /// <summary>
        /// 弹出搜索多对应箱体时的文本打印
        /// </summary>
        public List<string> TextShowList
        {
            get { return _textShowList; }
            set { _textShowList = value; }
        }

        /// <summary>
        /// When true, a blank setting of 0 rows and 0 columns is refused with str_FirstBlankError.
        /// </summary>
        bool _isTopLeft = false;
        /// <summary>
        /// 是否左上角第一个箱体
        /// </summary>
        public bool IsTopLeft
        {
            get { return _isTopLeft; }
            set { _isTopLeft = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_SetCabinetID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        private void Form_SetCabinetID_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(_langFile, this);
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(_langFile, "Form_SetCabinetID_String", out _infoTable);
            LoadLang();

            // Setting checkBox1.Checked to true here raises CheckedChanged, since the designer
            // leaves it unchecked, and that handler runs the same layout first; repeating the
            // steps below gives the same result. The false branch raises no event.
            if (_isSetBlank)
            {
                // The taller height makes room for panel1 with the two count boxes; the shorter
                // height in the other branch hides that area.
                this.Size = new Size(325, 192);

                panel1.Visible = true;
                checkBox1.Checked = true;
                textBox_ID.Text = "";
                textBox_ID.Enabled = false;
                textBox_BlankCols.Text = _blankCols.ToString();
                textBox_BlankRows.Text = _blankRows.ToString();
            }
            else
            {
                this.Size = new Size(325, 136);

                panel1.Visible = false;
                checkBox1.Checked = false;
                textBox_ID.Text = _cabinetName;
                textBox_ID.Enabled = true;
            }

            this.ActiveControl = textBox_ID;

            
            Font font;
            // A language file path containing "ru" selects Tahoma 8.5, any other path the 宋体 9
            // font, applied to the form and its direct child controls.
            if (_langFile.Contains("ru"))
            {
                font = new Font("Tahoma", 8.5F);
            }
            else
            {
                font = new Font("宋体", 9F);
            }
            this.Font = font;
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                control.Font = font;
            }
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The check box state, not IsSetBlank, decides which mode is validated.
            if (checkBox1.Checked)
            {
                // These fields are written before validation, so a rejected entry still leaves
                // them holding the values parsed so far (0 for a count that is not a number).
                _isSetBlank = true;
                // An empty or non-integer count is refused like an unreasonable one.
                if (!int.TryParse(textBox_BlankRows.Text, out _blankRows) || !int.TryParse(textBox_BlankCols.Text, out _blankCols))
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_BlankError, str_title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Exclamation);
                    return;
                }

                //检查留空的数值是否正确
                if (_blankRows == 0 && _blankCols != 0 )
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_BlankError, str_title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Exclamation);
                    return;
                }
                else if (_blankCols == 0 && _blankRows != 0)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_BlankError, str_title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Exclamation);
                    return;
                }
                else if (_isTopLeft && _blankCols == 0 && _blankRows == 0)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_FirstBlankError, str_title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Exclamation);
                    return;
                }

                //确认留空
                if (Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_confirmRows
                    + _blankRows.ToString() + str_confirmCols + _blankCols.ToString() + "?", str_title, MessageBoxButtons.YesNo,
                    Nova.Windows.Forms.MessageBoxIconType.Question) == DialogResult.Yes)
                {
                    // Only a Yes answer closes with OK; No leaves the dialog open with the entered
                    // counts.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // CabinetName is not updated until an ID is accepted, so a rejected ID leaves the
                // caller's value in place.
                _isSetBlank = false;
                string cabinetName = textBox_ID.Text.Trim();

                // Whitespace-only input trims to empty and is refused here.
                if (cabinetName == "")
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_inputid, str_title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Exclamation);
                    return;
                }

                //检查是否存在
                List<string> fileNameList = new List<string>();

                // Collects every key whose Cabinets dictionary holds the trimmed ID; zero, one or
                // several matches lead to the three branches below.
                foreach (string fileName in _allCabinetInfo.Keys)
                {
                    if (_allCabinetInfo[fileName].Cabinets.ContainsKey(cabinetName))
                    {
                        fileNameList.Add(fileName);
                    }
                }

                if (fileNameList.Count == 0)
                {
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, str_cabnotexsit, str_title, MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Exclamation);
                    return;
                }
                else
                {
                    if (fileNameList.Count == 1)
                    {
                        _filePath = fileNameList[0];
                    }
                    else
                    {
                        //出现重复
                        Form_Repeat repeatForm = new Form_Repeat();
                        // The chooser gets the same language file and the matching keys, and opens
                        // centred on this dialog.
                        repeatForm.Lanfile = _langFile;

                        repeatForm.NamePathList = fileNameList;
                        repeatForm.TextShow = _textShowList;
                        repeatForm.StartPosition = FormStartPosition.CenterParent;
                        //打开窗口
                        DialogResult result = repeatForm.ShowDialog();
                        repeatForm.Dispose();
                        // Any result other than OK keeps this dialog open with FilePath unchanged.
                        if (result == DialogResult.OK)
                        {
                            _filePath = repeatForm.FilePath;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // FilePath and CabinetName are both set before closing with OK, since the
                    // caller reads them as a pair.
                    _cabinetName = textBox_ID.Text.Trim();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult to OK; fields changed by the check box or by a
            // rejected OK attempt are not restored.
            this.Close();
        }

        /// <summary>
        /// 是否留空
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked to the value it already has inside each branch below raises no
            // further event.
            _isSetBlank = checkBox1.Checked;

            if (checkBox1.Checked)
            {
                this.Size = new Size(325, 192);

                panel1.Visible = true;
                checkBox1.Checked = true;
                // Switching to blank mode clears the ID box and switching back refills it from
                // CabinetName, so an ID that was typed but not accepted is lost; the count boxes
                // are refilled from the last stored counts.
                textBox_ID.Text = "";
                textBox_ID.Enabled = false;
                textBox_BlankCols.Text = _blankCols.ToString();
                textBox_BlankRows.Text = _blankRows.ToString();
            }
            else
            {
                this.Size = new Size(325, 136);

                panel1.Visible = false;
                checkBox1.Checked = false;
                textBox_ID.Text = _cabinetName;
                textBox_ID.Enabled = true;
            }
        }
    }
}
