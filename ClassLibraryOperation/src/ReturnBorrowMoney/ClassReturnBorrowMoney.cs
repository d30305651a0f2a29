/*
 * Copies a server address and a user info string from a ClassSystemParameter at construction; only
 * the user info string can be replaced afterward.
 */
using System;

namespace ClassLibraryOperation.ReturnBorrowMoney
{
    /// <summary>
    /// 归还借入款操作类
    /// </summary>
    public class ClassReturnBorrowMoney
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassReturnBorrowMoney(ClassSystemParameter SystemParameter)
        {
            // A null SystemParameter throws NullReferenceException here, before either field is
            // assigned.
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion

        #region 设置用户信息

        public void SetUserInfoString(string UIS)
        {
            // Only this field changes; ServerAddress keeps the value copied in the constructor.
            UserInfoString = UIS;
        }

        #endregion
    }
}
