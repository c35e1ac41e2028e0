/*
 * Loads cabinet databases and project files, lists them, and passes their cabinet data to the
 * embedded cabinet-to-screen control, with language switching, a processing dialog and global
 * exception dialogs around that work. On load it reads saved settings, builds the language menu
 * from the resource files on disk, and applies strings and fonts. Browsing starts a worker thread
 * in GetDatabaseInfo that fills the shared collections: the path-to-cabinet dictionary, the loaded
 * database paths, the displayed rows and a failure list. The worker closes the processing dialog
 * when it finishes, and the click handler then rebuilds the grid from the row list. Deleting a row
 * removes its databases from the shared collections unless another row still loads them, then
 * hands the collections back to the control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;


using Nova.Diagnostics;
using Nova.LanguageFile.AutoFormLanguageFile;
using Nova.Resource.Language;
using Nova.Runtime.Serialization;
using Nova.Windows.Forms;
using Nova.Database;
using Nova.Cabinet.ProjectManage;

namespace Nova.Windows.GetBoxesTopology
{
	/// <summary>
	/// 箱体转全屏主窗体
	/// </summary>
	public partial class Form_CabinetToScreen : Form
	{
        /// <summary>
        /// Resource file chosen in Load from the system UI culture when no settings could be read;
        /// it stays empty when settings were loaded.
        /// </summary>
        string sLanResFile = "";
        /// <summary>
        /// Reads the cabinet sizes from one database file; used by GetOneDBInfo.
        /// </summary>
        ICabinetScreenAccessor cabinetAccessor = new CabinetScreenAccessor();
        /// <summary>
        /// Maps each loaded database path to its cabinets. The same instance is assigned to the
        /// control's AllCabinetInfo, so the control sees every entry added or removed here.
        /// </summary>
        Dictionary<string, CabinetInfo> _cabinetInfoFileDic = new Dictionary<string, CabinetInfo>();
		/// <summary>
		/// Resource file of the chosen language. It is set by newCultureItem_Click and passed to
		/// child windows and message boxes.
		/// </summary>
		string langResFile = "";
        /// <summary>
        /// Database paths whose cabinets are in _cabinetInfoFileDic. It is kept in step with the
        /// dictionary's keys, so a duplicate Add on the dictionary is never attempted.
        /// </summary>
        private List<string> _filePathsExist = new List<string>();
        /// <summary>
        /// One path per grid row, either a project or a database, in row order: row i shows entry
        /// i, and button_Delete_Click depends on that.
        /// </summary>
        private List<string> _textBoxShow = new List<string>();
        /// <summary>
        /// One error dialog reused by both exception handlers; InitErrorWindow resets its fields
        /// before each display.
        /// </summary>
        private Form_ErrorNotice ErrorNoticeDlg = new Form_ErrorNotice();
        /// <summary>
        /// Set once an exception handler decides to end the program, so FormClosing closes without
        /// asking.
        /// </summary>
        private bool _bUIException;
        private Font _font = new Font("宋体", 9F);

        /// <summary>
        /// 程序属性配置参数
        /// </summary>
        public static SysInfo SysData;

        bool _isEnglish = false;

        /// <summary>
        /// Reads the settings in Load and saves them on each language change.
        /// </summary>
        Nova.Runtime.Serialization.DataAccessor configDataAccessor;
        /// <summary>
        /// Chinese defaults, replaced by LoadLanguage with entries from the language resource when
        /// they are present.
        /// </summary>
        private string str_ConfirmDelete = "确认删除？";
        private string str_ConfirmClose = "确认关闭软件？";
        private string str_FilesFilter = "数据库文件|*.mdb;*.CabCoef;*NCPro;*.db";
        private string str_TiTle = "提示";
        private string str_addDB = "数据库文件";
        private string str_Adding = "正在加载数据库，请稍后...";
        private string str_DBMax = "最多可载入5个数据库，谢谢！";
        private string str_DeleteNone = "请选择需要删除的数据库！";

        /// <summary>
        /// Strings read from the language resource, keyed by lower-cased field name; null until a
        /// resource has been read.
        /// </summary>
        Hashtable _infoTable = null;

        /// <summary>
        /// Current processing dialog. It is null after CloseProcessingText and recreated on demand.
        /// </summary>
        Form_Processing _frmProcessing = null;

        /// <summary>
        /// Worker thread that runs GetDatabaseInfo on the files picked in the browse dialog.
        /// </summary>
        private Thread othread;
        private bool _isExit;

        /// <summary>
        /// Selected paths that could not be used. GetDatabaseInfo fills it and button_Browser_Click
        /// lists it to the user.
        /// </summary>
        private List<string> noCabinet = new List<string>();

        /// <summary>
        /// Hooks both exception events so that any error reaching ExceptionHandle shows the error
        /// dialog on this form; the flag starts false so a normal close still asks for
        /// confirmation.
        /// </summary>
        public Form_CabinetToScreen()
		{
			InitializeComponent();

            //程序自身处理非UI线程异常操作
            ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
            _bUIException = false;

            //异常处理事件
            ExceptionHandle.UIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(UIExceptionEventHandler);
            ExceptionHandle.NonUIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(NonUIExceptionEventHandler);
		}

		private void UpdateLanEx(string strTmpCulture)
		{

		}

        /// <summary>
        /// 初始化异常提示框信息
        /// </summary>
        /// <param name="ExceptionMsg"></param>
        /// <param name="isAlert"></param>
        /// <param name="errorNotifyWnd"></param>
        private void InitErrorWindow(string ExceptionMsg, Boolean isAlert, out Form_ErrorNotice errorNotifyWnd)
        {
            // Fills the shared dialog and returns it through the out parameter; the alert flag
            // separates UI-thread errors (true) from the others (false).
            ErrorNoticeDlg.bAlert = isAlert;
            ErrorNoticeDlg.ExceptionMsg = ExceptionMsg;
            ErrorNoticeDlg.SoftwareName = this.Text;
            // Cleared first because the same dialog is reused, so repeated errors do not pile up
            // recipients.
            ErrorNoticeDlg.RecipientEmailList.Clear();
            ErrorNoticeDlg.RecipientEmailList.Add("report1@mail.example");
            ErrorNoticeDlg.RecipientEmailList.Add("report2@mail.example");
            // Version of the running assembly, shown in the report.
            ErrorNoticeDlg.SoftVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            ErrorNoticeDlg.Font = _font;

            errorNotifyWnd = ErrorNoticeDlg;
        }

        public void UIExceptionEventHandler(Object sender, Exception e, string sExceptionMsg)
        {
            Form_ErrorNotice errorNotifyWnd = null;
            InitErrorWindow(sExceptionMsg, true, out errorNotifyWnd);
            // The result decides whether the program ends: Abort means the user chose to quit.
            DialogResult res = errorNotifyWnd.ShowDialog();
            if (res == DialogResult.Abort)
            {
                //用户选择断开链接则整个系统退出，UI未捕捉到系统需要自动退出
                _bUIException = true;
                // The flag is set before closing so that FormClosing skips its confirmation
                // prompt.
                this.Close();
            }

            //add close process text dialog
            CloseProcessingText();
        }

        public void NonUIExceptionEventHandler(Object sender, Exception e, string sExceptionMsg)
        {
            Form_ErrorNotice errorNotifyWnd = null;
            InitErrorWindow(sExceptionMsg, false, out errorNotifyWnd);
            // A non-UI error always ends the process once the dialog is dismissed, whatever the
            // user chose.
            errorNotifyWnd.ShowDialog();

            // Ends the process in three ways in turn; any exception they throw is swallowed so the
            // handler itself raises nothing new.
            try
            {
                _bUIException = true;
                Process.GetCurrentProcess().Close();
                Process.GetCurrentProcess().Kill();
                Application.Exit();
            }
            catch
            {

            }
        }

        private void Form_CabinetToScreen_Load(object sender, EventArgs e)
        {
            // The export button stays hidden.
            button1.Visible = false;

            // Settings come from the XML file named by SysInfo.StrFileName; a null result means
            // none could be read, and defaults are built below.
            configDataAccessor = new Nova.Runtime.Serialization.DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Xml), SysInfo.StrFileName);
            SysData = (SysInfo)configDataAccessor.LoadInfo();
            if (SysData == null)
            {
                SysData = new SysInfo();
                _font = new Font("宋体", 9F);
                sLanResFile = Path.Combine(Application.StartupPath, "lang\\Form_CabinetToScreen.zh-CN.resources");
                // The language is chosen by matching the UI culture's English name; for example,
                // "Chinese (Simplified, PRC)" contains "chinese" and gives zh-CN. Unmatched
                // cultures fall back to zh-CN with the Chinese file set above, and Russian also
                // switches to Tahoma 8.5.
                if (CultureInfo.CurrentUICulture.EnglishName.ToLower().Contains("chinese"))
                {
                    SysData.language = "zh-CN";
                }
                else if (CultureInfo.CurrentUICulture.EnglishName.ToLower().Contains("english"))
                {
                    SysData.language = "en";
                    sLanResFile = Path.Combine(Application.StartupPath, "lang\\Form_CabinetToScreen.en.resources");
                }
                else if (CultureInfo.CurrentUICulture.EnglishName.ToLower().Contains("russian"))
                {
                    SysData.language = "ru";
                    _font = new Font("Tahoma", 8.5F);
                    sLanResFile = Path.Combine(Application.StartupPath, "lang\\Form_CabinetToScreen.ru.resources");
                }
                else
                {
                    SysData.language = "zh-CN";
                }
            }

            // Builds the language submenu and applies the saved or detected language by simulating
            // a click. That click sets langResFile and may replace _font.
            InitLanguageMenu(ToolStripMenuItem_language, SysData.language);

            // Applies sLanResFile to the form's controls and reads the string table from it.
            MultiLanguageUtils.UpdateLanguage(sLanResFile, this);
            MultiLanguageUtils.ReadLanguageResource(sLanResFile, "Form_CabinetToScreen_String", out _infoTable);
            LoadLanguage();

            // Pushes the current font and langResFile down to the embedded control and to the
            // shared message-box settings.
            UpdateFont(_font);
            this.uI_CabToScreen1.WindowsFont = _font;
            this.uI_CabToScreen1.LangResFile = langResFile;
            CustomMessageBox.LangFileName = langResFile;
            CustomMessageBox.WindowFont = _font;

            // With single selection, the delete loop handles at most one row.
            dataGridView_Database.MultiSelect = false;
            dataGridView_Database.Rows.Clear();
            this.button_Delete.Enabled = false;
            // The control stays disabled and empty until at least one database is loaded.
            this.uI_CabToScreen1.Enabled = false;
            this.uI_CabToScreen1.ClearAllInfo();
        }

        private void button_Browser_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Multiselect = true;
            openFile.Filter = str_FilesFilter;
            openFile.Title = str_addDB;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // The files are read on a worker thread while the processing dialog is shown;
                // GetDatabaseInfo closes the dialog when it finishes.
                othread = new Thread(GetDatabaseInfo);
                othread.Start(openFile.FileNames);
                ShowProcessingTextDialog(str_Adding, false);
                // noCabinet holds the paths GetDatabaseInfo could not use, and they are listed
                // together in one prompt.
                if (noCabinet.Count != 0)
                {
                    Nova.CabinetDatabaseManager.frm_Prompt prompt = new Nova.CabinetDatabaseManager.frm_Prompt();
                    prompt.Type = Nova.CabinetDatabaseManager.frm_Prompt.PromptType.notCabinetName;
                    prompt.PromptInfo = noCabinet;
                    prompt.StartPosition = FormStartPosition.CenterParent;
                    prompt.LanguageFile = langResFile;
                    prompt.ShowDialog();
                }

                // The grid is rebuilt from the whole list rather than appended to, so rows and
                // list entries keep the same indexes.
                if (_textBoxShow.Count != 0)
                {
                    dataGridView_Database.Rows.Clear();
                    dataGridView_Database.Rows.Add(_textBoxShow.Count);
                    for (int i = 0; i < _textBoxShow.Count; i++)
                    {
                        dataGridView_Database.Rows[i].Cells["Column_DataBase"].Value = _textBoxShow[i].Trim();
                    }
                    // Row 0 exists here because the list is non-empty. Clearing its selection
                    // makes the user pick a row before deleting.
                    dataGridView_Database.Rows[0].Selected = false;
                    this.uI_CabToScreen1.Enabled = true;
                    this.button_Delete.Enabled = true;
                    // The control receives these same collection instances, so later changes made
                    // here reach it.
                    this.uI_CabToScreen1.AllCabinetInfo = _cabinetInfoFileDic;
                    this.uI_CabToScreen1.TextShowList = _textBoxShow;
                }
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            //为避免删除时出现异常,此时数据库显示列表为空则删除按钮不起作用
            if (dataGridView_Database.Rows.Count == 0 || dataGridView_Database.SelectedRows.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_DeleteNone, str_TiTle, MessageBoxButtons.OK, MessageBoxIconType.None);
                return;
            }

            // Any answer other than Yes leaves the list unchanged.
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConfirmDelete, str_TiTle, MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
            {
                return;
            }

            // MultiSelect is off, so at most one row is selected when the loop starts.
            for (int i = 0; i < dataGridView_Database.SelectedRows.Count; i++)
            {
                int SelRowIndex = dataGridView_Database.SelectedRows[i].Index;
                // The row index equals the list index because the grid is always built from
                // _textBoxShow in order.
                string filePath = _textBoxShow[SelRowIndex];
                // The extension is compared case-insensitively, so ".ncpro" or ".NCPRO" also count
                // as projects.
                if (Path.GetExtension(filePath).ToLower() == ".NCPro".ToLower())
                {
                    ProjectFile project = new ProjectFile();
                    ProjectInfo projectInfo = project.OpenProjectFile(filePath);
                    // When the project file can no longer be opened or lists no databases, its
                    // databases cannot be named, so every loaded database is checked below.
                    if (projectInfo == null || projectInfo.DataBaseFiles == null || projectInfo.DataBaseFiles.Length == 0)
                    {
                        projectInfo = new ProjectInfo();
                        projectInfo.DataBaseFiles = _filePathsExist.ToArray();
                    }
                    // A project removes the databases it references, except one that another row
                    // still loads, on its own or through another project.
                    for (int j = 0; j < projectInfo.DataBaseFiles.Length; j++)
                    {
                        if (IsLoadedByOtherRow(projectInfo.DataBaseFiles[j], filePath))
                        {
                            continue;
                        }
                        // Remove does nothing for a path that is not present, which happens when a
                        // project lists a database that failed to load.
                        _cabinetInfoFileDic.Remove(projectInfo.DataBaseFiles[j]);
                        _filePathsExist.Remove(projectInfo.DataBaseFiles[j]);
                    }
                }
                else if (!IsLoadedByOtherRow(filePath, filePath))
                {
                    // Reached when no other row keeps this database loaded. With both arguments
                    // equal, the first test in IsLoadedByOtherRow is always false, so only a
                    // project listing can keep it.
                    _cabinetInfoFileDic.Remove(filePath);
                    _filePathsExist.Remove(filePath);
                }
                // The row's entry is removed even if some of its databases stay loaded through
                // other rows.
                _textBoxShow.Remove(filePath);
                dataGridView_Database.Rows.RemoveAt(SelRowIndex);
            }

            // Reassigned so the control picks up the changed collections.
            this.uI_CabToScreen1.AllCabinetInfo = _cabinetInfoFileDic;
            this.uI_CabToScreen1.TextShowList = _textBoxShow;

            // Once no rows remain, the control is cleared and delete is disabled, as at load.
            if (_textBoxShow.Count == 0)
            {
                this.button_Delete.Enabled = false;
                this.uI_CabToScreen1.Enabled = false;
                this.uI_CabToScreen1.ClearAllInfo();
            }
        }

        /// <summary>
        /// 数据库是否仍由被删除行以外的行载入(单独载入或由工程文件载入)
        /// </summary>
        private bool IsLoadedByOtherRow(string dbPath, string deletedPath)
        {
            // The first test asks whether the database is itself another row; this is excluded
            // when it is the row being deleted. For the second test, FindProjectListing is given
            // the rows, dbPath and deletedPath, and any non-null result counts as still loaded.
            // Example: with rows A.db and P.NCPro, where P lists A.db and B.db, deleting P keeps
            // A.db by the first test and drops B.db unless the second test holds.
            return (dbPath != deletedPath && _textBoxShow.Contains(dbPath))
                || new ProjectFile().FindProjectListing(_textBoxShow, dbPath, deletedPath) != null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            //保存当前选中语言的文本到语言文件
            FormLanguageFile.ExportFormLanguage(this, @"F:\frmMain.txt");
        }

        private void Form_CabinetToScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After an exception handler sets the flag, the window closes without asking.
            if (!_bUIException)
            {
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this, str_ConfirmClose, str_TiTle, MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;        //用户选择no，则保持原状进行
                }
            }
        }

        /// <summary>
        /// 更新控件外观
        /// </summary>
        /// <param name="f"></param>
        private void UpdateFont(Font f)
        {
            // Sets the font on the form and on each named control one by one, including the
            // embedded control's WindowsFont.
            this.Font = f;
            this.groupBox_LoadFiles.Font = f;
            this.dataGridView_Database.Font = f;
            this.ToolStripMenuItem_language.Font = f;
            this.button_Browser.Font = f;
            this.button_Delete.Font = f;
            this.uI_CabToScreen1.Font = f;
            this.uI_CabToScreen1.WindowsFont = f;
            ToolStripMenuItem_Documents.Font = f;
        }

        /// <summary>
        /// 加载语言,要加载的控件只加载文本即可
        /// </summary>
        private void LoadLanguage()
        {
            // Each string is replaced only when the table has its key, which is the field name
            // lower-cased, such as "str_confirmdelete". A missing key or a null table keeps the
            // current text.
            if (_infoTable != null)
            {
                if (_infoTable.Contains("str_ConfirmDelete".ToLower()))
                {
                    str_ConfirmDelete = (string)_infoTable["str_ConfirmDelete".ToLower()];
                }
                if (_infoTable.Contains("str_ConfirmClose".ToLower()))
                {
                    str_ConfirmClose = (string)_infoTable["str_ConfirmClose".ToLower()];
                }
                if (_infoTable.Contains("str_TiTle".ToLower()))
                {
                    str_TiTle = (string)_infoTable["str_TiTle".ToLower()];
                }
                if (_infoTable.Contains("str_FilesFilter".ToLower()))
                {
                    str_FilesFilter = (string)_infoTable["str_FilesFilter".ToLower()];
                }
                if (_infoTable.Contains("str_addDB".ToLower()))
                {
                    str_addDB = (string)_infoTable["str_addDB".ToLower()];
                }
                if (_infoTable.Contains("str_Adding".ToLower()))
                {
                    str_Adding = (string)_infoTable["str_Adding".ToLower()];
                }
                if (_infoTable.Contains("str_DBMax".ToLower()))
                {
                    str_DBMax = (string)_infoTable["str_DBMax".ToLower()];
                }
                if (_infoTable.Contains("str_DeleteNone".ToLower()))
                {
                    str_DeleteNone = (string)_infoTable["str_DeleteNone".ToLower()];
                }
            }
        }

        /// <summary>
        /// 多语言选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newCultureItem_Click(object sender, EventArgs e)
        {
            // A null sender is ignored.
            if (sender == null)
            {
                return;
            }
            string sText = (sender as ToolStripMenuItem).Text;
            // The default-language item only records the choice. Nothing is saved and no resource
            // is loaded, so langResFile keeps its previous value.
            if (sText == SysInfo.DEFAULT_LANGUAGE)
            {
                SysData.language = sText;
                return;
            }

            // The font is chosen from the whole menu text before the code is cut out; any text
            // containing "ru" gets Tahoma 8.5.
            if (sText.Contains("ru"))
            {
                _font = new Font("Tahoma", 8.5F);
            }
            else
            {
                _font = new Font("宋体", 9F);
            }

            // Cuts out the code between the last '(' and the last ')'. For example, "English
            // (United States)(en-US)" becomes "en-US)" after the first Remove and "en-US" after
            // the second; the last parenthesis is used because native names can contain their own.
            sText = sText.Remove(0, sText.LastIndexOf('(') + 1);
            sText = sText.Remove(sText.LastIndexOf(')'));

            SysData.language = sText;
            // Saved before loading, so the choice persists even if the resource below fails to
            // apply.
            configDataAccessor.SaveInfo(SysData);
            // For example, the code "en" gives LangPath + "Form_CabinetToScreen.en.resources", the
            // same naming that InitLanguageMenu scans for.
            langResFile = SysInfo.LangPath + @"Form_CabinetToScreen." + sText + ".resources";

            // Any failure while applying the resource is shown in a message box instead of
            // propagating.
            try
            {
                CustomMessageBox.LangFileName = langResFile;
                CustomMessageBox.WindowFont = _font;
                MultiLanguageUtils.UpdateLanguage(langResFile, this);

                MultiLanguageUtils.ReadLanguageResource(langResFile, "Form_CabinetToScreen_String", out _infoTable);
                LoadLanguage();

                UpdateFont(_font);
                this.uI_CabToScreen1.WindowsFont = _font;
                this.uI_CabToScreen1.LangResFile = langResFile;
                CustomMessageBox.LangFileName = langResFile;
                CustomMessageBox.WindowFont = _font;
            }
            catch (Exception er)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, er.Message);
            }

            Refresh();
        }


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="langMenu"></param>
        /// <param name="curLanguage"></param>
        private void InitLanguageMenu(ToolStripMenuItem langMenu, string curLanguage)
        {
            ToolStripMenuItem curMenu = null;
            bool existCurLan = false;

            //查找当前目录下的语言文件
            try
            {
                // Every file in the language folder is examined. A missing folder, or a name that
                // is not a valid culture, throws and ends the scan, keeping the items added so
                // far.
                string[] allfile = System.IO.Directory.GetFiles(SysInfo.LangPath);

                foreach (string sfile in allfile)
                {
                    string sExtensionName = Path.GetExtension(sfile);
                    // The extension match is case-sensitive.
                    if (sExtensionName == ".resources")
                    {
                        //截取语言文件字符串
                        string sText = Path.GetFileNameWithoutExtension(sfile);
                        // The culture code is what follows the first dot of the name:
                        // "Form_CabinetToScreen.zh-CN" gives "zh-CN".
                        sText = sText.Remove(0, sText.IndexOf('.') + 1);
                        //获取所在地区信息
                        CultureInfo cInfo = new CultureInfo(sText);
                        string sDispText = cInfo.NativeName + @"(" + sText + @")";
                        //添加子菜单按钮
                        ToolStripMenuItem newCultureSubMenuItem = new ToolStripMenuItem(sDispText);
                        newCultureSubMenuItem.Click += new EventHandler(newCultureItem_Click);
                        langMenu.DropDownItems.Add(newCultureSubMenuItem);

                        //判断是否已有被选中的子菜单项
                        if (sText.ToLower() == curLanguage.ToLower())
                        {
                            curMenu = newCultureSubMenuItem;
                            existCurLan = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName + e.Message);
            }


            if (existCurLan == false)            //语言文件中不存在保存的当前语言选项，则添加缺省语言选项
            {
                //添加缺省中文语言
                curMenu = new ToolStripMenuItem(SysInfo.DEFAULT_LANGUAGE);
                curMenu.CheckOnClick = true;
                curMenu.Click += new EventHandler(newCultureItem_Click);
                langMenu.DropDownItems.Add(curMenu);
            }

            // The chosen item is clicked in code, which applies the language at startup as a user
            // click would.
            newCultureItem_Click(curMenu, new EventArgs());
        }

        #region 界面窗体的进度条线程控制

        /// <summary>
        /// Delegates used to re-enter the methods below on the UI thread.
        /// </summary>
        delegate void NoParasDelegate();
        delegate void ShowProcessTextDelegate(string processText, bool isShowCancelBtn);
        delegate void RefreshProcessTextDelegate(string processText);

        /// <summary>
        /// 显示处理中提示框
        /// </summary>
        /// <param name="processText">处理文本</param>
        /// <param name="isShowCancelBtn">是否支持取消功能</param>
        private void ShowProcessingTextDialog(string processText, bool isShowCancelBtn)
        {
            // When called from another thread, the call is queued with BeginInvoke and returns at
            // once; the dialog is shown later on the UI thread.
            if (this.InvokeRequired)
            {
                ShowProcessTextDelegate _ShowProcessTextDelegate = new ShowProcessTextDelegate(ShowProcessingTextDialog);
                this.BeginInvoke(_ShowProcessTextDelegate, processText, isShowCancelBtn);

                return;
            }

            // A null or disposed dialog is replaced, and a visible one is closed and replaced too,
            // so each call shows a fresh dialog.
            if (_frmProcessing == null || _frmProcessing.IsDisposed)
            {
                _frmProcessing = new Form_Processing();
                _frmProcessing.Font = _font;
                _frmProcessing.LangResFile = langResFile;
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }

            if (_frmProcessing.Visible)
            {
                _frmProcessing.Close();
                _frmProcessing = new Form_Processing();
                _frmProcessing.Font = _font;
                _frmProcessing.LangResFile = langResFile;
                _frmProcessing.ExitEvent += new EventHandler(_frmProcessing_ExitEvent);
            }

            _frmProcessing.IsShowCancelButton = isShowCancelBtn;
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName + ">>>ShowProcessingTextDialog>>>>" + processText);
            _frmProcessing.ShowProcessTextDialog(this, processText);

            // Processes pending messages so the dialog paints before the caller continues.
            Application.DoEvents();
        }

        /// <summary>
        /// 窗口关闭时关闭等待操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _frmProcessing_ExitEvent(object sender, EventArgs e)
        {
            // Records in _isExit that the processing dialog raised its exit event.
            _isExit = true;
        }

        /// <summary>
        /// 刷新处理文本
        /// </summary>
        /// <param name="processText"></param>
        private void RefreshProcessText(string processText)
        {
            // As in ShowProcessingTextDialog, the call is queued asynchronously when made off the
            // UI thread.
            if (this.InvokeRequired)
            {
                RefreshProcessTextDelegate _RefreshProcessTextDelegate = new RefreshProcessTextDelegate(RefreshProcessText);
                this.BeginInvoke(_RefreshProcessTextDelegate, processText);

                return;
            }

            // There is nothing to update when no dialog is showing.
            if (_frmProcessing == null || _frmProcessing.IsDisposed || !_frmProcessing.Visible)
            {
                return;
            }
            Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName + ">>>RefreshProcessText>>>>" + processText);
       
            _frmProcessing.RefreshText(this, processText);
        }

        /// <summary>
        /// 关闭处理中提示框
        /// </summary>
        private void CloseProcessingText()
        {
            // Unlike the other two methods, this one uses Invoke, so a calling worker thread waits
            // until the dialog is closed.
            if (this.InvokeRequired)
            {
                NoParasDelegate _NotParasDelegate = new NoParasDelegate(CloseProcessingText);
                this.Invoke(_NotParasDelegate, null);
            }
            else
            {
                if (_frmProcessing != null)
                {
                    _frmProcessing.Hide();
                    _frmProcessing.Close();
                }
                // Cleared so the next ShowProcessingTextDialog creates a new dialog.
                _frmProcessing = null;
            }
        }

        #endregion

        /// <summary>
        /// 加载所选数据库及工程文件中的箱体信息
        /// </summary>
        /// <param name="filePaths"></param>
        private void GetDatabaseInfo(object filePaths)
        {
            // Runs on the worker thread started by button_Browser_Click, and the argument is the
            // dialog's file-name array. Projects are handled in the first pass and all other files
            // in a second pass, in their original order.
            string[] paths = filePaths as string[];
            List<string> CCDBPaths = new List<string>();
            // Only failures from this batch are reported, while successes accumulate across
            // batches in the shared collections.
            noCabinet.Clear();
            for (int i = 0; i < paths.Length; i++)
            {
                if (Path.GetExtension(paths[i]).ToLower() == ".NCPro".ToLower())
                {
                    ProjectFile project = new ProjectFile();
                    ProjectInfo projectInfo = project.OpenProjectFile(paths[i]);
                    // A project that cannot be opened, or that lists no databases, is reported and
                    // skipped.
                    if (projectInfo == null)
                    {
                        noCabinet.Add(paths[i]);
                        continue;
                    }
                    else if (projectInfo.DataBaseFiles == null || projectInfo.DataBaseFiles.Length == 0)
                    {
                        noCabinet.Add(paths[i]);
                        continue;
                    }
                    // Counts the databases read from this project.
                    int k = 0;
                    for (int j = 0; j < projectInfo.DataBaseFiles.Length; j++)
                    {
                        // A missing or unreadable database reports the project and skips its
                        // remaining databases, while those already read stay loaded. Example: with
                        // three databases where the second is missing, the first is loaded, k is
                        // 1, and the project is both reported and listed.
                        if (!File.Exists(projectInfo.DataBaseFiles[j]))
                        {
                            noCabinet.Add(paths[i]);
                            break;
                        }
                        CabinetInfo cabinetInfo;
                        CabinetDBOperateResType resType = GetOneDBInfo(projectInfo.DataBaseFiles[j], out cabinetInfo);
                        if (resType != CabinetDBOperateResType.OperateSuccessful)
                        {
                            noCabinet.Add(paths[i]);
                            break;
                        }
                        // A database already loaded, on its own or through another project, keeps
                        // its first CabinetInfo; this check also stops Dictionary.Add from
                        // throwing on a duplicate key.
                        if (!_filePathsExist.Contains(projectInfo.DataBaseFiles[j]))
                        {
                            _cabinetInfoFileDic.Add(projectInfo.DataBaseFiles[j], cabinetInfo);
                            _filePathsExist.Add(projectInfo.DataBaseFiles[j]);
                        }
                        k++;
                    }
                    // The project is listed if at least one of its databases was read.
                    if (k != 0)
                    {
                        if (!_textBoxShow.Contains(paths[i]))
                        {
                            _textBoxShow.Add(paths[i]);
                        }
                    }
                }
                else
                {
                    // Any other extension is treated as a database file.
                    CCDBPaths.Add(paths[i]);
                }
            }
            if (CCDBPaths.Count != 0)
            {
                for (int i = 0; i < CCDBPaths.Count; i++)
                {
                    CabinetInfo cabinetInfo;
                    CabinetDBOperateResType resType = GetOneDBInfo(CCDBPaths[i], out cabinetInfo);
                    if (resType != CabinetDBOperateResType.OperateSuccessful)
                    {
                        noCabinet.Add(CCDBPaths[i]);
                        continue;
                    }
                    if (!_filePathsExist.Contains(CCDBPaths[i]))
                    {
                        _cabinetInfoFileDic.Add(CCDBPaths[i], cabinetInfo);
                        _filePathsExist.Add(CCDBPaths[i]);
                    }
                    // Duplicates are skipped, so picking the same file twice leaves one row.
                    if (!_textBoxShow.Contains(CCDBPaths[i]))
                    {
                        _textBoxShow.Add(CCDBPaths[i]);
                    }
                }
            }
            // Closes the processing dialog from this thread, waiting until the UI thread has done
            // so.
            CloseProcessingText();
        }

        /// <summary>
        /// 读取一个数据库中的箱体信息
        /// </summary>
        /// <param name="path"></param>
        /// <param name="cabinetInfo"></param>
        private CabinetDBOperateResType GetOneDBInfo(string path, out CabinetInfo cabinetInfo)
        {
            // Wraps the cabinets of one file in a CabinetInfo of type LEVEL. Cabinets is set
            // whatever the result, and callers discard it unless the result is OperateSuccessful.
            cabinetInfo = new CabinetInfo();
            cabinetInfo.Type = EnumFileType.LEVEL;
            Dictionary<string, OneCabinetInfo> cabinets;
            CabinetDBOperateResType resType = cabinetAccessor.GetAllCabinetSize(path, out cabinets);
            cabinetInfo.Cabinets = cabinets;
            return resType;
        }

        private void ToolStripMenuItem_Documents_Click(object sender, EventArgs e)
        {
            string fileName;
            // Any language code containing "zh" gets the Chinese manual, and every other language
            // gets the English one.
            if (SysData.language.ToLower().Contains("zh"))
            {
                fileName = Path.Combine(Application.StartupPath, @"Documents\箱体转全屏使用说明书-V2.0.pdf");
            }
            else
            {
                fileName = Path.Combine(Application.StartupPath, @"Documents\Cabinet To Screen Operation Instruction-V2.0.pdf");
            }

            // Opens the manual through the shell only when the file exists; otherwise the click
            // does nothing.
            if (File.Exists(fileName))
            {
                Process.Start(fileName);
            }
        }
    }
}
