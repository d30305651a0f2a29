/*
 * A modal Yes/No dialog that shows a title and a message and caps the message area's height. It
 * may load a help page into a bottom strip, which appears only if the page loads without an error
 * text. The caller passes the texts and an optional font to the constructor, Load applies them,
 * and the buttons set the result that ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryData
{
    /// <summary>
    /// “是/否”提示框：FormMessageBoxWithQQ 的 YesNo 版本，ShowDialog 返回 DialogResult.Yes 或 DialogResult.No。
    /// </summary>
    public partial class FormMessageBoxWithQQYesNo : Form
    {
        string title;
        string messageText;
        Font messageFont;

        int labelHeight = 90;

        public FormMessageBoxWithQQYesNo(string Tilte, string MessageText, Font MessageFont)
        {
            InitializeComponent();

            title = Tilte;
            messageText = MessageText;
            messageFont = MessageFont;
        }

        private void FormMessageBoxWithQQYesNo_Load(object sender, EventArgs e)
        {
            if (ClassStaticData.SystemParameter.ShowQQ)
            {
                webBrowserQQ.Navigate("http://www.service.example/OnlineService-new2.htm");
            }
            else
            {
                webBrowserQQ.Hide();
            }

            label标题.Text = title;

            label提示信息.AutoSize = true;
            label提示信息.Text = messageText;

            if (messageFont != null)
            {
                label提示信息.Font = messageFont;
            }

            // The label first auto-sizes within its 318-pixel maximum width, so long text wraps
            // and grows taller. Beyond labelHeight (90) it is fixed at that height, and the
            // ellipsis set in the designer marks the cut.
            if (label提示信息.Height > labelHeight)
            {
                label提示信息.AutoSize = false;
                label提示信息.Height = labelHeight;
            }

            // Messages of 30 characters or fewer after trimming get a leading line break, which
            // moves short text down one line beside the icon.
            if (label提示信息.Text.Trim().Length <= 30)
            {
                label提示信息.Text = "\n" + label提示信息.Text;
            }
        }

        private void webBrowserQQ_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string s = webBrowserQQ.DocumentText;

            // The strip stays hidden, as the designer left it, when the page text contains either
            // error phrase.
            if (s.IndexOf("无法显示") < 0 && s.IndexOf("已取消") < 0)
            {
                webBrowserQQ.Show();
            }
        }

        private void FormMessageBoxWithQQYesNo_Shown(object sender, EventArgs e)
        {
            // 焦点放在“是”按钮上，回车即选“是”。
            button是.Focus();
        }

        private void button是_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void button否_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
