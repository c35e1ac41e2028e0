namespace Nova.Windows.GetBoxesTopology
{
    partial class UI_CabToScreen
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox_Screen = new System.Windows.Forms.GroupBox();
            this.label_Rows = new System.Windows.Forms.Label();
            this.textBox_Rows = new Nova.Control.FloatNumberTextbox();
            this.label_Cols = new System.Windows.Forms.Label();
            this.textBox_Cols = new Nova.Control.FloatNumberTextbox();
            this.button_SetScreen = new VistaButtonTest.VistaButton();
            this.dataGridView_Screen = new System.Windows.Forms.DataGridView();
            this.button_Convert = new VistaButtonTest.VistaButton();
            this.groupBox_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Screen)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Screen
            // 
            this.groupBox_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Screen.Controls.Add(this.label_Rows);
            this.groupBox_Screen.Controls.Add(this.textBox_Rows);
            this.groupBox_Screen.Controls.Add(this.label_Cols);
            this.groupBox_Screen.Controls.Add(this.textBox_Cols);
            this.groupBox_Screen.Controls.Add(this.button_SetScreen);
            this.groupBox_Screen.Controls.Add(this.dataGridView_Screen);
            this.groupBox_Screen.Controls.Add(this.button_Convert);
            this.groupBox_Screen.Location = new System.Drawing.Point(7, 4);
            this.groupBox_Screen.Name = "groupBox_Screen";
            this.groupBox_Screen.Size = new System.Drawing.Size(900, 570);
            this.groupBox_Screen.TabStop = false;
            this.groupBox_Screen.Text = "屏幕布局";
            // 
            // label_Rows
            // 
            this.label_Rows.AutoEllipsis = true;
            this.label_Rows.Location = new System.Drawing.Point(12, 24);
            this.label_Rows.Name = "label_Rows";
            this.label_Rows.Size = new System.Drawing.Size(110, 18);
            this.label_Rows.Text = "箱体行数";
            this.label_Rows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Rows
            // 
            this.textBox_Rows.DecimalDigitCapacity = -1;
            this.textBox_Rows.Location = new System.Drawing.Point(126, 22);
            this.textBox_Rows.MaxLength = 4;
            this.textBox_Rows.Name = "textBox_Rows";
            this.textBox_Rows.Size = new System.Drawing.Size(70, 21);
            this.textBox_Rows.TabIndex = 0;
            this.textBox_Rows.Text = "1";
            this.textBox_Rows.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Cols
            // 
            this.label_Cols.AutoEllipsis = true;
            this.label_Cols.Location = new System.Drawing.Point(216, 24);
            this.label_Cols.Name = "label_Cols";
            this.label_Cols.Size = new System.Drawing.Size(110, 18);
            this.label_Cols.Text = "箱体列数";
            this.label_Cols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Cols
            // 
            this.textBox_Cols.DecimalDigitCapacity = -1;
            this.textBox_Cols.Location = new System.Drawing.Point(330, 22);
            this.textBox_Cols.MaxLength = 4;
            this.textBox_Cols.Name = "textBox_Cols";
            this.textBox_Cols.Size = new System.Drawing.Size(70, 21);
            this.textBox_Cols.TabIndex = 1;
            this.textBox_Cols.Text = "1";
            this.textBox_Cols.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_SetScreen
            // 
            this.button_SetScreen.BackColor = System.Drawing.Color.Transparent;
            this.button_SetScreen.Location = new System.Drawing.Point(420, 18);
            this.button_SetScreen.Name = "button_SetScreen";
            this.button_SetScreen.Size = new System.Drawing.Size(92, 28);
            this.button_SetScreen.TabIndex = 2;
            this.button_SetScreen.Text = "设置";
            this.button_SetScreen.Click += new System.EventHandler(this.button_SetScreen_Click);
            // 
            // dataGridView_Screen
            // 
            this.dataGridView_Screen.AllowUserToAddRows = false;
            this.dataGridView_Screen.AllowUserToDeleteRows = false;
            this.dataGridView_Screen.AllowUserToResizeRows = false;
            this.dataGridView_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Screen.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_Screen.Location = new System.Drawing.Point(12, 56);
            this.dataGridView_Screen.MultiSelect = false;
            this.dataGridView_Screen.Name = "dataGridView_Screen";
            this.dataGridView_Screen.ReadOnly = true;
            this.dataGridView_Screen.RowHeadersWidth = 50;
            this.dataGridView_Screen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_Screen.Size = new System.Drawing.Size(876, 464);
            this.dataGridView_Screen.TabIndex = 3;
            this.dataGridView_Screen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Screen_CellDoubleClick);
            // 
            // button_Convert
            // 
            this.button_Convert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Convert.BackColor = System.Drawing.Color.Transparent;
            this.button_Convert.Location = new System.Drawing.Point(796, 530);
            this.button_Convert.Name = "button_Convert";
            this.button_Convert.Size = new System.Drawing.Size(92, 28);
            this.button_Convert.TabIndex = 4;
            this.button_Convert.Text = "转换";
            this.button_Convert.Click += new System.EventHandler(this.button_Convert_Click);
            // 
            // UI_CabToScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_Screen);
            this.Name = "UI_CabToScreen";
            this.Size = new System.Drawing.Size(914, 580);
            this.groupBox_Screen.ResumeLayout(false);
            this.groupBox_Screen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Screen)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Screen;
        private System.Windows.Forms.Label label_Rows;
        private Nova.Control.FloatNumberTextbox textBox_Rows;
        private System.Windows.Forms.Label label_Cols;
        private Nova.Control.FloatNumberTextbox textBox_Cols;
        private VistaButtonTest.VistaButton button_SetScreen;
        private System.Windows.Forms.DataGridView dataGridView_Screen;
        private VistaButtonTest.VistaButton button_Convert;
    }
}
