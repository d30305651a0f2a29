namespace ClassLibraryOperation.BargainerInfo
{
    partial class FormChooseBargainerInMultiCode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseBargainerInMultiCode));
            this.buttonChoose = new System.Windows.Forms.Button();
            this.dataGridViewList = new System.Windows.Forms.DataGridView();
            this.往来单位名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.往来单位助记码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.负责人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.联系电话 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.邮政地址 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.panel底部 = new System.Windows.Forms.Panel();
            this.panel主体 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.panel底部.SuspendLayout();
            this.panel主体.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonChoose
            // 
            this.buttonChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonChoose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonChoose.Location = new System.Drawing.Point(230, 18);
            this.buttonChoose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(100, 30);
            this.buttonChoose.TabIndex = 2;
            this.buttonChoose.Text = "选择&S";
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.往来单位名称,
            this.往来单位助记码,
            this.负责人,
            this.联系电话,
            this.邮政地址});
            this.dataGridViewList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewList.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(694, 333);
            this.dataGridViewList.TabIndex = 1;
            this.dataGridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
            this.dataGridViewList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewList_KeyDown);
            // 
            // 往来单位名称
            // 
            this.往来单位名称.DataPropertyName = "往来单位名称";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.往来单位名称.DefaultCellStyle = dataGridViewCellStyle2;
            this.往来单位名称.HeaderText = "往来单位名称";
            this.往来单位名称.Name = "往来单位名称";
            this.往来单位名称.ReadOnly = true;
            this.往来单位名称.Width = 200;
            // 
            // 往来单位助记码
            // 
            this.往来单位助记码.DataPropertyName = "往来单位助记码";
            this.往来单位助记码.HeaderText = "助记码";
            this.往来单位助记码.Name = "往来单位助记码";
            this.往来单位助记码.ReadOnly = true;
            this.往来单位助记码.Width = 80;
            // 
            // 负责人
            // 
            this.负责人.DataPropertyName = "负责人";
            this.负责人.HeaderText = "负责人";
            this.负责人.Name = "负责人";
            this.负责人.ReadOnly = true;
            this.负责人.Width = 80;
            // 
            // 联系电话
            // 
            this.联系电话.DataPropertyName = "联系电话";
            this.联系电话.HeaderText = "联系电话";
            this.联系电话.Name = "联系电话";
            this.联系电话.ReadOnly = true;
            this.联系电话.Width = 120;
            // 
            // 邮政地址
            // 
            this.邮政地址.DataPropertyName = "邮政地址";
            this.邮政地址.HeaderText = "地址";
            this.邮政地址.Name = "邮政地址";
            this.邮政地址.ReadOnly = true;
            this.邮政地址.Width = 200;
            // 
            // buttoncancel
            // 
            this.buttoncancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttoncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttoncancel.Location = new System.Drawing.Point(365, 18);
            this.buttoncancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(100, 30);
            this.buttoncancel.TabIndex = 3;
            this.buttoncancel.Text = "取消&Q";
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // panel底部
            // 
            this.panel底部.Controls.Add(this.buttonChoose);
            this.panel底部.Controls.Add(this.buttoncancel);
            this.panel底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel底部.Location = new System.Drawing.Point(0, 333);
            this.panel底部.Name = "panel底部";
            this.panel底部.Size = new System.Drawing.Size(694, 67);
            this.panel底部.TabIndex = 4;
            // 
            // panel主体
            // 
            this.panel主体.Controls.Add(this.dataGridViewList);
            this.panel主体.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel主体.Location = new System.Drawing.Point(0, 0);
            this.panel主体.Name = "panel主体";
            this.panel主体.Size = new System.Drawing.Size(694, 333);
            this.panel主体.TabIndex = 0;
            // 
            // FormChooseBargainerInMultiCode
            // 
            this.AcceptButton = this.buttonChoose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttoncancel;
            this.ClientSize = new System.Drawing.Size(694, 400);
            this.ControlBox = false;
            this.Controls.Add(this.panel主体);
            this.Controls.Add(this.panel底部);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseBargainerInMultiCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择往来单位";
            this.Load += new System.EventHandler(this.FormChooseBargainerInMultiCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.panel底部.ResumeLayout(false);
            this.panel主体.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonChoose;
        private System.Windows.Forms.DataGridView dataGridViewList;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn 往来单位名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 往来单位助记码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 负责人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn 邮政地址;
        private System.Windows.Forms.Panel panel底部;
        private System.Windows.Forms.Panel panel主体;
    }
}
