/*
 * A picker shown when several databases contain the same cabinet ID. The caller sets NamePathList,
 * and optionally TextShow, before showing it. Load lists each path and tags it with the project
 * file that lists it when the database was not loaded on its own. OK stores the chosen path in
 * FilePath and closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and leaves
 * FilePath unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Cabinet.ProjectManage;

namespace Nova.Windows.GetBoxesTopology
{
    /// <summary>
    /// 多个数据库含有同一箱体ID时，选择其中一个
    /// </summary>
    public partial class Form_Repeat : Form
    {
        /// <summary>
        /// 语言文件
        /// </summary>
        public string Lanfile { get; set; }

        /// <summary>
        /// 含有该箱体ID的数据库路径
        /// </summary>
        public List<string> NamePathList { get; set; }

        /// <summary>
        /// 主窗体列出的数据库及工程文件，用于标明数据库来自哪个工程
        /// </summary>
        public List<string> TextShow { get; set; }

        /// <summary>
        /// 选中的数据库路径
        /// </summary>
        public string FilePath { get; set; }

        public Form_Repeat()
        {
            InitializeComponent();
            // TextShow starts empty so ProjectOf can search it even if the caller sets nothing.
            // NamePathList has no default and must be set before Load.
            TextShow = new List<string>();
        }

        private void Form_Repeat_Load(object sender, EventArgs e)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Lanfile, this);
            listBox_Files.Items.Clear();
            foreach (string path in NamePathList)
            {
                // Each list index matches the same index in NamePathList, which button_OK_Click
                // relies on.
                listBox_Files.Items.Add(path + ProjectOf(path));
            }
        }

        /// <summary>
        /// 数据库不是单独载入的时候，标出列出它的工程文件
        /// </summary>
        private string ProjectOf(string dbPath)
        {
            // A path listed directly in TextShow was loaded on its own, so it gets no tag.
            if (TextShow.Contains(dbPath))
            {
                return "";
            }
            // Passing null as exceptPath skips no path, and the first .ncpro entry in TextShow
            // that lists the database wins.
            string project = new ProjectFile().FindProjectListing(TextShow, dbPath, null);
            return project == null ? "" : "  (" + project + ")";
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Without a selection, OK does nothing and the dialog stays open.
            if (listBox_Files.SelectedIndex < 0)
            {
                return;
            }
            FilePath = NamePathList[listBox_Files.SelectedIndex];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
