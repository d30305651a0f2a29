namespace ClassLibraryData
{
    partial class FormMessageBoxWithQQYesNo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessageBoxWithQQYesNo));
            this.panel顶部 = new System.Windows.Forms.Panel();
            this.label标题 = new System.Windows.Forms.Label();
            this.panel底部 = new System.Windows.Forms.Panel();
            this.button是 = new System.Windows.Forms.Button();
            this.button否 = new System.Windows.Forms.Button();
            this.webBrowserQQ = new System.Windows.Forms.WebBrowser();
            this.pictureBox信息 = new System.Windows.Forms.PictureBox();
            this.label提示信息 = new System.Windows.Forms.Label();
            this.panel顶部.SuspendLayout();
            this.panel底部.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox信息)).BeginInit();
            this.SuspendLayout();
            // 
            // panel顶部
            // 
            this.panel顶部.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel顶部.Controls.Add(this.label标题);
            this.panel顶部.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel顶部.Location = new System.Drawing.Point(0, 0);
            this.panel顶部.Name = "panel顶部";
            this.panel顶部.Size = new System.Drawing.Size(454, 45);
            this.panel顶部.TabIndex = 56;
            // 
            // label标题
            // 
            this.label标题.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label标题.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label标题.Location = new System.Drawing.Point(0, 0);
            this.label标题.Name = "label标题";
            this.label标题.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label标题.Size = new System.Drawing.Size(454, 45);
            this.label标题.TabIndex = 0;
            this.label标题.Text = "请确认";
            this.label标题.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel底部
            // 
            this.panel底部.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.panel底部.Controls.Add(this.button是);
            this.panel底部.Controls.Add(this.button否);
            this.panel底部.Controls.Add(this.webBrowserQQ);
            this.panel底部.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel底部.Location = new System.Drawing.Point(0, 166);
            this.panel底部.Margin = new System.Windows.Forms.Padding(5);
            this.panel底部.Name = "panel底部";
            this.panel底部.Size = new System.Drawing.Size(454, 60);
            this.panel底部.TabIndex = 55;
            // 
            // button是
            // 
            this.button是.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button是.AutoSize = true;
            this.button是.Location = new System.Drawing.Point(269, 15);
            this.button是.Margin = new System.Windows.Forms.Padding(5);
            this.button是.Name = "button是";
            this.button是.Size = new System.Drawing.Size(80, 31);
            this.button是.TabIndex = 0;
            this.button是.Text = "是";
            this.button是.UseVisualStyleBackColor = true;
            this.button是.Click += new System.EventHandler(this.button是_Click);
            // 
            // button否
            // 
            this.button否.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button否.AutoSize = true;
            this.button否.Location = new System.Drawing.Point(359, 15);
            this.button否.Margin = new System.Windows.Forms.Padding(5);
            this.button否.Name = "button否";
            this.button否.Size = new System.Drawing.Size(80, 31);
            this.button否.TabIndex = 1;
            this.button否.Text = "否";
            this.button否.UseVisualStyleBackColor = true;
            this.button否.Click += new System.EventHandler(this.button否_Click);
            // 
            // webBrowserQQ
            // 
            this.webBrowserQQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserQQ.Location = new System.Drawing.Point(0, 0);
            this.webBrowserQQ.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserQQ.Name = "webBrowserQQ";
            this.webBrowserQQ.ScriptErrorsSuppressed = true;
            this.webBrowserQQ.ScrollBarsEnabled = false;
            this.webBrowserQQ.Size = new System.Drawing.Size(454, 60);
            this.webBrowserQQ.TabIndex = 2;
            this.webBrowserQQ.Visible = false;
            this.webBrowserQQ.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserQQ_DocumentCompleted);
            // 
            // pictureBox信息
            // 
            this.pictureBox信息.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox信息.Image")));
            this.pictureBox信息.Location = new System.Drawing.Point(14, 57);
            this.pictureBox信息.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox信息.Name = "pictureBox信息";
            this.pictureBox信息.Size = new System.Drawing.Size(96, 96);
            this.pictureBox信息.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox信息.TabIndex = 57;
            this.pictureBox信息.TabStop = false;
            // 
            // label提示信息
            // 
            this.label提示信息.AutoEllipsis = true;
            this.label提示信息.Location = new System.Drawing.Point(122, 65);
            this.label提示信息.MaximumSize = new System.Drawing.Size(318, 0);
            this.label提示信息.Name = "label提示信息";
            this.label提示信息.Size = new System.Drawing.Size(318, 0);
            this.label提示信息.TabIndex = 59;
            this.label提示信息.Text = "提示信息短格式";
            // 
            // FormMessageBoxWithQQYesNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 226);
            this.ControlBox = false;
            this.Controls.Add(this.label提示信息);
            this.Controls.Add(this.pictureBox信息);
            this.Controls.Add(this.panel顶部);
            this.Controls.Add(this.panel底部);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageBoxWithQQYesNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示信息";
            this.Load += new System.EventHandler(this.FormMessageBoxWithQQYesNo_Load);
            this.Shown += new System.EventHandler(this.FormMessageBoxWithQQYesNo_Shown);
            this.panel顶部.ResumeLayout(false);
            this.panel底部.ResumeLayout(false);
            this.panel底部.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox信息)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel顶部;
        private System.Windows.Forms.Label label标题;
        private System.Windows.Forms.Panel panel底部;
        private System.Windows.Forms.WebBrowser webBrowserQQ;
        private System.Windows.Forms.Button button是;
        private System.Windows.Forms.Button button否;
        private System.Windows.Forms.PictureBox pictureBox信息;
        private System.Windows.Forms.Label label提示信息;
    }
}
