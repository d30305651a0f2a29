/*
 * Shows an error dialog for a raw error text, with a title, a server address and a user info
 * string kept for reporting. On load, a hint chosen from the text goes into the label and the full
 * text into a hidden read-only box, and the link and box are restacked below the label. The first
 * link click reveals the box. The second click sends the text to a web service at the stored
 * server address and closes the form, with send errors caught.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ComponentModel;

namespace ClassLibraryCommon
{
    public class FormSCBErrorMessageBox : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabelShowDetail;
        private System.Windows.Forms.Label labelMessagTipe;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RichTextBox richTextBoxMessageDetail;
        private string errorMessageDetail = "";
        private string messageTitle = "错误信息";
        private string currentServerAddress = "";
        private string currentUserInfoString = "";

        public FormSCBErrorMessageBox(string errorMessage, string title, string serverAddress, string userInfoString)
        {
            InitializeComponent();
            this.errorMessageDetail = errorMessage;
            this.messageTitle = title;
            this.currentServerAddress = serverAddress;    // 服务器地址
            this.currentUserInfoString = userInfoString;  // 用户信息
        }

        private void FormSCBErrorMessageBox_Load(object sender, System.EventArgs e)
        {
            this.Text = this.messageTitle;
            this.labelMessagTipe.Text = GetTipMessage(this.errorMessageDetail);
            this.richTextBoxMessageDetail.Text = this.errorMessageDetail;
            // The label is AutoSize with its width capped at 330 by MaximumSize, so a long hint
            // wraps and grows taller; the link is placed 5 pixels below whatever height results.
            this.linkLabelShowDetail.Top = this.labelMessagTipe.Top + this.labelMessagTipe.Height + 5;
            // The box's bottom edge is recorded before its top moves so it stays fixed. Example:
            // the designer bottom is 59 + 158 = 217; if the link sits at top 37 with height 12,
            // the box top becomes 54 and its height 217 - 54 = 163.
            int nHeight = this.richTextBoxMessageDetail.Top + this.richTextBoxMessageDetail.Height;
            this.richTextBoxMessageDetail.Top = this.linkLabelShowDetail.Top + this.linkLabelShowDetail.Height + 5;
            this.richTextBoxMessageDetail.Height = nHeight - this.richTextBoxMessageDetail.Top;
        }
        // 单击【确定】按钮
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        // 详细信息
        private void linkLabelShowDetail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Detail box visibility decides what a click does. The first click only reveals the
            // box and changes the link text. The link is then realigned because AutoSize changes
            // its width with the new text, and its right edge is set to match the box's right
            // edge.
            if (!this.richTextBoxMessageDetail.Visible)
            {
                this.richTextBoxMessageDetail.Visible = true;
                this.linkLabelShowDetail.Text = "向浩莲公司报告此错误";
                this.linkLabelShowDetail.Left = this.richTextBoxMessageDetail.Left + this.richTextBoxMessageDetail.Width - this.linkLabelShowDetail.Width;
                return;
            }
            else
            {
                FeedBackErrorMessage(this.errorMessageDetail);
                this.Close();
            }
        }
        // 报告错误信息
        private void FeedBackErrorMessage(string errorMessageDetail)
        {
            string strMessage = "";
            try
            {
                ClassLibraryCommon.ServiceUser.ServiceUser SCB_User = new ClassLibraryCommon.ServiceUser.ServiceUser();
                string strUrl = SCB_User.Url;
                // ClassData.SetUrl receives the proxy's default URL by ref together with the
                // server address given to the constructor, and the result must be written back to
                // Url before the call.
                ClassData.SetUrl(ref strUrl, this.currentServerAddress);
                SCB_User.Url = strUrl;
                // This is a process-wide ServicePointManager setting, so it also affects later
                // HTTP requests elsewhere in the application, not just this call.
                System.Net.ServicePointManager.Expect100Continue = false;
                SCB_User.FeedBackupErrorMessage(this.currentUserInfoString, System.DateTime.Now, errorMessageDetail, ref strMessage);
            }
            catch (System.Exception exp)
            {
                strMessage += exp.Message;
            }
        }
        // 错误信息友好提示
        private string GetTipMessage(string errorMessageDetail)
        {
            string strMessage = "";
            // The hint is picked by substring match on the detail text, and the first match wins.
            // If neither phrase is present the result is empty and the label shows nothing. A null
            // detail throws here, because IndexOf is called on it.
            if (errorMessageDetail.IndexOf("基础连接") >= 0)
            {
                strMessage += "连接网络服务器失败，请检查是否已经连接Internet。\n\n如果不能解决此问题，您可以和浩莲功能客户服务部门联系（使用“客服在线聊”功能）。";
            }
            else if (errorMessageDetail.IndexOf("客户端发现响应内容类型") >= 0)
            {
                strMessage += "网络服务器正在维护，请稍候再试。\n\n如有需要，您可以和浩莲功能客户服务部门联系（使用“客服在线聊”功能）。";
            }
            return strMessage;
        }

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// The detail box starts hidden and its text is replaced in Load. buttonOK is both
        /// AcceptButton and CancelButton, so Enter and Esc close the dialog as well as a click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSCBErrorMessageBox));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabelShowDetail = new System.Windows.Forms.LinkLabel();
            this.labelMessagTipe = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.richTextBoxMessageDetail = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ClassLibraryCommon.Properties.Resources.SCBMessage;
            this.pictureBox1.Location = new System.Drawing.Point(1, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(177, 210);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabelShowDetail
            // 
            this.linkLabelShowDetail.AutoSize = true;
            this.linkLabelShowDetail.Location = new System.Drawing.Point(458, 44);
            this.linkLabelShowDetail.Name = "linkLabelShowDetail";
            this.linkLabelShowDetail.Size = new System.Drawing.Size(53, 12);
            this.linkLabelShowDetail.TabIndex = 8;
            this.linkLabelShowDetail.TabStop = true;
            this.linkLabelShowDetail.Text = "详细信息";
            this.linkLabelShowDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelShowDetail_LinkClicked);
            // 
            // labelMessagTipe
            // 
            this.labelMessagTipe.AutoSize = true;
            this.labelMessagTipe.Location = new System.Drawing.Point(187, 20);
            this.labelMessagTipe.MaximumSize = new System.Drawing.Size(330, 0);
            this.labelMessagTipe.Name = "labelMessagTipe";
            this.labelMessagTipe.Size = new System.Drawing.Size(53, 12);
            this.labelMessagTipe.TabIndex = 7;
            this.labelMessagTipe.Text = "提示信息";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(214, 233);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // richTextBoxMessageDetail
            // 
            this.richTextBoxMessageDetail.Location = new System.Drawing.Point(189, 59);
            this.richTextBoxMessageDetail.Name = "richTextBoxMessageDetail";
            this.richTextBoxMessageDetail.ReadOnly = true;
            this.richTextBoxMessageDetail.Size = new System.Drawing.Size(322, 158);
            this.richTextBoxMessageDetail.TabIndex = 9;
            this.richTextBoxMessageDetail.TabStop = false;
            this.richTextBoxMessageDetail.Text = "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。"
    + "试算表已经不存在，无法执行保存、编辑等操作。 ";
            this.richTextBoxMessageDetail.Visible = false;
            // 
            // FormSCBErrorMessageBox
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(524, 274);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabelShowDetail);
            this.Controls.Add(this.labelMessagTipe);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.richTextBoxMessageDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSCBErrorMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "错误信息";
            this.Load += new System.EventHandler(this.FormSCBErrorMessageBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
