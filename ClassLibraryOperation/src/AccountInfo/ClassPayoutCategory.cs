/*
 * Keeps its own copy of a server address and a user info string, both taken from a system
 * parameter object when the instance is constructed.
 */
using System;

namespace ClassLibraryOperation.AccountInfo
{
    /// <summary>
    /// 支出分类操作类
    /// </summary>
    public class ClassPayoutCategory
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassPayoutCategory(ClassSystemParameter SystemParameter)
        {
            // Both values are read once here, so later changes on the parameter object do not
            // reach this instance.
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
