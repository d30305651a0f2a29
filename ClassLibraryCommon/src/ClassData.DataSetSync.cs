/*
 * Works out which rows to delete locally and which to load from the server by walking a local and
 * a server check table in step and comparing their 摘要 values. It also applies those results to a
 * local list table and sorts DataSets, and it packs a DataSet into a compressed byte array and
 * unpacks it again. AdjustmentLocalListDS takes the delete list from GetSynchronizeCommand and the
 * rows loaded for its load list, and rebuilds the local list in sort order. A phone number check
 * returns the first failure it finds as a message.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.IO.Compression;

namespace ClassLibraryCommon
{
    public partial class ClassData
    {
        /// <summary>
        /// Treats deleteID1 and deleteID2 as parallel lists, so entry i of each together makes one
        /// key. deleteID2 must hold at least as many items as deleteID1, or indexing it throws. The
        /// scan is linear and returns true on the first pair where both parts match.
        /// </summary>
        private static bool ExistDataID(ArrayList deleteID1, ArrayList deleteID2, string dataID1, string dataID2)
        {
            bool retn = false;
            for (int i = 0; i < deleteID1.Count; i++)
            {
                string id1 = deleteID1[i].ToString();
                string id2 = deleteID2[i].ToString();
                if (id1 == dataID1 && id2 == dataID2)
                {
                    retn = true;
                    break;
                }
            }
            return retn;
        }
        /// <summary>
        /// Single-key form used by AdjustmentLocalListDS: a linear scan comparing each entry's
        /// ToString() with dataID1.
        /// </summary>
        private static bool ExistDataID(ArrayList deleteID1, string dataID1)
        {
            bool retn = false;
            for (int i = 0; i < deleteID1.Count; i++)
            {
                string id1 = deleteID1[i].ToString();
                if (id1 == dataID1)
                {
                    retn = true;
                    break;
                }
            }
            return retn;
        }

        public static DataSet DecompressDataSet(byte[] compressDataSetBuffer)
        {
            DataSet localDataSet = null;
            // Reverses CompressDataSet: the buffer deserializes to the MemoryStream that held the
            // gzip output, so the cast fails for any other payload.
            MemoryStream instream = (MemoryStream)ClassData.Deserialize(compressDataSetBuffer);
            GZipStream compressedzipStream = new GZipStream(instream, CompressionMode.Decompress);
            // Both GZipStreams wrap the same instream, so it is rewound before each pass to make
            // each one read the compressed data from the start.
            instream.Position = 0;
            //调用自定义方法来得到解压后的数据大小
            int iLen = ClassData.GetStreamLength(compressedzipStream);
            // The first gzip pass only measures the size, so the buffer can be allocated exactly
            // before the second pass fills it.
            byte[] decompressedBuffer = new byte[iLen];
            //声明一个GZipStream对象用来读取解压后的数据
            GZipStream zipStream = new GZipStream(instream, CompressionMode.Decompress);
            instream.Position = 0;
            //将解压后的数据读取到字节数组当中
            int offset = 0;
            int read;
            // Read may return fewer bytes than asked for, so the loop keeps reading until iLen
            // bytes arrive or the stream reports 0 at its end.
            while (offset < iLen && (read = zipStream.Read(decompressedBuffer, offset, iLen - offset)) > 0)
            {
                offset += read;
            }
            // Closing zipStream also closes instream, since it was opened without leaveOpen.
            zipStream.Close();
            localDataSet = (DataSet)ClassData.Deserialize(decompressedBuffer);
            return localDataSet;
        }
        public static byte[] CompressDataSet(DataSet sourceDS)
        {
            byte[] objectData = Serialize(sourceDS);
            MemoryStream ResultStream = new MemoryStream();
            //声明一个GZipStream来进行数据压缩操作
            GZipStream objZStream = new GZipStream(ResultStream, CompressionMode.Compress, true);
            objZStream.Write(objectData, 0, objectData.Length);
            // Close writes the last compressed block and the gzip footer, so ResultStream is
            // complete only after this call.
            objZStream.Close();//注意关闭objZStream，否则会出错
            // Serializes the MemoryStream object itself and not its bytes, which is the form
            // DecompressDataSet expects to cast back.
            byte[] bin = Serialize(ResultStream);
            return bin;
        }
        /// <summary>
        /// Merge walk over both Tables[0], which relies on each table being in ascending 摘要 order,
        /// as SortDataSet can produce. A smaller local value means that row has no match on the
        /// server, so it is deleted; a smaller server value means that row is loaded. For example,
        /// local 3,5,9 against server 3,7,9 skips 3, deletes the local 5, loads the server 7 and
        /// then skips 9. The output lists are cleared first, so any earlier contents are lost.
        /// </summary>
        public static void GetSynchronizeCommand(DataSet localCheckDataSet, DataSet serverCheckDataSet, ref ArrayList deleteID1, ref ArrayList deleteID2, ref ArrayList loadID1, ref ArrayList loadID2)
        {
            deleteID1.Clear();
            deleteID2.Clear();
            loadID1.Clear();
            loadID2.Clear();
            int iPos = 0;
            int jPos = 0;
            bool done = false;
            while (!done)
            {
                // The loop ends only when both cursors have run past their tables; until then,
                // each pass moves at least one cursor forward.
                if (iPos >= localCheckDataSet.Tables[0].Rows.Count && jPos >= serverCheckDataSet.Tables[0].Rows.Count)
                {
                    //进度做完。
                    done = true;
                }
                else if (iPos >= localCheckDataSet.Tables[0].Rows.Count)
                {
                    //服务器上有，本地没有，要下传。
                    string loaddataID1 = serverCheckDataSet.Tables[0].Rows[jPos]["内码1"].ToString();
                    loadID1.Add(loaddataID1);
                    string loaddataID2 = serverCheckDataSet.Tables[0].Rows[jPos]["内码2"].ToString();
                    loadID2.Add(loaddataID2);
                    jPos++;
                }
                else if (jPos >= serverCheckDataSet.Tables[0].Rows.Count)
                {
                    //本地有，服务器上没有，要删除。
                    string deletedataID1 = localCheckDataSet.Tables[0].Rows[iPos]["内码1"].ToString();
                    deleteID1.Add(deletedataID1);
                    string deletedataID2 = localCheckDataSet.Tables[0].Rows[iPos]["内码2"].ToString();
                    deleteID2.Add(deletedataID2);
                    iPos++;
                }
                else
                {
                    //都有数据，比较摘要。
                    uint dataValue1 = (uint)localCheckDataSet.Tables[0].Rows[iPos]["摘要"];
                    uint dataValue2 = (uint)serverCheckDataSet.Tables[0].Rows[jPos]["摘要"];
                    if (dataValue1 == dataValue2)
                    {
                        //数据一致，不处理。
                        iPos++;
                        jPos++;
                    }
                    else if (dataValue1 < dataValue2)
                    {
                        //本地有，服务器上没有，要删除。
                        string deletedataID1 = localCheckDataSet.Tables[0].Rows[iPos]["内码1"].ToString();
                        deleteID1.Add(deletedataID1);
                        string deletedataID2 = localCheckDataSet.Tables[0].Rows[iPos]["内码2"].ToString();
                        deleteID2.Add(deletedataID2);
                        iPos++;
                    }
                    else
                    {
                        //服务器上有，本地没有，要下传。
                        string loaddataID1 = serverCheckDataSet.Tables[0].Rows[jPos]["内码1"].ToString();
                        loadID1.Add(loaddataID1);
                        string loaddataID2 = serverCheckDataSet.Tables[0].Rows[jPos]["内码2"].ToString();
                        loadID2.Add(loaddataID2);
                        jPos++;
                    }
                }
            }
        }
        /// <summary>
        /// Same merge as the two-key overload, but with the single 内码 column as the ID and only one
        /// delete list and one load list.
        /// </summary>
        public static void GetSynchronizeCommand(DataSet localCheckDataSet, DataSet serverCheckDataSet, ref ArrayList deleteID1, ref ArrayList loadID1)
        {
            deleteID1.Clear();
            loadID1.Clear();
            int iPos = 0;
            int jPos = 0;
            bool done = false;
            while (!done)
            {
                if (iPos >= localCheckDataSet.Tables[0].Rows.Count && jPos >= serverCheckDataSet.Tables[0].Rows.Count)
                {
                    //进度做完。
                    done = true;
                }
                else if (iPos >= localCheckDataSet.Tables[0].Rows.Count)
                {
                    //服务器上有，本地没有，要下传。
                    string loaddataID1 = serverCheckDataSet.Tables[0].Rows[jPos]["内码"].ToString();
                    loadID1.Add(loaddataID1);
                    jPos++;
                }
                else if (jPos >= serverCheckDataSet.Tables[0].Rows.Count)
                {
                    //本地有，服务器上没有，要删除。
                    string deletedataID1 = localCheckDataSet.Tables[0].Rows[iPos]["内码"].ToString();
                    deleteID1.Add(deletedataID1);
                    iPos++;
                }
                else
                {
                    //都有数据，比较摘要。
                    uint dataValue1 = (uint)localCheckDataSet.Tables[0].Rows[iPos]["摘要"];
                    uint dataValue2 = (uint)serverCheckDataSet.Tables[0].Rows[jPos]["摘要"];
                    if (dataValue1 == dataValue2)
                    {
                        //数据一致，不处理。
                        iPos++;
                        jPos++;
                    }
                    else if (dataValue1 < dataValue2)
                    {
                        //本地有，服务器上没有，要删除。
                        string deletedataID1 = localCheckDataSet.Tables[0].Rows[iPos]["内码"].ToString();
                        deleteID1.Add(deletedataID1);
                        iPos++;
                    }
                    else
                    {
                        //服务器上有，本地没有，要下传。
                        string loaddataID1 = serverCheckDataSet.Tables[0].Rows[jPos]["内码"].ToString();
                        loadID1.Add(loaddataID1);
                        jPos++;
                    }
                }
            }
        }

        /// <summary>
        /// sortByColumn is a DataTable.Select sort expression, such as a column name with optional
        /// ASC or DESC. Only Tables[0] is filled; Clone copies the schema of every table but no
        /// rows. A DataSet with no tables or no rows comes back as an empty copy of the schema.
        /// </summary>
        public static DataSet SortDataSet(DataSet sourceDS,string sortByColumn)
        {
            DataSet newDS = sourceDS.Clone();
            if (sourceDS.Tables.Count > 0 && sourceDS.Tables[0].Rows.Count > 0)
            {
                // The filter "1=1" matches every row, so Select here serves only to sort.
                DataRow[] rows = sourceDS.Tables[0].Select("1=1", sortByColumn);
                for (int i = 0; i < rows.Length; i++)
                {
                    newDS.Tables[0].ImportRow(rows[i]);
                }
            }
            return newDS;
        }
        public static void AdjustmentLocalListDS(ArrayList deleteID1, string keyColumnName, string sortColumnName, DataSet addDS, ref DataSet localListDS)
        {
            // The copy is taken before localListDS is emptied, so it keeps the current rows while
            // the caller's DataSet keeps its schema and receives the result.
            DataSet tempListDS = localListDS.Copy();
            localListDS.Tables[0].Rows.Clear();
            if (deleteID1.Count > 0)
            {
                int i = 0;
                // i advances only when no row was removed, because RemoveAt shifts the next row
                // into position i.
                while (i < tempListDS.Tables[0].Rows.Count)
                {
                    string iValue = tempListDS.Tables[0].Rows[i][keyColumnName].ToString();
                    if (ExistDataID(deleteID1, iValue))
                    {
                        tempListDS.Tables[0].Rows.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            //把新增的行加到ds里。
            if (addDS.Tables.Count > 0 && addDS.Tables[0].Rows.Count > 0)
            {
                // ImportRow copies each row into tempListDS; addDS must have columns that match by
                // name for the values to carry over.
                DataRow[] drs = addDS.Tables[0].Select("1=1");
                for (int i = 0; i < drs.Length; i++)
                {
                    tempListDS.Tables[0].ImportRow(drs[i]);
                }
            }
            //排序。
            if (tempListDS.Tables[0].Rows.Count>0)
            {
                // The rows are imported in sorted order, so the table's own row order becomes
                // sorted; rows added after this are not kept in order.
                DataRow[] drs = tempListDS.Tables[0].Select("1=1", sortColumnName);
                for (int i = 0; i < drs.Length; i++)
                {
                    localListDS.Tables[0].ImportRow(drs[i]);
                }
            }
        }

        /// <summary>
        /// A blank number passes at once when allowBlank is true. Otherwise the checks stop at the
        /// first failure, so errorMessage holds a single message: length 11, parses as a long, then
        /// starts with "1". For example, "12345678901" passes, while "22345678901" fails only the
        /// last check.
        /// </summary>
        public static bool ValidPhoneNumber(string stringName, bool allowBlank, string mobilPhoneNumber, ref string errorMessage)
        {
            bool retn = true;
            errorMessage = "";
            if (retn)
            {
                if (allowBlank == false)
                {
                    if (mobilPhoneNumber == null || mobilPhoneNumber == "")
                    {
                        errorMessage = errorMessage + stringName + "不允许为空。";
                        retn = false;
                    }
                }
                else
                {
                    if (mobilPhoneNumber == null || mobilPhoneNumber == "")
                    {
                        return retn;
                    }
                }
            }
            if (retn)
            {
                if (mobilPhoneNumber.Length != 11)
                {
                    errorMessage = errorMessage + stringName + "无效（号码位数有误）。";
                    retn = false;
                }
            }
            if (retn)
            {
                long value = 0;
                // Only tells whether the text parses; value itself is not used afterwards.
                if (!long.TryParse(mobilPhoneNumber, out value))
                {
                    errorMessage = errorMessage + stringName + "无效（号码字符有误）。";
                    retn = false;
                }
            }
            if (retn)
            {
                // Reached only after the length check, so Substring(0, 1) always has a character
                // to read.
                if (mobilPhoneNumber.Substring(0, 1) != "1")
                {
                    errorMessage = errorMessage + stringName + "无效（号码数字有误）。";
                    retn = false;
                }
            }
            return retn;
        }
    }
}
