namespace ClassLibraryOperation.MerchandiseInfo
{
    partial class FormChooseMerchandiseInMultiCode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseMerchandiseInMultiCode));
            this.buttonChoose = new System.Windows.Forms.Button();
            this.dataGridViewList = new System.Windows.Forms.DataGridView();
            this.商品编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.计量单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.零售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.库存数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.型号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.尺码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.颜色 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品牌 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.厂商 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.labelKeyTip = new System.Windows.Forms.Label();
            this.label店铺仓库提示文字 = new System.Windows.Forms.Label();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.panel顶部 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel仓库店铺信息 = new System.Windows.Forms.FlowLayoutPanel();
            this.label当前店铺仓库 = new System.Windows.Forms.Label();
            this.linkLabel1查看其它店铺仓库 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel底部 = new System.Windows.Forms.Panel();
            this.panel主体 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.panel顶部.SuspendLayout();
            this.flowLayoutPanel仓库店铺信息.SuspendLayout();
            this.panel底部.SuspendLayout();
            this.panel主体.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonChoose
            // 
            this.buttonChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonChoose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonChoose.Location = new System.Drawing.Point(350, 18);
            this.buttonChoose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(100, 30);
            this.buttonChoose.TabIndex = 5;
            this.buttonChoose.Text = "选择&S";
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            this.buttonChoose.MouseLeave += new System.EventHandler(this.buttonChoose_MouseLeave);
            this.buttonChoose.MouseHover += new System.EventHandler(this.buttonChoose_MouseHover);
            this.buttonChoose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonChoose_MouseMove);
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
            this.商品编号,
            this.商品名称,
            this.计量单位,
            this.零售价,
            this.库存数量,
            this.规格,
            this.型号,
            this.尺码,
            this.颜色,
            this.品牌,
            this.厂商});
            this.dataGridViewList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewList.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(974, 467);
            this.dataGridViewList.TabIndex = 1;
            this.dataGridViewList.Text = "dataGridView1";
            this.dataGridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);
            this.dataGridViewList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewList_ColumnWidthChanged);
            this.dataGridViewList.Sorted += new System.EventHandler(this.dataGridViewList_Sorted);
            this.dataGridViewList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewList_KeyDown);
            this.dataGridViewList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewList_MouseDown);
            // 
            // 商品编号
            // 
            this.商品编号.DataPropertyName = "商品编号";
            this.商品编号.HeaderText = "商品编号";
            this.商品编号.Name = "商品编号";
            this.商品编号.ReadOnly = true;
            this.商品编号.Width = 80;
            // 
            // 商品名称
            // 
            this.商品名称.DataPropertyName = "商品名称";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle2;
            this.商品名称.HeaderText = "商品名称";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            this.商品名称.Width = 200;
            // 
            // 计量单位
            // 
            this.计量单位.DataPropertyName = "计量单位";
            this.计量单位.HeaderText = "单位";
            this.计量单位.Name = "计量单位";
            this.计量单位.ReadOnly = true;
            this.计量单位.Width = 60;
            // 
            // 零售价
            // 
            this.零售价.DataPropertyName = "零售价";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = null;
            this.零售价.DefaultCellStyle = dataGridViewCellStyle3;
            this.零售价.HeaderText = "零售价";
            this.零售价.Name = "零售价";
            this.零售价.ReadOnly = true;
            // 
            // 库存数量
            // 
            this.库存数量.DataPropertyName = "总库存数量";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "0.######";
            this.库存数量.DefaultCellStyle = dataGridViewCellStyle4;
            this.库存数量.HeaderText = "库存数量";
            this.库存数量.Name = "库存数量";
            this.库存数量.ReadOnly = true;
            this.库存数量.Width = 120;
            // 
            // 规格
            // 
            this.规格.DataPropertyName = "规格";
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            // 
            // 型号
            // 
            this.型号.DataPropertyName = "型号";
            this.型号.HeaderText = "型号";
            this.型号.Name = "型号";
            this.型号.ReadOnly = true;
            // 
            // 尺码
            // 
            this.尺码.DataPropertyName = "尺码";
            this.尺码.HeaderText = "尺码";
            this.尺码.Name = "尺码";
            this.尺码.ReadOnly = true;
            // 
            // 颜色
            // 
            this.颜色.DataPropertyName = "颜色";
            this.颜色.HeaderText = "颜色";
            this.颜色.Name = "颜色";
            this.颜色.ReadOnly = true;
            // 
            // 品牌
            // 
            this.品牌.DataPropertyName = "品牌";
            this.品牌.HeaderText = "品牌";
            this.品牌.Name = "品牌";
            this.品牌.ReadOnly = true;
            this.品牌.Width = 150;
            // 
            // 厂商
            // 
            this.厂商.DataPropertyName = "厂商";
            this.厂商.HeaderText = "厂商";
            this.厂商.Name = "厂商";
            this.厂商.ReadOnly = true;
            // 
            // buttoncancel
            // 
            this.buttoncancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttoncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttoncancel.Location = new System.Drawing.Point(525, 18);
            this.buttoncancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(100, 30);
            this.buttoncancel.TabIndex = 6;
            this.buttoncancel.Text = "取消&Q";
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            this.buttoncancel.MouseLeave += new System.EventHandler(this.buttoncancel_MouseLeave);
            this.buttoncancel.MouseHover += new System.EventHandler(this.buttoncancel_MouseHover);
            this.buttoncancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttoncancel_MouseMove);
            // 
            // labelKeyTip
            // 
            this.labelKeyTip.BackColor = System.Drawing.SystemColors.Info;
            this.labelKeyTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelKeyTip.Location = new System.Drawing.Point(921, 713);
            this.labelKeyTip.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelKeyTip.Name = "labelKeyTip";
            this.labelKeyTip.Size = new System.Drawing.Size(85, 25);
            this.labelKeyTip.TabIndex = 71;
            this.labelKeyTip.Text = "Ctrl+Z";
            this.labelKeyTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelKeyTip.Visible = false;
            // 
            // label店铺仓库提示文字
            // 
            this.label店铺仓库提示文字.AutoSize = true;
            this.label店铺仓库提示文字.Location = new System.Drawing.Point(320, 8);
            this.label店铺仓库提示文字.Margin = new System.Windows.Forms.Padding(4, 8, 4, 0);
            this.label店铺仓库提示文字.Name = "label店铺仓库提示文字";
            this.label店铺仓库提示文字.Size = new System.Drawing.Size(71, 20);
            this.label店铺仓库提示文字.TabIndex = 72;
            this.label店铺仓库提示文字.Text = "店铺/仓库";
            this.label店铺仓库提示文字.Visible = false;
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.FormattingEnabled = true;
            this.comboBoxWarehouse.Location = new System.Drawing.Point(399, 5);
            this.comboBoxWarehouse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(154, 28);
            this.comboBoxWarehouse.TabIndex = 73;
            this.comboBoxWarehouse.Visible = false;
            this.comboBoxWarehouse.SelectedIndexChanged += new System.EventHandler(this.comboBoxWarehouse_SelectedIndexChanged);
            // 
            // panel顶部
            // 
            this.panel顶部.Controls.Add(this.flowLayoutPanel仓库店铺信息);
            this.panel顶部.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel顶部.Location = new System.Drawing.Point(0, 0);
            this.panel顶部.Name = "panel顶部";
            this.panel顶部.Size = new System.Drawing.Size(974, 38);
            this.panel顶部.TabIndex = 74;
            // 
            // flowLayoutPanel仓库店铺信息
            // 
            this.flowLayoutPanel仓库店铺信息.Controls.Add(this.label当前店铺仓库);
            this.flowLayoutPanel仓库店铺信息.Controls.Add(this.linkLabel1查看其它店铺仓库);
            this.flowLayoutPanel仓库店铺信息.Controls.Add(this.label店铺仓库提示文字);
            this.flowLayoutPanel仓库店铺信息.Controls.Add(this.comboBoxWarehouse);
            this.flowLayoutPanel仓库店铺信息.Controls.Add(this.label1);
            this.flowLayoutPanel仓库店铺信息.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel仓库店铺信息.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel仓库店铺信息.Name = "flowLayoutPanel仓库店铺信息";
            this.flowLayoutPanel仓库店铺信息.Size = new System.Drawing.Size(974, 38);
            this.flowLayoutPanel仓库店铺信息.TabIndex = 74;
            // 
            // label当前店铺仓库
            // 
            this.label当前店铺仓库.AutoSize = true;
            this.label当前店铺仓库.Location = new System.Drawing.Point(8, 8);
            this.label当前店铺仓库.Margin = new System.Windows.Forms.Padding(8);
            this.label当前店铺仓库.Name = "label当前店铺仓库";
            this.label当前店铺仓库.Size = new System.Drawing.Size(93, 20);
            this.label当前店铺仓库.TabIndex = 74;
            this.label当前店铺仓库.Text = "当前店铺仓库";
            // 
            // linkLabel1查看其它店铺仓库
            // 
            this.linkLabel1查看其它店铺仓库.AutoSize = true;
            this.linkLabel1查看其它店铺仓库.Location = new System.Drawing.Point(117, 8);
            this.linkLabel1查看其它店铺仓库.Margin = new System.Windows.Forms.Padding(8);
            this.linkLabel1查看其它店铺仓库.Name = "linkLabel1查看其它店铺仓库";
            this.linkLabel1查看其它店铺仓库.Size = new System.Drawing.Size(191, 20);
            this.linkLabel1查看其它店铺仓库.TabIndex = 0;
            this.linkLabel1查看其它店铺仓库.TabStop = true;
            this.linkLabel1查看其它店铺仓库.Text = "查看其它店铺仓库的库存情况";
            this.linkLabel1查看其它店铺仓库.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1查看其它店铺仓库_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 44);
            this.label1.Margin = new System.Windows.Forms.Padding(8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(449, 20);
            this.label1.TabIndex = 76;
            this.label1.Text = "说明：这里的店铺/仓库仅用于查看库存数量，不代表出库的店铺仓库。";
            // 
            // panel底部
            // 
            this.panel底部.Controls.Add(this.buttonChoose);
            this.panel底部.Controls.Add(this.buttoncancel);
            this.panel底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel底部.Location = new System.Drawing.Point(0, 505);
            this.panel底部.Name = "panel底部";
            this.panel底部.Size = new System.Drawing.Size(974, 67);
            this.panel底部.TabIndex = 75;
            // 
            // panel主体
            // 
            this.panel主体.Controls.Add(this.dataGridViewList);
            this.panel主体.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel主体.Location = new System.Drawing.Point(0, 38);
            this.panel主体.Name = "panel主体";
            this.panel主体.Size = new System.Drawing.Size(974, 467);
            this.panel主体.TabIndex = 76;
            // 
            // FormChooseMerchandiseInMultiCode
            // 
            this.AcceptButton = this.buttonChoose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttoncancel;
            this.ClientSize = new System.Drawing.Size(974, 572);
            this.ControlBox = false;
            this.Controls.Add(this.panel主体);
            this.Controls.Add(this.panel底部);
            this.Controls.Add(this.panel顶部);
            this.Controls.Add(this.labelKeyTip);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseMerchandiseInMultiCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择商品";
            this.Activated += new System.EventHandler(this.FormChooseMerchandiseInMultiCode_Activated);
            this.Load += new System.EventHandler(this.FormChooseMerchandiseInMultiCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.panel顶部.ResumeLayout(false);
            this.flowLayoutPanel仓库店铺信息.ResumeLayout(false);
            this.flowLayoutPanel仓库店铺信息.PerformLayout();
            this.panel底部.ResumeLayout(false);
            this.panel主体.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonChoose;
        private System.Windows.Forms.DataGridView dataGridViewList;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.Label labelKeyTip;
        private System.Windows.Forms.Label label店铺仓库提示文字;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 计量单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 型号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 尺码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 颜色;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 厂商;
        private System.Windows.Forms.Panel panel顶部;
        private System.Windows.Forms.Panel panel底部;
        private System.Windows.Forms.Panel panel主体;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel仓库店铺信息;
        private System.Windows.Forms.Label label当前店铺仓库;
        private System.Windows.Forms.LinkLabel linkLabel1查看其它店铺仓库;
        private System.Windows.Forms.Label label1;
    }
}
