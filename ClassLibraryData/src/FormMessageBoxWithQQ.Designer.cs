namespace ClassLibraryData
{
    partial class FormMessageBoxWithQQ
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessageBoxWithQQ));
            this.panel顶部 = new System.Windows.Forms.Panel();
            this.label标题 = new System.Windows.Forms.Label();
            this.panel底部 = new System.Windows.Forms.Panel();
            this.button确定 = new System.Windows.Forms.Button();
            this.webBrowserQQ = new System.Windows.Forms.WebBrowser();
            this.richTextBox提示信息 = new System.Windows.Forms.RichTextBox();
            this.pictureBox信息 = new System.Windows.Forms.PictureBox();
            this.label提示信息 = new System.Windows.Forms.Label();
            this.linkLabel显示详细信息 = new System.Windows.Forms.LinkLabel();
            this.pictureBox错误 = new System.Windows.Forms.PictureBox();
            this.panel顶部.SuspendLayout();
            this.panel底部.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox信息)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox错误)).BeginInit();
            this.SuspendLayout();
            // 
            // panel顶部
            // 
            this.panel顶部.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel顶部.Controls.Add(this.label标题);
            this.panel顶部.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel顶部.Location = new System.Drawing.Point(0, 0);
            this.panel顶部.Name = "panel顶部";
            this.panel顶部.Size = new System.Drawing.Size(554, 45);
            this.panel顶部.TabIndex = 56;
            // 
            // label标题
            // 
            this.label标题.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label标题.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label标题.Location = new System.Drawing.Point(0, 0);
            this.label标题.Name = "label标题";
            this.label标题.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label标题.Size = new System.Drawing.Size(554, 45);
            this.label标题.TabIndex = 0;
            this.label标题.Text = "请注意以下信息";
            this.label标题.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel底部
            // 
            this.panel底部.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panel底部.Controls.Add(this.button确定);
            this.panel底部.Controls.Add(this.webBrowserQQ);
            this.panel底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel底部.Location = new System.Drawing.Point(0, 238);
            this.panel底部.Margin = new System.Windows.Forms.Padding(5);
            this.panel底部.Name = "panel底部";
            this.panel底部.Size = new System.Drawing.Size(554, 68);
            this.panel底部.TabIndex = 55;
            // 
            // button确定
            // 
            this.button确定.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button确定.AutoSize = true;
            this.button确定.Location = new System.Drawing.Point(459, 19);
            this.button确定.Margin = new System.Windows.Forms.Padding(5);
            this.button确定.Name = "button确定";
            this.button确定.Size = new System.Drawing.Size(80, 31);
            this.button确定.TabIndex = 0;
            this.button确定.Text = "确定";
            this.button确定.UseVisualStyleBackColor = true;
            this.button确定.Click += new System.EventHandler(this.button确定_Click);
            // 
            // webBrowserQQ
            // 
            this.webBrowserQQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserQQ.Location = new System.Drawing.Point(0, 0);
            this.webBrowserQQ.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserQQ.Name = "webBrowserQQ";
            this.webBrowserQQ.ScriptErrorsSuppressed = true;
            this.webBrowserQQ.ScrollBarsEnabled = false;
            this.webBrowserQQ.Size = new System.Drawing.Size(554, 68);
            this.webBrowserQQ.TabIndex = 2;
            this.webBrowserQQ.Visible = false;
            this.webBrowserQQ.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserQQ_DocumentCompleted);
            // 
            // richTextBox提示信息
            // 
            this.richTextBox提示信息.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox提示信息.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox提示信息.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox提示信息.Location = new System.Drawing.Point(155, 69);
            this.richTextBox提示信息.Name = "richTextBox提示信息";
            this.richTextBox提示信息.ReadOnly = true;
            this.richTextBox提示信息.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox提示信息.Size = new System.Drawing.Size(381, 168);
            this.richTextBox提示信息.TabIndex = 58;
            this.richTextBox提示信息.Text = "这里是提示信息";
            this.richTextBox提示信息.Visible = false;
            // 
            // pictureBox信息
            // 
            this.pictureBox信息.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox信息.Image")));
            this.pictureBox信息.Location = new System.Drawing.Point(14, 69);
            this.pictureBox信息.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox信息.Name = "pictureBox信息";
            this.pictureBox信息.Size = new System.Drawing.Size(128, 128);
            this.pictureBox信息.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox信息.TabIndex = 57;
            this.pictureBox信息.TabStop = false;
            // 
            // label提示信息
            // 
            this.label提示信息.AutoEllipsis = true;
            this.label提示信息.Location = new System.Drawing.Point(155, 91);
            this.label提示信息.MaximumSize = new System.Drawing.Size(385, 0);
            this.label提示信息.Name = "label提示信息";
            this.label提示信息.Size = new System.Drawing.Size(385, 0);
            this.label提示信息.TabIndex = 59;
            this.label提示信息.Text = "提示信息短格式";
            this.label提示信息.TextChanged += new System.EventHandler(this.label提示信息_TextChanged);
            // 
            // linkLabel显示详细信息
            // 
            this.linkLabel显示详细信息.AutoSize = true;
            this.linkLabel显示详细信息.Location = new System.Drawing.Point(434, 201);
            this.linkLabel显示详细信息.Name = "linkLabel显示详细信息";
            this.linkLabel显示详细信息.Size = new System.Drawing.Size(106, 21);
            this.linkLabel显示详细信息.TabIndex = 60;
            this.linkLabel显示详细信息.TabStop = true;
            this.linkLabel显示详细信息.Text = "显示全部信息";
            this.linkLabel显示详细信息.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel显示详细信息_LinkClicked);
            // 
            // pictureBox错误
            // 
            this.pictureBox错误.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox错误.Image")));
            this.pictureBox错误.Location = new System.Drawing.Point(14, 69);
            this.pictureBox错误.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox错误.Name = "pictureBox错误";
            this.pictureBox错误.Size = new System.Drawing.Size(128, 128);
            this.pictureBox错误.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox错误.TabIndex = 61;
            this.pictureBox错误.TabStop = false;
            // 
            // FormMessageBoxWithQQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 306);
            this.Controls.Add(this.linkLabel显示详细信息);
            this.Controls.Add(this.label提示信息);
            this.Controls.Add(this.richTextBox提示信息);
            this.Controls.Add(this.pictureBox信息);
            this.Controls.Add(this.panel顶部);
            this.Controls.Add(this.panel底部);
            this.Controls.Add(this.pictureBox错误);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageBoxWithQQ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示信息";
            this.Load += new System.EventHandler(this.FormMessageBoxWithQQ_Load);
            this.Shown += new System.EventHandler(this.FormMessageBoxWithQQ_Shown);
            this.panel顶部.ResumeLayout(false);
            this.panel底部.ResumeLayout(false);
            this.panel底部.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox信息)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox错误)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel顶部;
        private System.Windows.Forms.Label label标题;
        private System.Windows.Forms.Panel panel底部;
        private System.Windows.Forms.WebBrowser webBrowserQQ;
        private System.Windows.Forms.Button button确定;
        private System.Windows.Forms.RichTextBox richTextBox提示信息;
        private System.Windows.Forms.PictureBox pictureBox信息;
        private System.Windows.Forms.Label label提示信息;
        private System.Windows.Forms.LinkLabel linkLabel显示详细信息;
        private System.Windows.Forms.PictureBox pictureBox错误;
    }
}
