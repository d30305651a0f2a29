/*
 * Downloads table data from a data-transport web service as DataSets and starts background
 * overwrites of a local database table. The service returns compressed bytes, which
 * ClassData.DecompressDataSet turns back into a DataSet. LoadServerData and both
 * LoadServerDataIncremental overloads request numbered pages from 1 upward and merge each page
 * into the caller's DataSet until the service clears its more flag or reports failure. The
 * LoadServerDataCheck overloads make a single request keyed by one or two key columns. Every
 * download points the proxy at serverAddress through ClassData.SetUrl and reports failure through
 * a false result plus text appended to errorMessage, not by throwing.
 */
using System;
using System.Threading;
using System.Data;
using ClassLibraryCommon;  

namespace ClassLibraryOperation.DataTransport
{
    public class ClassDataTransport
    {

        #region 下载网络数据

        /// <summary>
        /// Returns true only if every page call succeeded. resultDS must not be null; it is cleared
        /// first, so it ends up holding only this download.
        /// </summary>
        public static bool LoadServerData(
            string userInfoString,
            string serverAddress,
            string tableName,
            string columnsName,
            string whereString,
        ref DataSet resultDS,
        ref string errorMessage)
        {
            // The first service call overwrites this through ref, so the starting value never
            // decides the result.
            bool succeed = true;
            resultDS.Clear();
            try
            {
                ClassLibraryOperation.WebServiceDatatransport.WebServiceDataTransport SV = new ClassLibraryOperation.WebServiceDatatransport.WebServiceDataTransport();

                string url = SV.Url;
                ClassData.SetUrl(ref url, serverAddress);
                SV.Url = url;
                // A process-wide setting: requests stop sending Expect: 100-continue and no longer
                // wait for the interim reply.
                System.Net.ServicePointManager.Expect100Continue = false;

                int pageNumber = 1;
                bool more = true;
                // Example: if pages 1 and 2 come back with more set and page 3 with more cleared,
                // three calls are made and pageNumber ends at 4. If page 2 fails instead, the loop
                // stops, the rows from page 1 stay merged in resultDS, and the method returns
                // false.
                while (more)
                {
                    byte[] bytes = SV.LoadServerData(
                        userInfoString,
                        tableName,
                        columnsName,
                        whereString,
                        pageNumber,
                    ref succeed,
                    ref more,
                    ref errorMessage);
                    if (succeed)
                    {
                        DataSet tempDataSet = ClassData.DecompressDataSet(bytes);
                        // Merge appends the page's rows, or overwrites existing rows where the
                        // tables have matching primary keys.
                        resultDS.Merge(tempDataSet);
                        pageNumber += 1;
                    }
                    else
                    {
                        succeed = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from decompressing or merging a page part-way
                // through, ends the download with false; pages merged before it stay in resultDS.
                succeed = false;

                errorMessage +=  e.Message;

                errorMessage += "错误代码：201207042050。下载网络数据失败。\n";
            }
            return succeed;
        }

        #endregion

        #region 覆盖本地程序数据库

        /// <summary>
        /// Returns at once, because the overwrite runs on a background thread; the caller gets no
        /// result or error from it, and the thread ends when the process exits.
        /// </summary>
        public static void OverWriteLocalDatabase(string localConnectionString,
            string tableName,
            string whereString,
            DataSet DS)
        {
            // ParameterizedThreadStart passes a single object, so all four inputs are packed into
            // one parameter object.
            OverWriteTableParameters overWriteTableParameters = new OverWriteTableParameters();
            overWriteTableParameters.LocalConnectionString = localConnectionString;
            overWriteTableParameters.LocalTableName = tableName;
            overWriteTableParameters.WhereString = whereString;
            // The thread receives this same DataSet instance, not a copy.
            overWriteTableParameters.DS = DS;

            ParameterizedThreadStart start = new ParameterizedThreadStart(
                ClassDatabase.OverWriteLocalDatabaseProcess);

            Thread thread = new Thread(start);
            thread.IsBackground = true;  //把线程设为后台线程

            thread.Start(overWriteTableParameters);
            //启动线程，传入参数(这个参数的数据类型是：object)
            //把线程设为后台线程，程序退出的时候线程会跟着结束，不至于影响到程序结束
        }
        #endregion

        #region 下载网络数据用于一致性检查

        /// <summary>
        /// Two-key variant. Returns a new DataSet that stays empty when the call fails or throws,
        /// so callers must check succeed rather than test for null.
        /// </summary>
        public static DataSet LoadServerDataCheck(
            string userInfoString,
            string serverAddress,
            string tableName,
            string columnsName,
            string whereString,
            string keyColumn1,
            string keyColumn2,
            ref bool succeed,
            ref string errorMessage)
        {
            // Reset first so that an exception raised before the service call still leaves succeed
            // false.
            succeed = false;
            DataSet resultDS = new DataSet();
            try
            {
                WebServiceDatatransport.WebServiceDataTransport SV = new WebServiceDatatransport.WebServiceDataTransport();

                string url = SV.Url;
                ClassData.SetUrl(ref url, serverAddress);
                SV.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;  
                
                byte[] bytes = SV.LoadServerDataCheck2(
                    userInfoString,
                    tableName,
                    columnsName,
                    whereString,
                    keyColumn1,
                    keyColumn2,
                ref succeed,
                ref errorMessage);

                if (succeed)
                {
                    resultDS = ClassData.DecompressDataSet(bytes);
                }
            }
            catch (Exception e)
            {
                succeed = false;

                errorMessage +=  e.Message;

                errorMessage += "错误代码：201207050717。下载网络数据失败。\n";
            }
            return resultDS;
        }

        /// <summary>
        /// One-key variant of the same check download, calling the service's one-key method; the
        /// result and the failure behaviour are the same.
        /// </summary>
        public static DataSet LoadServerDataCheck(
            string userInfoString,
            string serverAddress,
            string tableName,
            string columnsName,
            string whereString,
            string keyColumn1,
        ref bool succeed,
        ref string errorMessage)
        {
            succeed = false;
            DataSet resultDS = new DataSet();
            try
            {
                WebServiceDatatransport.WebServiceDataTransport SV = new WebServiceDatatransport.WebServiceDataTransport();

                string url = SV.Url;
                ClassData.SetUrl(ref url, serverAddress);
                SV.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;  
                
                byte[] bytes = SV.LoadServerDataCheck1(
                    userInfoString,
                    tableName,
                    columnsName,
                    whereString,
                    keyColumn1,
                    ref succeed,
                    ref errorMessage);

                if (succeed)
                {
                    resultDS = ClassData.DecompressDataSet(bytes);
                }
            }
            catch (Exception e)
            {
                succeed = false;

                errorMessage +=  e.Message;

                errorMessage += "错误代码：201207060118。下载网络数据失败。\n";
            }
            return resultDS;
        }



        #endregion

        #region 增量的方式装载网络数据

        /// <summary>
        /// Pages and merges like LoadServerData but requests rows by key lists. resultDS is not
        /// cleared, so pages merge into whatever it already holds, and it must not be null.
        /// </summary>
        public static bool LoadServerDataIncremental(
            string userInfoString,
            string serverAddress,
            string tableName,
            string columnsName,
            System.Collections.ArrayList loadID1,
            System.Collections.ArrayList loadID2,
            string keyColumnName1,
            string KeyColumnName2,
        ref DataSet resultDS,
        ref string errorMessage)
        {
            bool succeed = false;

            try
            {
                ClassLibraryOperation.WebServiceDatatransport.WebServiceDataTransport SV = new ClassLibraryOperation.WebServiceDatatransport.WebServiceDataTransport();

                string url = SV.Url;
                ClassData.SetUrl(ref url, serverAddress);
                SV.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;  
                                  
                int pageNumber = 1;
                bool more = true;

                // Each ArrayList is copied element by element into an object array, the parameter
                // type the proxy method takes; a null list throws here and ends as a false result.
                Object[] tempObj1 = new Object[loadID1.Count];
                for (int ii = 0; ii < loadID1.Count; ii++)
                {
                    tempObj1[ii] = loadID1[ii];
                }
                Object[] tempObj2 = new Object[loadID2.Count];
                for (int ii = 0; ii < loadID2.Count; ii++)
                {
                    tempObj2[ii] = loadID2[ii];
                }

                while (more)
                {
                    byte[] bytes = SV.LoadServerDataIncremental2(
                        userInfoString,
                        tableName,
                        columnsName,
                        tempObj1,
                        tempObj2,
                        keyColumnName1,
                        KeyColumnName2,
                        pageNumber,
                        ref succeed,
                        ref more,
                        ref errorMessage);
                    if (succeed)
                    {
                        DataSet tempDataSet = ClassData.DecompressDataSet(bytes);
                        resultDS.Merge(tempDataSet);
                        pageNumber += 1;
                    }
                    else
                    {
                        succeed = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                succeed = false;

                errorMessage +=  e.Message;

                errorMessage += "错误代码：201207042303。下载网络数据失败。\n";
            }

            return succeed;
        }

        /// <summary>
        /// One-key variant: a single ID list matched against keyColumnName1, paged and merged the
        /// same way as the two-key overload.
        /// </summary>
        public static bool LoadServerDataIncremental(
            string userInfoString,
            string serverAddress,
            string tableName,
            string columnsName,
            System.Collections.ArrayList loadID1,
            string keyColumnName1,
        ref DataSet resultDS,
        ref string errorMessage)
        {
            bool succeed = false;

            try
            {
                ClassLibraryOperation.WebServiceDatatransport.WebServiceDataTransport SV = new ClassLibraryOperation.WebServiceDatatransport.WebServiceDataTransport();

                string url = SV.Url;
                ClassData.SetUrl(ref url, serverAddress);
                SV.Url = url;
                System.Net.ServicePointManager.Expect100Continue = false;  
                                  
                int pageNumber = 1;
                bool more = true;
                // Same copy into an object array as in the two-key overload, for the proxy's
                // parameter type.
                Object[] tempObj = new Object[loadID1.Count];
                for (int ii = 0; ii < loadID1.Count; ii++)
                {
                    tempObj[ii] = loadID1[ii];
                }

                while (more)
                {
                    byte[] bytes = SV.LoadServerDataIncremental1(
                        userInfoString,
                        tableName,
                        columnsName,
                        tempObj,
                        keyColumnName1,
                        pageNumber,
                        ref succeed,
                        ref more,
                        ref errorMessage);
                    if (succeed)
                    {
                        DataSet tempDataSet = ClassData.DecompressDataSet(bytes);
                        resultDS.Merge(tempDataSet);
                        pageNumber += 1;
                    }
                    else
                    {
                        // Stops at the first failed page; pages merged earlier remain in resultDS
                        // even though the method returns false.
                        succeed = false;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                succeed = false;

                errorMessage +=  e.Message;

                errorMessage += "错误代码：201207042303。下载网络数据失败。\n";
            }
            return succeed;
        }

        #endregion

    }
}
