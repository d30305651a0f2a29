/*
 * Asks the survey web service whether the current user should be offered the evaluation prompt,
 * and sends the evaluation text back. startCheck runs checkIsShouldShow on a background thread,
 * and the service writes IsShouldShow, MonthAmount and EvaluateID directly through ref arguments.
 * SaveEvaluate then sends whatever EvaluateID holds, so it relies on a check having finished
 * first. Neither method returns a result, so callers learn the outcome only from the public
 * fields.
 */
using ClassLibraryCommon;
using ClassLibraryOperation.Survey;
using System.Net;
using System.Threading;


namespace ClassLibraryOperation.Feedback
{
    public class ClassFeedback
    {
        #region Fields (6) 

        public bool Loaded = false;

        private string ServerAddress = ""; //服务器通讯地址
        /// <summary>
        /// Sent as the first argument of every service call; SetUserInfoString replaces it for
        /// later calls only.
        /// </summary>
        private string UserInfoString = "";  //包含用户的身份信息
        
        /// <summary>
        /// These three fields are filled by the service through ref parameters in
        /// checkIsShouldShow, from the background thread that startCheck creates.
        /// </summary>
        public bool IsShouldShow=false;
        public string EvaluateID="";
        public int MonthAmount=0;

        #endregion Fields 

        #region Constructors (1) 

        public ClassFeedback(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }
        #endregion Constructors 

        #region Methods (4) 

        // Public Methods (4) 
        public void checkIsShouldShow()
        {
            string errorMessage = "";
            try
            {
                WebServiceSurvey WSF = new WebServiceSurvey();
                string address = WSF.Url;
                // The proxy's default URL is passed through ClassData.SetUrl with ServerAddress so
                // the request goes to the configured server.
                ClassData.SetUrl(ref address, ServerAddress);
                WSF.Url = address;
                // Turning off Expect100Continue makes requests send their body at once instead of
                // waiting for a 100-Continue reply; this is a process-wide ServicePointManager
                // setting, not a per-proxy one.
                System.Net.ServicePointManager.Expect100Continue = false;
                WSF.Credentials = CredentialCache.DefaultCredentials;

                //异步方式查找是否需要显示评价按钮，不影响主流程
                if (!WSF.IsShouldShowFeedback(UserInfoString, ref this.IsShouldShow, ref this.MonthAmount, ref this.EvaluateID, ref errorMessage))
                {
                    errorMessage = errorMessage + "错误代码：0907271425。检查是否评价信息失败。\n";
                }
            }
            catch (System.Exception E)
            {
                Loaded = false;
                errorMessage = errorMessage + E.Message;
                errorMessage = errorMessage + "错误代码：0904221323。连接服务器失败。\n";
            } 
        }

        public void SaveEvaluate(string EvaluateContent)
        {
            string errorMessage = "";
            try
            {
                WebServiceSurvey WSF = new WebServiceSurvey();
                string address = WSF.Url;
                ClassData.SetUrl(ref address, ServerAddress);
                WSF.Url = address;
                System.Net.ServicePointManager.Expect100Continue = false;
                WSF.Credentials = CredentialCache.DefaultCredentials;

                // EvaluateID comes from the last completed check; if none has finished yet it is
                // still the empty string it was initialised with.
                WSF.SaveEvaluateContent(UserInfoString,this.EvaluateID,EvaluateContent);
            }
            catch (System.Exception E)
            {
                Loaded = false;
                errorMessage = errorMessage + E.Message;
                errorMessage = errorMessage + "错误代码：0904221323。连接服务器失败。\n";
            } 
         
        }

        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }
        public void startCheck()
        {
            // The check runs off the calling thread so the caller is not held up by the network
            // round trip; IsBackground lets the process exit without waiting for it.
            System.Threading.Thread t = new Thread(new ThreadStart(checkIsShouldShow));
            t.IsBackground = true;
            t.Start();

        }

        #endregion Methods 
    }
}
