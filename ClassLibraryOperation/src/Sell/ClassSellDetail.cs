using System;

namespace ClassLibraryOperation.Sell
{
        /// <summary>
        /// 销售单详细
        /// </summary>
        public class ClassSellDetail
        {
            /// <summary>
            /// Web服务器地址
            /// </summary>
            private String ServerAddress = "";

            /// <summary>
            /// 操作员信息字符串
            /// </summary>
            private String UserInfoString = "";

            /// <summary>
            /// 销售单编号
            /// </summary>
            private String SellID = "";

            /// <summary>
            /// 构造函数
            /// </summary>
            public ClassSellDetail()
            {
            }

            /// <summary>
            /// 初始化
            /// </summary>
            /// <param name="SA">服务器地址</param>
            /// <param name="UIS">操作员信息字符串</param>
            /// <param name="SID">销售单编号</param>
            public void Init(String SA, String UIS, String SID)
            {
                ServerAddress = SA;
                UserInfoString = UIS;
                SellID = SID;
            }
        }
}
