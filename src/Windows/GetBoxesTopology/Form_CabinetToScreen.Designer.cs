namespace Nova.Windows.GetBoxesTopology
{
    partial class Form_CabinetToScreen
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox_LoadFiles = new System.Windows.Forms.GroupBox();
            this.dataGridView_Database = new System.Windows.Forms.DataGridView();
            this.Column_DataBase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Delete = new VistaButtonTest.VistaButton();
            this.button_Browser = new VistaButtonTest.VistaButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_language = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Documents = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.uI_CabToScreen1 = new UI_CabToScreen();
            this.groupBox_LoadFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Database)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_LoadFiles
            // 
            this.groupBox_LoadFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_LoadFiles.Controls.Add(this.dataGridView_Database);
            this.groupBox_LoadFiles.Controls.Add(this.button_Delete);
            this.groupBox_LoadFiles.Controls.Add(this.button_Browser);
            this.groupBox_LoadFiles.Location = new System.Drawing.Point(17, 27);
            this.groupBox_LoadFiles.Name = "groupBox_LoadFiles";
            this.groupBox_LoadFiles.Size = new System.Drawing.Size(900, 88);
            this.groupBox_LoadFiles.TabIndex = 1;
            this.groupBox_LoadFiles.TabStop = false;
            this.groupBox_LoadFiles.Text = "Cabinet Databases";
            // 
            // dataGridView_Database
            // 
            this.dataGridView_Database.AllowUserToAddRows = false;
            this.dataGridView_Database.AllowUserToDeleteRows = false;
            this.dataGridView_Database.AllowUserToResizeColumns = false;
            this.dataGridView_Database.AllowUserToResizeRows = false;
            this.dataGridView_Database.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Database.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Database.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_Database.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Database.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Database.ColumnHeadersVisible = false;
            this.dataGridView_Database.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DataBase});
            this.dataGridView_Database.Location = new System.Drawing.Point(12, 17);
            this.dataGridView_Database.Name = "dataGridView_Database";
            this.dataGridView_Database.ReadOnly = true;
            this.dataGridView_Database.RowHeadersVisible = false;
            this.dataGridView_Database.RowTemplate.Height = 23;
            this.dataGridView_Database.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Database.Size = new System.Drawing.Size(766, 65);
            this.dataGridView_Database.TabIndex = 3;
            // 
            // Column_DataBase
            // 
            this.Column_DataBase.HeaderText = "Column1";
            this.Column_DataBase.Name = "Column_DataBase";
            this.Column_DataBase.ReadOnly = true;
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Delete.BackColor = System.Drawing.Color.Transparent;
            this.button_Delete.Location = new System.Drawing.Point(790, 51);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(92, 28);
            this.button_Delete.TabIndex = 2;
            this.button_Delete.Text = "Delete";
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Browser
            // 
            this.button_Browser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Browser.BackColor = System.Drawing.Color.Transparent;
            this.button_Browser.Location = new System.Drawing.Point(790, 19);
            this.button_Browser.Name = "button_Browser";
            this.button_Browser.Size = new System.Drawing.Size(92, 28);
            this.button_Browser.TabIndex = 2;
            this.button_Browser.Text = "Browser";
            this.button_Browser.Click += new System.EventHandler(this.button_Browser_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_language,
            this.ToolStripMenuItem_Documents});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.menuStrip1.Size = new System.Drawing.Size(934, 25);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItem_language
            // 
            this.ToolStripMenuItem_language.Name = "ToolStripMenuItem_language";
            this.ToolStripMenuItem_language.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ToolStripMenuItem_language.Size = new System.Drawing.Size(122, 21);
            this.ToolStripMenuItem_language.Text = "language（语言）";
            // 
            // ToolStripMenuItem_Documents
            // 
            this.ToolStripMenuItem_Documents.Name = "ToolStripMenuItem_Documents";
            this.ToolStripMenuItem_Documents.Size = new System.Drawing.Size(80, 21);
            this.ToolStripMenuItem_Documents.Text = "使用说明书";
            this.ToolStripMenuItem_Documents.Click += new System.EventHandler(this.ToolStripMenuItem_Documents_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(539, 134);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(61, 24);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // uI_CabToScreen1
            // 
            this.uI_CabToScreen1.AllCabinetInfo = null;
            this.uI_CabToScreen1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uI_CabToScreen1.BackColor = System.Drawing.Color.AliceBlue;
            this.uI_CabToScreen1.LangResFile = "";
            this.uI_CabToScreen1.Location = new System.Drawing.Point(10, 116);
            this.uI_CabToScreen1.Name = "uI_CabToScreen1";
            this.uI_CabToScreen1.Size = new System.Drawing.Size(914, 580);
            this.uI_CabToScreen1.TabIndex = 0;
            this.uI_CabToScreen1.TextShowList = new System.Collections.Generic.List<string>();
            this.uI_CabToScreen1.WindowsFont = new System.Drawing.Font("宋体", 9F);
            // 
            // Form_CabinetToScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(934, 696);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox_LoadFiles);
            this.Controls.Add(this.uI_CabToScreen1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_CabinetToScreen";
            this.Text = "NovaCLB-CabinetToScreen";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_CabinetToScreen_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CabinetToScreen_FormClosing);
            this.groupBox_LoadFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Database)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI_CabToScreen uI_CabToScreen1;
        private System.Windows.Forms.GroupBox groupBox_LoadFiles;
        private VistaButtonTest.VistaButton button_Browser;
        private VistaButtonTest.VistaButton button_Delete;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_language;
        private System.Windows.Forms.DataGridView dataGridView_Database;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DataBase;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Documents;
    }
}
