/*
 * Shows a fixed-size notice that lists database names under a heading chosen by Type. The caller
 * sets Type, PromptInfo and LanguageFile before showing the form. On Load the form picks a font,
 * applies the language file to the controls, replaces its built-in heading texts with any
 * translations found, and then fills the list from PromptInfo. The OK button just closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Nova.CabinetDatabaseManager
{
    public partial class frm_Prompt : Form
    {
        /// <summary>
        /// Selects which of the three heading texts Load puts above the list.
        /// </summary>
        public enum PromptType
        {
            sameName = 0,
            inCompleteName = 1,
            notCabinetName = 2,
        }
        private PromptType type;

        public PromptType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Names to list; Load reads its Count, so it must be assigned before the form is shown.
        /// </summary>
        private List<string> promptInfo;

        public List<string> PromptInfo
        {
            get { return promptInfo; }
            set { promptInfo = value; }
        }

        //lan
        string _languageFile = "";
        /// <summary>
        /// 语言文件
        /// </summary>
        public string LanguageFile
        {
            get { return _languageFile; }
            set { _languageFile = value; }
        }

        /// <summary>
        /// Built-in headings and column text, kept whenever the language table has no entry for
        /// them.
        /// </summary>
        string sameNameTip = "当前列表已存在以下数据库：";
        string notCabinetTip = "以下数据库不是有效的箱体数据库：";
        string str_incompleteTip = "以下数据库信息不完整或者缺失：";
        string str_DBListCol = "数据库列表";

        public frm_Prompt()
        {
            InitializeComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frm_Prompt_Load(object sender, EventArgs e)
        {
            Font font;
            // The test is a substring check on the language file path: any path containing "ru"
            // gets Tahoma 8.5, every other path gets 宋体 9, set on the form and its direct child
            // controls.
            if (_languageFile.Contains("ru"))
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

            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(_languageFile, this);
            Hashtable tempTable;
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(_languageFile, "frm_Prompt_String", out tempTable);
            UpdateLanguage(tempTable);

            // A Type value outside the three cases leaves label1 with the text it already has.
            switch (type)
            {
                case PromptType.sameName:
                    label1.Text = sameNameTip;
                    break;
                case PromptType.inCompleteName:
                    label1.Text = str_incompleteTip;
                    break;
                case PromptType.notCabinetName:
                    label1.Text = notCabinetTip;
                    break;
            }

            // The designer column is replaced by one centred column 1000 pixels wide, wider than
            // the 543-pixel list, so long names are shown in full in Details view and the list
            // scrolls sideways rather than cutting them.
            System.Windows.Forms.ColumnHeader column = new System.Windows.Forms.ColumnHeader();
            column.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            column.Text = str_DBListCol;
            column.Width = 1000;
            listView1.Columns.Clear();
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
            {column});

            listView1.Items.Clear();
            listView1.View = View.Details;

            // One item per string, in list order; duplicate names are added as separate rows.
            for (int i = 0; i < promptInfo.Count; i++)
            {
                listView1.Items.Add(promptInfo[i]);
            }
        }

        /// <summary>
        /// 加入多语言信息
        /// </summary>
        /// <param name="tempTable"></param>
        public void UpdateLanguage(Hashtable tempTable)
        {
            // Keys are looked up in lower case; a missing key leaves the current text unchanged,
            // so an empty table keeps all the built-in strings.
            if (tempTable.ContainsKey("sameNameTip".ToLower()))
            {
                sameNameTip = tempTable["sameNameTip".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("notCabinetTip".ToLower()))
            {
                notCabinetTip = tempTable["notCabinetTip".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_incompleteTip".ToLower()))
            {
                str_incompleteTip = tempTable["str_incompleteTip".ToLower()].ToString();
            }
            if (tempTable.ContainsKey("str_DBListCol".ToLower()))
            {
                str_DBListCol = tempTable["str_DBListCol".ToLower()].ToString();
            }
        }
    }
}
