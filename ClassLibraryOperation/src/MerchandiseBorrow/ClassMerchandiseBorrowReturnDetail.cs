/*
 * Keeps a client-side copy of the detail lines of one return document for borrowed merchandise,
 * and mirrors changes to them through a web service. Init stores the server address, operator
 * string and document ID. Load then fetches the lines into BorrowReturnDetailListDS once and
 * caches them behind Loaded. Add, Update and Delete change the local table only after the service
 * call returns true. Delete renumbers the remaining lines from 1, which keeps GetNewNumber and
 * NumberExist consistent. Failures are reported by appending text to the caller's ErrorMessage and
 * returning false or an empty result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace ClassLibraryOperation.MerchandiseBorrow
{
        /// <summary>
        /// 商品还出单详细
        /// </summary>
        public class ClassMerchandiseBorrowReturnDetail
        {
            /// <summary>
            /// 已经装载
            /// </summary>
            public Boolean Loaded = false;

            /// <summary>
            /// 还出单详细数量
            /// </summary>
            public Int32 RowCount = 0;

            /// <summary>
            /// Web服务器地址
            /// </summary>
            private String ServerAddress = "";

            /// <summary>
            /// 操作员信息字符串
            /// </summary>
            private String UserInfoString = "";

            /// <summary>
            /// 还出单编号
            /// </summary>
            private String BorrowReturnID = "";

            /// <summary>
            /// 还出单详细 内容
            /// </summary>
            public  DataSet BorrowReturnDetailListDS = new DataSet();

            /// <summary>
            /// 构造函数
            /// </summary>
            public ClassMerchandiseBorrowReturnDetail()
            {
            }

            /// <summary>
            /// 初始化
            /// </summary>
            /// <param name="SA">服务器地址</param>
            /// <param name="UIS">操作员信息字符串</param>
            /// <param name="SID">还出单编号</param>
            public void Init(String SA, String UIS, String SID)
            {
                // Only stores the values; nothing is fetched until Load is called, and every later
                // service call reads these three fields.
                ServerAddress = SA;
                UserInfoString = UIS;
                BorrowReturnID = SID;
            }

            /// <summary>
            /// 装载
            /// </summary>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Load( ref String ErrorMessage)
            {
                Boolean Success = false;

                // Once a load has succeeded, the cached table is reused and the server is not
                // contacted again. Only Loaded is checked, so changing the document ID or server
                // address afterwards does not by itself cause a reload.
                if (Loaded)
                {
                    Success = true;
                }
                else
                {
                    try
                    {
                        // A fresh service proxy is created for each call, and its default Url is
                        // rewritten by ClassData.SetUrl to point at ServerAddress before any
                        // request is sent.
                        ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Borrow = new ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                        string url = Borrow.Url;
                        ClassLibraryCommon.ClassData.SetUrl( ref url, ServerAddress );
                        Borrow.Url = url;
                        // This ServicePointManager setting is global to the process, not to this
                        // proxy. With it off, requests are sent without first waiting for an HTTP
                        // 100-Continue reply.
                        System.Net.ServicePointManager.Expect100Continue = false;
                        // Sends the current Windows user's default credentials with the request.
                        Borrow.Credentials = System.Net.CredentialCache.DefaultCredentials;

                        // Clear empties the rows of every table but keeps their schema, so Merge
                        // then refills them from the service's DataSet without piling new rows
                        // onto earlier ones.
                        BorrowReturnDetailListDS.Clear();
                        BorrowReturnDetailListDS.Merge(Borrow.GetBorrowReturnDetailList(UserInfoString,BorrowReturnID, ref ErrorMessage)); 
                        // Success is judged only by ErrorMessage still being empty after the call.
                        // Any text already present on entry therefore makes this load count as
                        // failed.
                        if (ErrorMessage == "")
                        {
                            // RowCount caches the row count of the first table. The loops in
                            // Update, Delete and TotalMoney run up to this value rather than the
                            // table's live count.
                            RowCount = BorrowReturnDetailListDS.Tables[0].Rows.Count;
                            Loaded = true;
                            Success = true;
                        }
                        else
                        {
                            Loaded = false;
                            // Each failure path appends its own message with a distinct code and a
                            // trailing newline, so messages from several calls can accumulate in
                            // one string.
                            ErrorMessage = ErrorMessage + "错误代码：0710192120。装载还出单详细信息失败。\n";
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions, such as an unreachable server, are caught here and turned
                        // into text, so Load does not throw to its caller.
                        Loaded = false;
                        ErrorMessage = ErrorMessage + e.Message;
                        ErrorMessage = ErrorMessage + "错误代码：0710192121。连接服务器失败。\n";
                    }
                }

                return Success;
            }

            /// <summary>
            /// 获得新的序号
            /// </summary>
            /// <returns>新的序号</returns>
            public Int32 GetNewNumber()
            {
                // Lines are numbered from 1, so the next number is the live row count plus one;
                // with three lines numbered 1 to 3 this returns 4. This stays free only because
                // Delete renumbers the remaining lines, and it requires the table created by Load.
                Int32 Number = BorrowReturnDetailListDS.Tables[0].Rows.Count + 1;

                return Number;
            }

            /// <summary>
            /// 序号已经存在
            /// </summary>
            /// <param name="Number">序号</param>
            /// <returns>执行结果</returns>
            public Boolean NumberExist(Int32 Number)
            {
                    // Assumes lines are numbered 1..RowCount without gaps. With RowCount 3,
                    // numbers 1 to 3 return true and 0 or 4 return false, without the table itself
                    // being read.
                    return (Number > 0 && Number <= RowCount);
            }

            /// <summary>
            /// 增加
            /// </summary>
            /// <param name="Number">序号</param>
            /// <param name="BorrowID">归还哪张借用单</param>
            /// <param name="BorrowInnerID">归还哪张借用单的哪项</param>
            /// <param name="merchandiseID">商品编号</param>
            /// <param name="merchandiseName">商品名称</param>
            /// <param name="Unit">计量单位</param>
            /// <param name="Price">价格</param>
            /// <param name="Amount">数量</param>
            /// <param name="Money">金额</param>
            /// <param name="Warehouse">仓库</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Add(Int32 Number, String BorrowID, Int32 BorrowInnerID, String merchandiseID, String merchandiseName, String Unit, Decimal Price, Decimal Amount, Decimal Money, String Warehouse, ref String ErrorMessage)
            {
                Boolean Success = false;

                // Parsed from the operator string only to fill the 用户编号 column of the new local
                // row.
                ClassUserInfo UI = new ClassUserInfo(UserInfoString);

                try
                {
                    ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Borrow = new ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                    string url = Borrow.Url;
                    ClassLibraryCommon.ClassData.SetUrl( ref url, ServerAddress );
                    Borrow.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    // The service inserts the line first, and the local row is appended only when
                    // it returns true, so the local table does not show a line the server refused.
                    // Number is passed through unchecked here; GetNewNumber supplies the next free
                    // value.
                    if (Borrow.InsertBorrowReturnDetail(UserInfoString,BorrowReturnID,Number,BorrowID,BorrowInnerID,merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ref ErrorMessage))
                    {
                        // Needs the schema that a successful Load created in Tables[0]. If that
                        // table is missing, the resulting exception is caught below and reported
                        // as a connection failure.
                        DataRow drNew = BorrowReturnDetailListDS.Tables[0].NewRow();

                        drNew["用户编号"] = UI.UserID;
                        drNew["还出单编号"] = BorrowReturnID;
                        drNew["单内序号"] = Number;
                        drNew["借入单编号"] = BorrowID;
                        drNew["借入单单内序号"] = BorrowInnerID;
                        drNew["商品内码"] = merchandiseID;
                        drNew["商品名称"] = merchandiseName;
                        drNew["计量单位"] = Unit;
                        drNew["还出单价"] = Price;
                        drNew["还出数量"] = Amount;
                        drNew["金额"] = Money;
                        drNew["仓库"] = Warehouse;

                        BorrowReturnDetailListDS.Tables[0].Rows.Add(drNew);

                        // Recounted from the live table so RowCount includes the row just added.
                        RowCount = BorrowReturnDetailListDS.Tables[0].Rows.Count;

                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710192130。新增还出单详细信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710192131。连接服务器失败。\n";
                }

                return Success;
            }

            /// <summary>
            /// 更新
            /// </summary>
            /// <param name="Number">序号</param>
            /// <param name="BorrowID">归还哪张借用单</param>
            /// <param name="BorrowInnerID">归还哪张借用单的哪项</param>
            /// <param name="merchandiseID">商品编号</param>
            /// <param name="merchandiseName">商品名称</param>
            /// <param name="Unit">计量单位</param>
            /// <param name="Price">价格</param>
            /// <param name="Amount">数量</param>
            /// <param name="Money">金额</param>
            /// <param name="Warehouse">仓库</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Update(Int32 Number, String BorrowID, Int32 BorrowInnerID, String merchandiseID, String merchandiseName, String Unit, Decimal Price, Decimal Amount, Decimal Money, String Warehouse, ref String ErrorMessage)
            {
                Boolean Success = false;
                Boolean IsFindRow = false;

                ClassUserInfo UI = new ClassUserInfo(UserInfoString);

                Int32 iRecord = 0;
                // Linear search for the line whose 单内序号 matches Number, compared as strings. After
                // the break, iRecord holds that row's index, and the update below writes to that
                // same row.
                for (iRecord = 0; iRecord < RowCount; iRecord++)
                {
                    if (BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["单内序号"].ToString() == Number.ToString())
                    {
                        IsFindRow = true;
                        break;
                    }
                }

                if (IsFindRow)
                {
                    try
                    {
                        // If ErrorMessage already holds text on entry, no service call is made and
                        // the method returns false without adding a message of its own.
                        if (ErrorMessage.Equals(""))
                        {
                            ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Borrow = new ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                            string url = Borrow.Url;
                            ClassLibraryCommon.ClassData.SetUrl( ref url, ServerAddress );
                            Borrow.Url = url;
                            System.Net.ServicePointManager.Expect100Continue = false;


                            // The row's fields are overwritten only after the service confirms the
                            // update. 单内序号 is the lookup key and is not rewritten.
                            if (Borrow.UpdateBorrowReturnDetail(UserInfoString,BorrowReturnID,Number,BorrowID,BorrowInnerID,merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse, ref ErrorMessage))
                            {
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["用户编号"] = UI.UserID;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["还出单编号"] = BorrowReturnID;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["借入单编号"] = BorrowID;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["借入单单内序号"] = BorrowInnerID;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["商品内码"] = merchandiseID;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["商品名称"] = merchandiseName;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["计量单位"] = Unit;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["还出单价"] = Price;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["还出数量"] = Amount;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["金额"] = Money;
                                BorrowReturnDetailListDS.Tables[0].Rows[iRecord]["仓库"] = Warehouse;

                                Success = true;
                            }
                            else
                            {
                                ErrorMessage = ErrorMessage + "错误代码：0710192133。更新还出单详细信息失败。\n";
                            }
                        }

 
                    }
                    catch (Exception e)
                    {
                        // This handler appends the whole exception text, including its type and
                        // stack trace, rather than only its Message.
                        ErrorMessage = ErrorMessage + e;
                        ErrorMessage = ErrorMessage + "错误代码：0710192134。连接服务器失败。\n";
                    }
                }
                else
                {
                    // Reached when no cached line has this number, for example when Load has not
                    // succeeded and RowCount is still 0.
                    ErrorMessage = ErrorMessage + "错误代码：0710192135。该还出单详细信息不存在。\n";
                }

                return Success;
            }

            /// <summary>
            /// 总金额
            /// </summary>
            /// <returns>总金额</returns>
            public Decimal TotalMoney()
            {
                Decimal Money = 0;


                // The total is recomputed from unit price times quantity for each cached line
                // instead of being read from the 金额 column. Each product is rounded to 6 decimal
                // places before summing: 2.5 × 3 adds 7.5, and 0.3333333 × 3 = 0.9999999 adds
                // 1.000000.
                for (Int32 i = 0; i < RowCount; i++)
                {
                    // Both columns must hold a parsable value for every line. Decimal.Parse is
                    // given their text, and nothing in this method catches a parse failure.
                    Decimal Price = Decimal.Parse(BorrowReturnDetailListDS.Tables[0].Rows[i]["还出单价"].ToString());
                    Decimal Amount = Decimal.Parse(BorrowReturnDetailListDS.Tables[0].Rows[i]["还出数量"].ToString());

                    Money = Money + System.Math.Round(Price * Amount, 6);
                }

                return Money;
            }

            /// <summary>
            /// 还出剩余
            /// </summary>
            /// <param name="BorrowID">商品借入单编号</param>
            /// <param name="BorrowInnerID">商品借入单的商品序号</param>
            /// <param name="NotReturnAmount">剩余数量(ref值返回)</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>true 成功 false 失败</returns>
            public Boolean getNotReturnAmount(String BorrowID, Int32 BorrowInnerID, ref Decimal NotReturnAmount, ref String ErrorMessage)
            {
                Boolean Success = false;

                ClassUserInfo UI = new ClassUserInfo(UserInfoString);

                try
                {
                    ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn BorrowReturn = new ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                    string url = BorrowReturn.Url;
                    ClassLibraryCommon.ClassData.SetUrl( ref url, ServerAddress );
                    BorrowReturn.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    // Pure pass-through: the service writes the remaining quantity into
                    // NotReturnAmount by reference, and the local table is neither read nor
                    // changed.
                    if (BorrowReturn.getNotReturnAmount(UserInfoString, BorrowID, BorrowInnerID, ref NotReturnAmount, ref ErrorMessage))
                    {
                        
                        Success = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0710201055。获得商品拖欠详细失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage = ErrorMessage + e.Message;
                    ErrorMessage = ErrorMessage + "错误代码：0710201056。连接服务器失败。\n";
                }

                return Success;
            }

            /// <summary>
            /// 删除
            /// </summary>
            /// <param name="Number">序号</param>
            /// <param name="ErrorMessage">错误信息</param>
            /// <returns>执行结果</returns>
            public Boolean Delete(Int32 Number, ref String ErrorMessage)
            {
                Boolean Success = false;
                Boolean IsFindRow = false;

                Int32 iRecord = 0;

                // Finds the line's index by parsing 单内序号 as an integer. If no row matches, nothing
                // is sent to the server.
                for (Int32 i = 0; i < RowCount; i++)
                {
                    if (Int32.Parse(BorrowReturnDetailListDS.Tables[0].Rows[i]["单内序号"].ToString()) == Number)
                    {
                        IsFindRow = true;
                        iRecord = i;
                        break;
                    }
                }

                if (IsFindRow)
                {
                    ClassUserInfo UI = new ClassUserInfo(UserInfoString);

                    try
                    {
                        ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn Borrow = new ClassLibraryOperation.MerchandiseBorrowReturn.WebServiceMerchandiseBorrowReturn();

                        string url = Borrow.Url;
                        ClassLibraryCommon.ClassData.SetUrl( ref url, ServerAddress );
                        Borrow.Url = url;
                        System.Net.ServicePointManager.Expect100Continue = false;

                        // The service identifies the line to delete only by the document ID and
                        // the line number.
                        if (Borrow.DeleteBorrowReturnDetail(UserInfoString,BorrowReturnID,Number,ref ErrorMessage))
                        {
                            BorrowReturnDetailListDS.Tables[0].Rows.RemoveAt(iRecord);

                            // Decremented to match the RemoveAt above instead of being recounted
                            // from the table.
                            RowCount = RowCount - 1;

                            if (RowCount > 0)
                            {
                                for (Int32 i = 0; i < RowCount; i++)
                                {
                                    BorrowReturnDetailListDS.Tables[0].Rows[i]["单内序号"] = i + 1;
                                }
                            }

                            Success = true;
                        }
                        else
                        {
                            ErrorMessage = ErrorMessage + "错误代码：0710192140。删除还出单详细信息失败。\n";
                        }
                    }
                    catch (Exception e)
                    {
                        ErrorMessage = ErrorMessage + e.Message;
                        ErrorMessage = ErrorMessage + "错误代码：0710192141。连接服务器失败。\n";
                    }
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0710192142。该项目不存在。\n";
                }

                return Success;
            }

            /// <summary>
            /// 设置操作员信息字符串
            /// </summary>
            /// <param name="UIS">操作员信息字符串</param>
            public void SetUserInfoString(String UIS)
            {
                // Affects only later service calls; the cached lines and Loaded are left as they
                // are.
                UserInfoString = UIS;
            }

            /// <summary>
            /// 设置服务器地址
            /// </summary>
            /// <param name="SA">服务器地址</param>
            public void SetServerAddress(String SA)
            {
                // Takes effect at the next service call, since every method rebuilds its proxy Url
                // from ServerAddress.
                ServerAddress = SA;
            }
        }
}
