/*
 * Caches the merchandise brand list in a DataSet fetched from a remote brand web service and keeps
 * that cache in step with changes on the server. Load fills the cache once per instance, and a
 * caller that arrives while a load is running waits for it instead of sending a second request.
 * Add, Delete and Update call the service first and change the local table only after the service
 * reports success, so the cache never shows a change the server rejected. RowCount mirrors the row
 * count of Tables[0] and bounds every loop over the rows, so each method that adds or removes rows
 * refreshes it. FillComboBox and UpdateList connect the cache to WinForms combo boxes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation
{
    public class ClassMerchandiseBand
    {
        #region 变量及属性

        /// <summary>
        /// Set from the system parameters at construction or by SetServerAddress, and read on every
        /// service call to rewrite the proxy URL.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Passed to every service call, and also parsed by Add to get the user ID written into new
        /// rows.
        /// </summary>
        private string UserInfoString = "";
        /// <summary>
        /// Number of rows in Tables[0] as of the last load, insert or delete; loops over the table
        /// use it as their bound instead of reading Rows.Count.
        /// </summary>
        public int RowCount = 0;
        /// <summary>
        /// Tables[0] exists only after a successful Load has merged the service result; Add,
        /// Delete, Update and the fill methods all index Tables[0].
        /// </summary>
        public DataSet MerchandiseBandListDS = new DataSet();
        /// <summary>
        /// Once true, Load returns at once without contacting the server; the setters do not reset
        /// it, so changing the user or the server does not by itself force a reload.
        /// </summary>
        public bool Loaded = false;
        /// <summary>
        /// Marks that a Load call is in progress; volatile so that the polling loop in
        /// GetBandLoadState sees the change made by the loading thread.
        /// </summary>
        public volatile bool loadingBandList = false;

        #endregion

        #region 初始化

        public ClassMerchandiseBand(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion

        #region 类装载方法

        /// <summary>
        /// Returns true when the list is already cached or was fetched now; on failure returns
        /// false and appends text to ErrorMessage.
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            #region 变量

            bool Succeed = false; 

            #endregion

            // A caller that arrives while a load is running starts no request of its own and
            // blocks, polling, until the first load finishes.
            if (loadingBandList)
            {
                Succeed = GetBandLoadState(ref ErrorMessage);
                return Succeed;
            }

            loadingBandList = true;

            // The list is already loaded, so the in-progress flag is cleared again before
            // returning; otherwise later callers would be sent into the polling wait.
            if (Loaded)
            {
                Succeed = true;
                loadingBandList = false;
                return Succeed;
            }

            try
            {
                #region  远程调用

                ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand SV = new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
                
                string url = SV.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                SV.Url = url;
                // A process-wide setting: HTTP requests stop sending an Expect: 100-continue
                // header and no longer wait for the server's interim reply.
                System.Net.ServicePointManager.Expect100Continue = false;
                
                SV.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Cleared before merging so that a repeated load does not duplicate rows; RowCount
                // is reset to match the empty table.
                MerchandiseBandListDS.Clear();
                RowCount = 0;
                MerchandiseBandListDS.Merge(SV.GetMerchandiseBand(UserInfoString, ref ErrorMessage));

                #endregion
 
                // Success is judged only by ErrorMessage being empty, so a caller must pass an
                // empty string; any text already in it makes a successful fetch count as a
                // failure.
                if (ErrorMessage == "")
                {
                    RowCount = MerchandiseBandListDS.Tables[0].Rows.Count;

                    Loaded = true;

                    Succeed = true;
                }
                else
                {
                    Loaded = false;

                    ErrorMessage = ErrorMessage + "错误代码：0708041732。装载商品品牌信息失败。\n";
                }
                

            }
            catch (Exception e)
            {
                Loaded = false;

                ErrorMessage = ErrorMessage + e.Message;

                ErrorMessage = ErrorMessage + "错误代码：0708041733。连接数据库失败。\n";
            }

            // Reached on every path past the early returns, including after an exception, so
            // callers waiting in GetBandLoadState are released.
            loadingBandList = false;

            return Succeed;
        }

        #endregion

        #region 获取brandList集合加载状态

        /// <summary>
        /// Polls once a second for up to 180 seconds. Returns true as soon as the loading flag
        /// clears with Loaded set; if the flag clears with Loaded false, or the three minutes run
        /// out, returns false and appends an error.
        /// </summary>
        private bool GetBandLoadState(ref string ErrorMessage)
        {
            bool State = false;

            for (int ii = 0; ii < 180; ii++)
            {
                //延时函数：主线程延时1秒
                System.Threading.Thread.Sleep(1000);

                if (loadingBandList == false)
                {
                    if (Loaded == false)
                    {
                        break;
                    }
                    else
                    {
                        State = true;
                        return State;
                    }
                }
            }

            if (State == false)
            {
                ErrorMessage += "错误代码：0803060144。装载商品品牌信息失败。" + "\n";
            }



            return State;
        }

        #endregion

        #region 增加方法

        public bool Add(string Band, string Memo, ref string ErrorMessage)
        {
            #region 变量

            bool Succeed = false; 

            #endregion

            // Parsed from the user info string only to fill the user ID column of the row added
            // locally.
            ClassLibraryUserInfo.ClassUserInfo UserInfo = new ClassLibraryUserInfo.ClassUserInfo(UserInfoString);

            try
            {
                #region 远程调用

                ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand SV = new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
                
                string url = SV.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                SV.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;

                #endregion

                // The local table is changed only after the service accepts the insert, and
                // Tables[0] must already exist from a successful Load.
                if (SV.InsertMerchandiseBand(UserInfoString, Band, Memo, ref ErrorMessage))
                {
                    #region 全局数据表插入记录

                    DataRow NewRow = MerchandiseBandListDS.Tables[0].NewRow();

                    NewRow["用户编号"] = UserInfo.UserID;
                    NewRow["商品品牌"] = Band;
                    NewRow["说明"] = Memo;

                    MerchandiseBandListDS.Tables[0].Rows.Add(NewRow);

                    RowCount = MerchandiseBandListDS.Tables[0].Rows.Count;

                    #endregion

                    Succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：05031734。新增商品品牌信息失败。\n";
                }
            }
            catch (Exception e)
            {
                // Appending the exception itself adds its full text (type, message and stack
                // trace), not only the message as Load does.
                ErrorMessage += e;

                ErrorMessage = ErrorMessage + "错误代码：0708041735。连接服务器失败。\n";
            }

            return Succeed;
        } 

        #endregion

        #region 品牌下拉列表框更新.

        /// <summary>
        /// 品牌下拉列表框更新。
        /// </summary>
        /// <param name="CB"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool UpdateList(ref ComboBox CB, ref string ErrorMessage)
        {
            // Returns true when the text is empty, is a placeholder, is already listed, or was
            // added on the server; it returns false only when the server insert fails.
            bool Succeed = false;

            string NewBand = CB.Text.Trim();

            bool BandExist = false;

            int count = CB.Items.Count;

            // Empty text and the prompt entries that FillComboBox inserts count as no selection,
            // and they succeed without any server call.
            if (NewBand != "" && NewBand != "- 请选择 -" && NewBand != "- 请输入或选择 -")
            {
                for (int ii = 0; ii < count; ii++)
                {
                    // The comparison ignores case, so typing "abc" while "ABC" is listed counts as
                    // existing and adds nothing.
                    if (CB.Items[ii].ToString().ToUpper() == NewBand.ToUpper())
                    {
                        BandExist = true;
                        Succeed = true;

                        break;
                    }
                }

                if (!BandExist)
                {
                    // A new brand is inserted on the server with a fixed memo before it is shown,
                    // so the combo box gains only entries the server accepted.
                    if (Add(NewBand, "系统自动增加项目", ref ErrorMessage))
                    {
                        CB.Items.Add(NewBand);

                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage += "错误代码：0503140011。自动增加品牌失败。\n";
                    }
                }
            }
            else
            {
                Succeed = true;
            }

            return Succeed;
        } 

        #endregion

        #region 品牌下拉列表框填充.

        /// <summary>
        /// Always puts the select prompt first, so combo item i+1 holds cache row i.
        /// </summary>
        public void FillComboBox(ref ComboBox CB)
        {
            CB.Items.Clear();

            #region 界面显示

            CB.BeginUpdate();
            CB.Items.Add("- 请选择 -");

            for (int ii = 0; ii < RowCount; ii++)
            {
                string UnitName = MerchandiseBandListDS.Tables[0].Rows[ii]["商品品牌"].ToString();
                CB.Items.Add(UnitName);
            }

            CB.EndUpdate();

            #endregion
        }

        /// <summary>
        /// 品牌下拉列表框填充.
        /// </summary>
        /// <param name="CB">品牌下拉列表框</param>
        /// <param name="FillMode">填充模式 1:- 请选择 -; 2:- 请输入或选择 -; 3:- 保留原值 -;</param>
        public void FillComboBox(ref ComboBox CB, int FillMode)
        {
            CB.Items.Clear();

            #region 界面显示

            CB.BeginUpdate();

            // Modes 1 to 3 add a leading prompt; any other value adds none, and then item indices
            // equal row indices.
            switch (FillMode)
            {
                case 1:
                    CB.Items.Add("- 请选择 -");
                    break;
                case 2:
                    CB.Items.Add("- 请输入或选择 -");
                    break;
                case 3:
                    CB.Items.Add("- 保留原值 -");
                    break;
                default:
                    break;
            }

            for (int ii = 0; ii < RowCount; ii++)
            {
                string UnitName = MerchandiseBandListDS.Tables[0].Rows[ii]["商品品牌"].ToString();
                CB.Items.Add(UnitName);
            }

            CB.EndUpdate();

            #endregion
        } 

        #endregion

        #region 判断某单位名称是否已经存在

        /// <summary>
        /// Checks only the local cache and ignores case; while RowCount is 0, before any Load, it
        /// returns false for every name.
        /// </summary>
        public bool UnitNameExist(string BandName)
        {
            bool Exist = false;

            for (int ii = 0; ii < RowCount; ii++)
            {
                if (MerchandiseBandListDS.Tables[0].Rows[ii]["商品品牌"].ToString().ToUpper() == BandName.ToUpper())
                {
                    Exist = true;

                    break;
                }
            }

            return Exist;
        } 

        #endregion

        #region 删除操作

        /// <summary>
        /// Looks the brand up in the cache first; a brand that is not cached is reported as
        /// nonexistent without calling the server.
        /// </summary>
        public bool Delete(string ShortName, ref string ErrorMessage)
        {
            #region 变量

            bool Succeed = false;
            int Index = -1;
            bool IndexExist = false;

            #endregion

            #region 

            for (int ii = 0; ii < RowCount; ii++)
            {
                // Unlike Update and UnitNameExist, this match is exact and case-sensitive, so
                // "abc" will not find "ABC".
                if (MerchandiseBandListDS.Tables[0].Rows[ii]["商品品牌"].ToString() == ShortName)
                {
                    Index = ii;
                    IndexExist = true;
                    break;
                }
            }

            #endregion

            if (IndexExist)
            {
                #region 逻辑删除

                try
                {
                    #region 远程调用

                    ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand SV = new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
                    
                    string url = SV.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    SV.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;   

                    #endregion
 
                    if (SV.DeleteMerchandiseBand(UserInfoString, ShortName, ref ErrorMessage))
                    {
                        #region 全局数据表行移除

                        // Reuses the index found before the service call; RemoveAt takes the row
                        // out of the collection rather than marking it deleted, and RowCount is
                        // refreshed to match.
                        MerchandiseBandListDS.Tables[0].Rows.RemoveAt(Index);

                        RowCount = MerchandiseBandListDS.Tables[0].Rows.Count;

                        #endregion

                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041824。删除商品品牌基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;

                    ErrorMessage = ErrorMessage + "错误代码：0708041825。连接服务器失败。\n";
                }

                #endregion
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0708041826。该商品品牌基本信息不存在。\n";
            }

            return Succeed;
        } 

        #endregion

        #region 修改操作

        /// <summary>
        /// Finds the old brand ignoring case, sends the old name to the service exactly as the
        /// caller gave it, and on success rewrites the brand and memo in the cached row; the user
        /// ID column and RowCount stay unchanged.
        /// </summary>
        public bool Update(string OldMerchandiseBand, string MerchandiseBand, string Memo, ref string ErrorMessage)
        {
            #region 变量

            bool Succeed = false;

            bool Exist = false;
            int Index = -1;

            #endregion

            #region

            for (int ii = 0; ii < RowCount; ii++)
            {
                if (MerchandiseBandListDS.Tables[0].Rows[ii]["商品品牌"].ToString().ToUpper() == OldMerchandiseBand.ToUpper())
                {
                    Index = ii;
                    Exist = true;
                    break;
                }
            }

            #endregion

            if (Exist)
            {
                #region 更新操作

                try
                {
                    #region 远程调用

                    ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand SV = new ClassLibraryOperation.MerchandiseBand.ServiceMerchandiseBand();
                    
                    string url = SV.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    SV.Url = url;
                    System.Net.ServicePointManager.Expect100Continue = false;

                    #endregion

                    if (SV.UpdateMerchandiseBandInfo(UserInfoString, OldMerchandiseBand, MerchandiseBand, Memo, ref ErrorMessage))
                    {
                        #region 更新本机数据集

                        MerchandiseBandListDS.Tables[0].Rows[Index]["商品品牌"] = MerchandiseBand;
                        MerchandiseBandListDS.Tables[0].Rows[Index]["说明"] = Memo;

                        #endregion

                        Succeed = true;
                    }
                    else
                    {
                        ErrorMessage = ErrorMessage + "错误代码：0708041834。更新商品品牌基本信息失败。\n";
                    }
                }
                catch (Exception e)
                {
                    ErrorMessage += e;

                    ErrorMessage = ErrorMessage + "错误代码：0708041835。连接服务器失败。\n";
                }

                #endregion
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0708041836。该商品品牌基本信息不存在。\n";
            }

            return Succeed;
        } 

        #endregion

        #region 用于用户重新登陆

        /// <summary>
        /// Replaces the user info sent on later service calls; the cached list and the Loaded flag
        /// are kept as they are.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        #endregion

        #region 设置服务器地址后，要用该方法设定客户端

        /// <summary>
        /// Takes effect on the next service call, when ClassData.SetUrl rewrites the proxy URL from
        /// this address.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        } 
        #endregion

    }
} 
