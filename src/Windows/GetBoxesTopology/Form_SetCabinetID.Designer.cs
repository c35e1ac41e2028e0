namespace Nova.Windows.GetBoxesTopology
{
    partial class Form_SetCabinetID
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
            this.button_Cancel = new VistaButtonTest.VistaButton();
            this.label_ID = new System.Windows.Forms.Label();
            this.textBox_ID = new System.Windows.Forms.TextBox();
            this.button_OK = new VistaButtonTest.VistaButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label_BlankRows = new System.Windows.Forms.Label();
            this.textBox_BlankCols = new Nova.Control.FloatNumberTextbox();
            this.label_BlankCols = new System.Windows.Forms.Label();
            this.textBox_BlankRows = new Nova.Control.FloatNumberTextbox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.Location = new System.Drawing.Point(223, 128);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(79, 30);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_ID
            // 
            this.label_ID.AutoEllipsis = true;
            this.label_ID.Location = new System.Drawing.Point(23, 22);
            this.label_ID.Name = "label_ID";
            this.label_ID.Size = new System.Drawing.Size(75, 18);
            this.label_ID.TabIndex = 1;
            this.label_ID.Text = "Cabinet ID";
            this.label_ID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ID
            // 
            this.textBox_ID.Location = new System.Drawing.Point(104, 21);
            this.textBox_ID.MaxLength = 100;
            this.textBox_ID.Name = "textBox_ID";
            this.textBox_ID.Size = new System.Drawing.Size(104, 21);
            this.textBox_ID.TabIndex = 2;
            this.textBox_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.BackColor = System.Drawing.Color.Transparent;
            this.button_OK.Location = new System.Drawing.Point(140, 128);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(79, 30);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoEllipsis = true;
            this.checkBox1.Location = new System.Drawing.Point(214, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(93, 32);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Set Blank";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label_BlankRows
            // 
            this.label_BlankRows.AutoEllipsis = true;
            this.label_BlankRows.Location = new System.Drawing.Point(7, 49);
            this.label_BlankRows.Name = "label_BlankRows";
            this.label_BlankRows.Size = new System.Drawing.Size(75, 18);
            this.label_BlankRows.TabIndex = 1;
            this.label_BlankRows.Text = "Blank row";
            this.label_BlankRows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_BlankCols
            // 
            this.textBox_BlankCols.DecimalDigitCapacity = -1;
            this.textBox_BlankCols.Location = new System.Drawing.Point(89, 14);
            this.textBox_BlankCols.MaxLength = 10;
            this.textBox_BlankCols.Name = "textBox_BlankCols";
            this.textBox_BlankCols.Size = new System.Drawing.Size(104, 21);
            this.textBox_BlankCols.TabIndex = 2;
            this.textBox_BlankCols.Text = "0";
            this.textBox_BlankCols.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_BlankCols
            // 
            this.label_BlankCols.AutoEllipsis = true;
            this.label_BlankCols.Location = new System.Drawing.Point(7, 15);
            this.label_BlankCols.Name = "label_BlankCols";
            this.label_BlankCols.Size = new System.Drawing.Size(75, 18);
            this.label_BlankCols.TabIndex = 1;
            this.label_BlankCols.Text = "Blank col";
            this.label_BlankCols.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_BlankRows
            // 
            this.textBox_BlankRows.DecimalDigitCapacity = -1;
            this.textBox_BlankRows.Location = new System.Drawing.Point(89, 49);
            this.textBox_BlankRows.MaxLength = 10;
            this.textBox_BlankRows.Name = "textBox_BlankRows";
            this.textBox_BlankRows.Size = new System.Drawing.Size(104, 21);
            this.textBox_BlankRows.TabIndex = 2;
            this.textBox_BlankRows.Text = "0";
            this.textBox_BlankRows.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_BlankCols);
            this.panel1.Controls.Add(this.label_BlankRows);
            this.panel1.Controls.Add(this.textBox_BlankRows);
            this.panel1.Controls.Add(this.label_BlankCols);
            this.panel1.Location = new System.Drawing.Point(15, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 78);
            this.panel1.TabIndex = 4;
            // 
            // Form_SetCabinetID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(319, 168);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBox_ID);
            this.Controls.Add(this.label_ID);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SetCabinetID";
            this.Text = "Setting Cabinet";
            this.Load += new System.EventHandler(this.Form_SetCabinetID_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private VistaButtonTest.VistaButton button_Cancel;
        private System.Windows.Forms.Label label_ID;
        private System.Windows.Forms.TextBox textBox_ID;
        private VistaButtonTest.VistaButton button_OK;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label_BlankRows;
        private Nova.Control.FloatNumberTextbox textBox_BlankCols;
        private System.Windows.Forms.Label label_BlankCols;
        private Nova.Control.FloatNumberTextbox textBox_BlankRows;
        private System.Windows.Forms.Panel panel1;
    }
}
