/*
 * Holds a server address and a user info string, both copied from the given ClassSystemParameter
 * in the constructor. SetUserInfoString later replaces only the user string, so the server address
 * stays fixed after construction.
 */
using System;

namespace ClassLibraryOperation.Member
{
    /// <summary>
    /// 会员积分兑换礼品操作类
    /// </summary>
    public class ClassMemberIntegralPresent
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassMemberIntegralPresent(ClassSystemParameter SystemParameter)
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
