/*
 * Takes the server address and user info string from a ClassSystemParameter once, at construction.
 * SetUserInfoString is the only way to change the stored user info string, and ServerAddress is
 * not reassigned afterwards.
 */
using System;

namespace ClassLibraryOperation.MerchandiseBorrow
{
    /// <summary>
    /// 商品借入归还操作类
    /// </summary>
    public class ClassMerchandiseBorrowReturnBase
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassMerchandiseBorrowReturnBase(ClassSystemParameter SystemParameter)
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
