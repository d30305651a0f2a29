/*
 * Keeps the server address and user info string that were copied from the shared system parameter
 * when the object was built.
 */
using System;

namespace ClassLibraryOperation.Security
{
    /// <summary>
    /// 安全设置操作类
    /// </summary>
    public class ClassSecurity
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassSecurity(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion

        #region 设置用户信息

        /// <summary>
        /// Overwrites the user info string that the constructor copied. The server address stays as
        /// it was.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        #endregion
    }
}
