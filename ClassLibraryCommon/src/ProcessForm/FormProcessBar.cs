/*
 * A fixed dialog with a status label and a continuous progress bar. The caller creates it with a
 * title, shows it, and drives it through SetProcess and SetTipText. Each of those calls Refresh so
 * the change repaints at once even while the UI thread is busy with the work.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ComponentModel;

namespace ClassLibraryCommon.ProcessForm
{
    public class FormProcessBar : System.Windows.Forms.Form {
        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label操作状态;
        private System.Windows.Forms.ProgressBar progressBar进度;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProcessBar));
            this.label操作状态 = new System.Windows.Forms.Label();
            this.progressBar进度 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // 操作状态
            // 
            this.label操作状态.Location = new System.Drawing.Point(29, 29);
            this.label操作状态.Name = "label操作状态";
            this.label操作状态.Size = new System.Drawing.Size(597, 42);
            this.label操作状态.TabIndex = 58;
            this.label操作状态.Text = "正在初始化导出操作......";
            // 
            // progressBar进度
            // 
            this.progressBar进度.Location = new System.Drawing.Point(29, 74);
            this.progressBar进度.Name = "progressBar进度";
            this.progressBar进度.Size = new System.Drawing.Size(597, 39);
            this.progressBar进度.Step = 1;
            this.progressBar进度.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar进度.TabIndex = 59;
            // 
            // FormProcessBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 142);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar进度);
            this.Controls.Add(this.label操作状态);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProcessBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在导出数据";
            this.Load += new System.EventHandler(this.FormProcessBar_Load);
            this.ResumeLayout(false);

        }
        #endregion
        public FormProcessBar(string formTitle)
        {
            InitializeComponent();
            this.Text = formTitle;
        }
        #region 窗体加载
        private void FormProcessBar_Load(object sender, System.EventArgs e)
        {
            label操作状态.Text = "正在初始化导出操作......";
        }
        #endregion
        public void SetProcess(int value)
        {
            // No Minimum or Maximum is set, so the ProgressBar defaults of 0 to 100 apply. A value
            // outside that range makes the setter throw ArgumentOutOfRangeException.
            progressBar进度.Value = value;
            progressBar进度.Refresh();
        }
        public void SetTipText(string text)
        {
            label操作状态.Text = text;
            label操作状态.Refresh();
        }
    }
}
