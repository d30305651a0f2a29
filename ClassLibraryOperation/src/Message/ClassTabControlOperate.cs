/*
 * Makes a TabPage's icon flash by switching its ImageIndex between two values every 500 ms on a
 * background thread until stopChangePageImage clears the shared flag. Each change is marshalled to
 * the UI thread through Invoke. Once stopped, the icon is left on ImageIndexFrom. Starting again
 * while a flash is running starts a second thread that shares the same fields.
 */
using System.Windows.Forms;
using System.Threading; 
using ClassLibraryCommon;

namespace ClassLibraryOperation.Message
{
    //TabControl页签控制
    public class ClassTabControlOperate
    {       
        private bool isChangePageImage;
        private TabPage operatingTabPage;
        private int ImageIndexFrom; //改变之前的图标
        private int ImageIndexTo;   //改变之后的图标

        private string ChatType = "";
        private string ChatObject = "";
        public string ChatInfo = ""; 

        //打开页签闪动
        public void startChanagePageImage(string paraChatType, string paraChatObject, TabPage paraPage, int paraImageIndexFrom, int paraImageIndexTo)
        {
            ChatType = paraChatType;
            ChatObject = paraChatObject;
            // ChatInfo joins the two labels with " - "; for example, "group" and "sales" give
            // "group - sales".
            ChatInfo = ChatType + " - " + ChatObject;
            operatingTabPage = paraPage;
            ImageIndexFrom = paraImageIndexFrom;
            ImageIndexTo = paraImageIndexTo;
            
            Thread TabPageImageChangeThread = new Thread(new ThreadStart(ProcessPageImageChange));
            TabPageImageChangeThread.IsBackground = true;  
            // The flag is set before Start so the loop's first test is already true when the
            // thread begins.
            isChangePageImage = true;
            TabPageImageChangeThread.Start();        
        }

        private void ProcessPageImageChange()
        {
            while (isChangePageImage)
            {
                changeImage();
                Thread.Sleep(500);               

                // If stop was called during the sleep, one more changeImage call runs; its own
                // flag check then puts the icon back on ImageIndexFrom.
                if (!isChangePageImage)
                {
                    changeImage();
                }
            }
        }
       

        //改变页签图表
        private delegate void PageOperate();
        private void changeImage()
        { 
            // Invoke re-enters this method on the thread that owns the tab page and blocks the
            // worker until the change is done.
            if (operatingTabPage.InvokeRequired)
            {
                PageOperate caller = new PageOperate(changeImage);
                operatingTabPage.Invoke(caller);
            }
            else
            { 
                if (operatingTabPage.ImageIndex == ImageIndexFrom)
                {
                    operatingTabPage.ImageIndex = ImageIndexTo;
                }
                else
                {
                    operatingTabPage.ImageIndex = ImageIndexFrom;
                }

                // This runs after the toggle, so once stopping has begun the icon always ends on
                // ImageIndexFrom, whichever way the toggle went.
                if (!isChangePageImage)
                {
                    operatingTabPage.ImageIndex = ImageIndexFrom;
                }
            }    
        }

        //关闭指示
        public void stopChangePageImage()
        {
            isChangePageImage = false;
        }
    }
}
