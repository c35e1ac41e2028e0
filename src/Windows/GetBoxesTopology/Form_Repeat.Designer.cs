namespace Nova.Windows.GetBoxesTopology
{
    partial class Form_Repeat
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

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label_Tip = new System.Windows.Forms.Label();
            this.listBox_Files = new System.Windows.Forms.ListBox();
            this.button_OK = new VistaButtonTest.VistaButton();
            this.button_Cancel = new VistaButtonTest.VistaButton();
            this.SuspendLayout();
            // 
            // label_Tip
            // 
            this.label_Tip.AutoEllipsis = true;
            this.label_Tip.Location = new System.Drawing.Point(12, 12);
            this.label_Tip.Name = "label_Tip";
            this.label_Tip.Size = new System.Drawing.Size(456, 20);
            this.label_Tip.Text = "以下数据库含有相同的箱体ID，请选择一个：";
            // 
            // listBox_Files
            // 
            this.listBox_Files.HorizontalScrollbar = true;
            this.listBox_Files.Location = new System.Drawing.Point(12, 36);
            this.listBox_Files.Name = "listBox_Files";
            this.listBox_Files.Size = new System.Drawing.Size(456, 134);
            this.listBox_Files.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.Transparent;
            this.button_OK.Location = new System.Drawing.Point(306, 180);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(79, 30);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "确定";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.Location = new System.Drawing.Point(389, 180);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(79, 30);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Form_Repeat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(480, 220);
            this.Controls.Add(this.label_Tip);
            this.Controls.Add(this.listBox_Files);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Repeat";
            this.Text = "箱体ID重复";
            this.Load += new System.EventHandler(this.Form_Repeat_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Tip;
        private System.Windows.Forms.ListBox listBox_Files;
        private VistaButtonTest.VistaButton button_OK;
        private VistaButtonTest.VistaButton button_Cancel;
    }
}
