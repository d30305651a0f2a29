/*
 * Dialog that shows a message with an information or error picture, a title, a height-limited
 * summary label and a hidden full-text box. The constructor only stores its arguments; the Load
 * handler applies them to the controls, and the link swaps the summary for the full text.
 * webBrowserQQ is navigated only when both the caller's flag and
 * ClassStaticData.SystemParameter.ShowQQ are true. It becomes visible only after a page loads
 * without the texts checked in DocumentCompleted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryData
{
    public partial class FormMessageBoxWithQQ : Form
    {
        string title;
        string messageText;
        string detailMessage;
        Font messageFont;
        bool showQQ;
        MessageBoxIcon messageIcon;

        int labelHeight = 100;

        public FormMessageBoxWithQQ(string Tilte, string MessageText, Font MessageFont, MessageBoxIcon MessageIcon, bool ShowQQ)
        {
            InitializeComponent();

            title = Tilte;
            messageText = MessageText;
            detailMessage = MessageText;
            messageFont = MessageFont;
            messageIcon = MessageIcon;
            showQQ = ShowQQ;

            // When all three texts appear, only the summary is replaced; detailMessage keeps the
            // original text, which the details link still shows.
            if(messageText.IndexOf("服务器无法处理请求")>=0&&messageText.IndexOf("未能找到文件")>=0&&messageText.ToLower().IndexOf(".dll")>=0)
            {
                messageText = "\n操作太频繁了！休息一下吧。\n";
            }
    
        }

        private void FormMessageBoxWithQQ_Load(object sender, EventArgs e)
        { 
            if (showQQ && ClassStaticData.SystemParameter.ShowQQ)
            {
                webBrowserQQ.Navigate("http://www.service.example/OnlineService-new2.htm");
            }
            else
            {
                webBrowserQQ.Hide();
            }

            if (messageFont != null)
            {
                richTextBox提示信息.Font = messageFont;
            }
            
            Do设置显示图片();

            richTextBox提示信息.Text = detailMessage;

            richTextBox提示信息.Visible = false;

            label标题.Text = title;

            label提示信息.AutoSize = true;
            label提示信息.Text = messageText;

            if (messageFont != null)
            {
                label提示信息.Font = messageFont;
            }

            // AutoSize first measures the full text. Above 100 pixels the label is fixed at that
            // height, and AutoEllipsis truncates what does not fit.
            if (label提示信息.Height > labelHeight)
            {
                label提示信息.AutoSize = false;
                label提示信息.Height = labelHeight;
            }

            // A summary of at most 30 characters after trimming gets a leading newline, which
            // moves it one line down.
            if(label提示信息.Text.Trim().Length<=30)
            {
                label提示信息.Text = "\n" + label提示信息.Text;
            }
        }

        private void Do设置显示图片()
        {
            // Any icon other than Information, including Warning or None, shows the error picture.
            if (messageIcon == System.Windows.Forms.MessageBoxIcon.Information)
            {
                pictureBox信息.Show();

                pictureBox错误.Hide(); 
            }
            else
            {
                pictureBox信息.Hide();

                pictureBox错误.Show(); 
            }
        }

        private void webBrowserQQ_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string s = webBrowserQQ.DocumentText;

            // A page containing either "无法显示" or "已取消" keeps the control hidden.
            if(s.IndexOf("无法显示")<0&&s.IndexOf("已取消")<0)
            {
                webBrowserQQ.Show();
            }
        }

        private void FormMessageBoxWithQQ_Shown(object sender, EventArgs e)
        {
            // Focusing the button once the form is shown lets Enter close the dialog.
            button确定.Focus();
        }

        private void button确定_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void label提示信息_TextChanged(object sender, EventArgs e)
        {
 
        }

        private void linkLabel显示详细信息_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This switch works one way only: once the full text is shown, the link hides itself
            // and the summary cannot be brought back.
            label提示信息.Visible = false;
            richTextBox提示信息.Visible = true;
            linkLabel显示详细信息.Visible = false;
        }
    }
}
