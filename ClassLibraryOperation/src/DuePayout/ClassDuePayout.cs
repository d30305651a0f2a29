/*
 * Copies the server address and user info string from a ClassSystemParameter when constructed.
 * SetUserInfoString later overwrites the stored user string, and the server address is left as it
 * was read.
 */
using System;

namespace ClassLibraryOperation.DuePayout
{
    /// <summary>
    /// 应付款付款操作类
    /// </summary>
    public class ClassDuePayout
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassDuePayout(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion

        #region 设置用户信息

        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        #endregion
    }
}
