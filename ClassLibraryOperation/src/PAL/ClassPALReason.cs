/*
 * Holds the server address and user info string copied from a ClassSystemParameter at
 * construction. The user info string can be swapped through SetUserInfoString, while the server
 * address keeps its first value.
 */
using System;

namespace ClassLibraryOperation.PAL
{
    /// <summary>
    /// 商品报损原因操作类
    /// </summary>
    public class ClassPALReason
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassPALReason(ClassSystemParameter SystemParameter)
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
