/*
 * Wraps a remote report web service and returns its report and bill data to callers as DataSets.
 * Each static loader builds its own WebServiceReport proxy and points it at the caller's server
 * address through ClassData.SetUrl. It then turns off the Expect: 100-continue handshake for the
 * whole process, sends the current security context's credentials and calls one or more service
 * operations. Results are merged into the caller's DataSet, or arrive as byte arrays that
 * ClassData.DecompressDataSet turns into a DataSet. Some loaders join a management-side result
 * with a POS-side result, or build one stock table from opening, movement and closing lists. Every
 * loader catches exceptions and reports through a bool and an ErrorMessage string that only grows
 * by appending.
 */
using ClassLibraryCommon;
using ClassLibraryOperation.ReportService;
using System;
using System.Data;
namespace ClassLibraryOperation.Report
{
  /// <summary>
  /// Instances carry a server address and a user info string. All the loaders are static and take
  /// both values as arguments instead of reading these fields.
  /// </summary>
  public class ClassReport
  {
    /// <summary>
    /// Starts empty and is overwritten by the constructor; nothing else in this class assigns it.
    /// </summary>
    private string ServerAddress = "";
    private string UserInfoString = "";

    /// <summary>
    /// Copies both values out of SystemParameter at construction. A null SystemParameter throws
    /// NullReferenceException on the first assignment.
    /// </summary>
    public ClassReport(ClassSystemParameter SystemParameter)
    {
      ServerAddress = SystemParameter.ServerAddress;
      UserInfoString = SystemParameter.UserInfoString;
    }

    /// <summary>
    /// Overwrites only UserInfoString. ServerAddress keeps the value it got in the constructor.
    /// </summary>
    public void SetUserInfoString(string UIS)
    {
      UserInfoString = UIS;
    }

    /// <summary>
    /// Loads stock detail rows for one vendor between BeginDate and EndDate into DS. Returns true
    /// only when the service leaves ErrorMessage exactly equal to the empty string. Otherwise a
    /// code line is appended to ErrorMessage and false is returned. Most loaders below repeat this
    /// skeleton of proxy setup, clearing, merging and checking the error text. Only the service
    /// call and the appended code text change.
    /// </summary>
    public static bool LoadStockDetailtByVendor(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string VendorName, ref DataSet DS, ref string ErrorMessage)
    {
      // Stays false on every path except the explicit success branch, so an exception anywhere in
      // the try block returns false.
      bool flag = false;
      try
      {
        // A fresh proxy per call, so no URL, timeout or credential setting carries over from
        // another loader.
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        // SetUrl gets the proxy's built-in URL by reference, together with ServerAddress. Whatever
        // it leaves in url1 becomes the proxy's endpoint on the next line, so the local copy has
        // to be written back.
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        // ServicePointManager.Expect100Continue is static. Setting it here stops the Expect:
        // 100-continue header for every later HTTP request in the process, not only for this
        // proxy.
        System.Net.ServicePointManager.Expect100Continue = false;
        // DefaultCredentials carries the current security context, so the server authenticates the
        // account the program runs under rather than any name inside UserInfoString.
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // Clear removes rows from every table but keeps the schema, so loading twice into the same
        // DataSet does not stack rows. A null DS throws here and ends in the catch block.
        DS.Clear();
        // ErrorMessage is a ref parameter passed on as out, so the service's text replaces
        // whatever the caller put in it. The result is merged before that text is checked, so DS
        // holds whatever came back even when the call reports a failure.
        DS.Merge(reportRef.GetStockDetailListByVendor(UserInfoString, BeginDate, EndDate, VendorName, out ErrorMessage));
        // Only an exact empty string counts as success. A null reply fails this test, and because
        // a null string concatenates as empty, ErrorMessage then holds just the code line.
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701111007。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        // The exception text is appended to whatever ErrorMessage held when the exception
        // occurred, which may be the caller's own text or the service's reply. Each code line ends
        // in a newline, so messages from several failures stack one per line.
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701111008。装载进货单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Same skeleton as LoadStockDetailtByVendor without a vendor filter: every stock detail row
    /// the service returns for BeginDate through EndDate. The dates are forwarded unchanged; this
    /// wrapper does not check that BeginDate precedes EndDate.
    /// </summary>
    public static bool LoadStockDetailt(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        // The service signature here takes UserInfoString first and the two dates next, with no
        // extra filter argument.
        DS.Merge(reportRef.GetStockDetailList(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701111009。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701111010。装载进货单基本信息失败。\n";
      }
      return flag;
    }
    /// <summary>
    /// Calls GetStockgoodsDetailList with the same arguments and the same clear, merge and check
    /// sequence as LoadStockDetailt. Only the service operation differs.
    /// </summary>
    public static bool LoadStockgoodsDetailt(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockgoodsDetailList(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701111009。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701111010。装载进货单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Forwards MerchanidseID unchanged as the filter value for GetStockDetailListByGoodsName. Any
    /// matching rules, such as exact or partial match, are applied on the server, not here.
    /// </summary>
    public static bool LoadStockDetailtByGoodsName(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string MerchanidseID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockDetailListByGoodsName(UserInfoString, BeginDate, EndDate, MerchanidseID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701121007。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701121008。装载进货单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Adds a Type string after the dates. It is passed through without validation, so an empty or
    /// null Type reaches the service as is.
    /// </summary>
    public static bool LoadStockDetailtByType(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string Type, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockDetailListByType(UserInfoString, BeginDate, EndDate, Type, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701121009。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701121010。装载进货单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// TypeGrade is forwarded unchanged, with no range check, so any int, including zero or a
    /// negative value, reaches the service. Unlike most loaders here, this int comes before the
    /// dates in both this method and the service call.
    /// </summary>
    public static bool LoadStockTypeList(string ServerAddress, string UserInfoString, int TypeGrade, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockTypeList(UserInfoString, TypeGrade, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701121011。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701121012。装载进货单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads the staff-level stock list for the date range. It uses the same clear, merge and
    /// empty-string check as the other single-call loaders.
    /// </summary>
    public static bool LoadStockStaffList(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockStaffList(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701151524。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701151525。装载进货单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// StaffName is the fourth service argument, after the two dates. An empty or null name is
    /// forwarded without special handling.
    /// </summary>
    public static bool LoadStockDetailByStaffName(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string StaffName, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockDetailByStaffName(UserInfoString, BeginDate, EndDate, StaffName, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701151541。装载进货单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701151542。装载进货单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Yearly stock report for the given dates. This wrapper does no grouping itself; DS receives
    /// the service's table as returned.
    /// </summary>
    public static bool LoadStockYearReport(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockYearReport(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701161007。装载进货年报单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701161008。装载进货年报单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads unpaid sales for the date range. GetNoPayMoneySale takes the two dates before
    /// UserInfoString, the reverse of the stock loaders, so keep that order when editing the call.
    /// </summary>
    public static bool LoadNoPaySale(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetNoPayMoneySale(BeginDate, EndDate, UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701171033。装载销售未收款信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701171034。装载销售未收款信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Builds one table of management-side and POS-side sales for the date range. The management
    /// list is merged first, and then every POS row is appended to DS.Tables[0]. Returns true only
    /// if both service calls leave ErrorMessage empty. If the first call fails, the POS call is
    /// never made.
    /// </summary>
    public static bool LoadSaleList(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleList(BeginDate, EndDate, UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
        {
          // Runs only after the management call succeeded. Its out argument replaces ErrorMessage,
          // so the next check is about the POS call alone.
          DataSet dataSet = reportRef.GetPOSSaleList(BeginDate, EndDate, UserInfoString, out ErrorMessage);
          if (ErrorMessage == "")
          {
            // Copies each POS row by column position over as many columns as DS.Tables[0] has. The
            // POS table must have at least that many columns, in the same order. For example, with
            // 4 DS columns a POS row (a,b,c,d,e) becomes (a,b,c,d). A shorter POS table throws
            // partway through, and the rows already added stay in DS.
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              // NewRow gives a detached row with the DS schema. It joins the table only at
              // Rows.Add, after every column has been filled.
              DataRow row = DS.Tables[0].NewRow();
              for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                row[index2] = dataSet.Tables[0].Rows[index1][index2];
              // Rows are appended without checking for duplicates, so a sale present in both lists
              // appears twice.
              DS.Tables[0].Rows.Add(row);
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0701171332。装载POS销售信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0701171333。装载销售信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701171334。装载销售信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Warehouse-filtered form of LoadSaleList. The warehouse string is the first argument of both
    /// service calls, and the POS rows are appended by column position in the same way. The failure
    /// texts match LoadSaleList's, so a code line alone does not tell which of the two loaders
    /// produced it.
    /// </summary>
    public static bool LoadSaleList_Warehouse(string ServerAddress, string UserInfoString, string warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        // GetSaleList_Warehouse takes warehouse first, then the dates, then UserInfoString.
        DS.Merge(reportRef.GetSaleList_Warehouse(warehouse, BeginDate, EndDate, UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
        {
          DataSet dataSet = reportRef.GetPOSSaleList_Warehouse(warehouse, BeginDate, EndDate, UserInfoString, out ErrorMessage);
          if (ErrorMessage == "")
          {
            // Appends POS rows positionally, with the same column-count requirement as in
            // LoadSaleList.
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              DataRow row = DS.Tables[0].NewRow();
              for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                row[index2] = dataSet.Tables[0].Rows[index1][index2];
              DS.Tables[0].Rows.Add(row);
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0701171332。装载POS销售信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0701171333。装载销售信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701171334。装载销售信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads sales grouped by category level TypeGrade for one warehouse. It calls the _New service
    /// operation and waits longer than the proxy default for it.
    /// </summary>
    public static bool LoadSaleTypeList(string ServerAddress, string UserInfoString, int TypeGrade, string warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // Only this proxy instance gets the longer timeout. 660000 is 11 minutes when read as
        // milliseconds; other loaders keep their proxy's default unless they set their own.
        reportRef.Timeout = 660000;
        DS.Clear();
        // Argument order is UserInfoString, TypeGrade, warehouse, then the two dates. This differs
        // from LoadSaleList_Warehouse, where warehouse comes first.
        DS.Merge(reportRef.GetSaleTypeList_New(UserInfoString, TypeGrade, warehouse, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0705241132。类别销售信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0705241133。类别销售信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Unpaid sales from both sides for the date range. The management result is merged, and then
    /// POS rows are appended positionally, as in LoadSaleList.
    /// </summary>
    public static bool LoadSaleNoPay(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleNoPay(BeginDate, EndDate, UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
        {
          // Reached only when the management call left ErrorMessage empty. The POS call's text
          // then decides the result.
          DataSet dataSet = reportRef.GetPOSSaleNoPay(BeginDate, EndDate, UserInfoString, out ErrorMessage);
          if (ErrorMessage == "")
          {
            // Same positional copy as LoadSaleList. DS.Tables[0] sets how many leading POS columns
            // are used.
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              DataRow row = DS.Tables[0].NewRow();
              for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                row[index2] = dataSet.Tables[0].Rows[index1][index2];
              DS.Tables[0].Rows.Add(row);
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0701171335。装载POS销售信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0701171336。装载销售信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701171337。装载销售信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Yearly sales report joining both sides. Unlike LoadSaleList, POS amounts are folded into
    /// matching management rows rather than always appended. A row matches when its first two
    /// columns agree, and its third column is the amount that gets summed.
    /// </summary>
    public static bool LoadSaleYearReport(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      // Reset for each POS row below. It records whether that row found a matching DS row.
      bool modified = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleYearReport(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
        {
          DataSet dataSet = reportRef.GetPOSSaleYearReport(UserInfoString, BeginDate, EndDate, out ErrorMessage);
          if (ErrorMessage == "")
          {

            // For each POS row, scans every DS row in order, including POS rows appended earlier
            // in this loop. If two POS rows share a key, the first is appended and the second is
            // added into it.
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              modified = false;
              for (int index2 = 0; index2 < DS.Tables[0].Rows.Count; ++index2)
              {
                // Both key columns are compared as strings with case-sensitive ordinal equality.
                // DBNull becomes an empty string, so two null keys count as equal.
                if (DS.Tables[0].Rows[index2][0].ToString().Equals(dataSet.Tables[0].Rows[index1][0].ToString()) && DS.Tables[0].Rows[index2][1].ToString().Equals(dataSet.Tables[0].Rows[index1][1].ToString()))
                {
                  // Sums the third column with Decimal.Parse in the current culture. For example,
                  // DS row (X, Y, 120.50) and POS row (X, Y, 30) become (X, Y, 150.50). A DBNull
                  // or non-numeric value throws FormatException, which ends in the catch block and
                  // keeps any sums already applied.
                  DS.Tables[0].Rows[index2][2] = Decimal.Parse(DS.Tables[0].Rows[index2][2].ToString()) + Decimal.Parse(dataSet.Tables[0].Rows[index1][2].ToString());
                  modified = true;
                  // Stops at the first match. If DS already holds two rows with the same key, only
                  // the earlier one receives the POS amount.
                  break;
                }
              }
              // No match: the POS row is copied positionally over DS's column count and appended
              // as a new key.
              if (!modified)
              {
                DataRow row = DS.Tables[0].NewRow();
                for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                  row[index2] = dataSet.Tables[0].Rows[index1][index2];
                DS.Tables[0].Rows.Add(row);
              }
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0701171742。装载销售年报单基本信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0701171743。装载销售年报单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701171744。装载销售年报单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Gross profit for the date range, delivered as compressed byte arrays. The decompressed
    /// management result replaces the caller's DataSet, and the decompressed POS result is then
    /// appended to its first table, matching columns by name.
    /// </summary>
    public static bool LoadSaleProfit(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // 600000 is 10 minutes when read as milliseconds. It applies to both service calls below,
        // since they share this proxy.
        reportRef.Timeout = 600000;
        // Clears the caller's original DataSet. On success that object is swapped out below, so
        // only the failure paths leave the caller holding this cleared object.
        DS.Clear();
        byte[] saleProfitPlus = reportRef.GetSaleProfitPlus(UserInfoString, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          // Assigning to the ref parameter rebinds the caller's variable to the new DataSet. Other
          // references the caller kept to the old object still see the cleared one.
          DS = ClassData.DecompressDataSet(saleProfitPlus);
          byte[] timePosSaleProfitPlus = reportRef.GetPOSSaleProfitPlus(UserInfoString, BeginDate, EndDate, out ErrorMessage);
          if (ErrorMessage == "")
          {
            // Only decompressed after the POS call reported an empty ErrorMessage. A failed POS
            // call leaves DS holding just the management rows.
            DataSet dataSet = ClassData.DecompressDataSet(timePosSaleProfitPlus);
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              DataRow row = DS.Tables[0].NewRow();
              // Copies by column name, so the two tables may order their columns differently. The
              // POS table must contain every column name of DS.Tables[0], or the lookup throws.
              // Columns found only in the POS table are ignored.
              for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                row[DS.Tables[0].Columns[index2].ColumnName] = dataSet.Tables[0].Rows[index1][DS.Tables[0].Columns[index2].ColumnName];
              DS.Tables[0].Rows.Add(row);
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0701181151。装载销售毛利信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0701181152。装载销售毛利信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701181153。装载销售毛利信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads gross profit detail for one warehouse. The service takes the warehouse after the two
    /// dates, and the wrapper forwards it unchanged.
    /// </summary>
    public static bool LoadSaleProfitDetailByWarehosue(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string Warehouse, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleProfitDetailByWarehouse(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0803141656。装载销售毛利信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0803141658。装载销售毛利信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Profit summary keyed by strType, which is forwarded unchanged. DS is not cleared first, so
    /// the result merges into whatever the caller's DataSet already holds. Pass an empty DataSet to
    /// get only this result.
    /// </summary>
    public static bool LoadSaleProfitSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string strType, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Merge(reportRef.GetSaleProfitSummary(UserInfoString, BeginDate, EndDate, strType, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806161636。装载销售毛利汇总信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806161637。装载销售毛利汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Discount figures from both sides for the date range. POS rows are appended after the
    /// management rows, and their 销售数量 column is made non-negative along the way.
    /// </summary>
    public static bool LoadSaleDiscount(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleDiscount(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
        {
          // Only runs after the management call succeeded. The POS call then rewrites
          // ErrorMessage.
          DataSet dataSet = reportRef.GetPOSSaleDiscount(UserInfoString, BeginDate, EndDate, out ErrorMessage);
          if (ErrorMessage == "")
          {
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              DataRow row = DS.Tables[0].NewRow();
              for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                row[index2] = dataSet.Tables[0].Rows[index1][index2];
              // Turns a negative 销售数量 on a POS row positive after the copy, so -3 becomes 3 and 2
              // stays 2. Management rows keep their sign. DS must have this column and each POS
              // value must parse as a Decimal, or the catch block runs with the rows added so far
              // kept.
              if (Decimal.Parse(row["销售数量"].ToString()) < 0M)
                row["销售数量"] = Decimal.Parse(row["销售数量"].ToString()) * -1M;
              DS.Tables[0].Rows.Add(row);
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0703261438。装载POS销售折扣信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0703261439。装载销售折扣信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701181153。装载销售毛利信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Fetches one bill by its ID string and merges it into a cleared DS. The ID is not checked
    /// here; an unknown or empty ID yields whatever the service returns for it.
    /// </summary>
    public static bool LoadDiaoboByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetDiaoboByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0703240945。根据调拨单号装载调拨单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0703240946。根据调拨单号装载调拨单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Same single-bill pattern as LoadDiaoboByID, using the GetDBDByID operation and its own code
    /// texts.
    /// </summary>
    public static bool LoadDBDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetDBDByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712221730。根据调拨单号装载调拨单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712221731。根据调拨单号装载调拨单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one PAL bill by ID into a cleared DS. True only if the service reply is an empty
    /// string.
    /// </summary>
    public static bool LoadPALByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetPALByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0703240950。根据盈亏单号装载盈亏单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0703240951。根据盈亏单号装载盈亏单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Like LoadPALByID but calls GetPALByIDLQP. The arguments and error handling are the same, and
    /// only the service operation and code texts differ.
    /// </summary>
    public static bool LoadPALByIDLQP(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetPALByIDLQP(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712291141。根据盈亏单号装载盈亏单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712291142。根据盈亏单号装载盈亏单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one BHD bill by BillID into a cleared DS. BillID is forwarded untouched.
    /// </summary>
    public static bool LoadBHDByID(string ServerAddress, string UserInfoString, string BillID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetBHDByID(UserInfoString, BillID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712121248。根据变幻单号装载变幻单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712121249。根据变幻单号装载变幻单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one YBSKD bill by BillID. It uses the same clear, merge and empty-string check as the
    /// other ID lookups.
    /// </summary>
    public static bool LoadYBSKDByID(string ServerAddress, string UserInfoString, string BillID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetYBSKDByID(UserInfoString, BillID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712121648。获得一般收款单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712121649。获得一般收款单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one YBFKD bill by BillID. Its catch path appends the same code text as LoadYBSKDByID,
    /// so that text alone does not tell the two apart.
    /// </summary>
    public static bool LoadYBFKDByID(string ServerAddress, string UserInfoString, string BillID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetYBFKDByID(UserInfoString, BillID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712130203。获得一般付款单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712121649。获得一般收款单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// POS sale detail for one POSID over a date range, delivered compressed. On success DS is
    /// replaced by the decompressed DataSet. On failure the caller is left with its original
    /// DataSet, already cleared.
    /// </summary>
    public static bool LoadPOSSaleDetail(string ServerAddress, string UserInfoString, string POSID, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        byte[] posSaleDetailInfoPlus = reportRef.GetPOSSaleDetailInfoPlus(UserInfoString, POSID, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          // Rebinding the ref parameter hands the caller a new object. This is why DS is a ref
          // parameter and not a plain argument.
          DS = ClassData.DecompressDataSet(posSaleDetailInfoPlus);
          flag = true;
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0706021351。装载POS销售信息列表失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0706021352。装载POS销售信息列表失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one POS sale bill by ID through a plain merge, without the compressed transfer used by
    /// LoadPOSSaleDetail.
    /// </summary>
    public static bool LoadPOSSaleDetailByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetPOSSaleDetailByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0704162326。根据POS销售单号装载POS销售单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704162327。根据POS销售单号装载POS销售单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one split or combine bill by ID. kind chooses the service operation, and both branches
    /// share one error check.
    /// </summary>
    public static bool LoadCFZHByID(string ServerAddress, string UserInfoString, string ID, string kind, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        // Only the exact string 拆分 selects GetCFByID. Any other kind, including an empty string,
        // goes to GetZHByID. A null kind throws NullReferenceException here and ends in the catch
        // block.
        if (kind.Equals("拆分"))
          DS.Merge(reportRef.GetCFByID(UserInfoString, ID, out ErrorMessage));
        else
          DS.Merge(reportRef.GetZHByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0703240947。根据拆分组合单号装载拆分组合单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0703240948。根据拆分组合单号装载拆分组合单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one SPJRD bill by ID into a cleared DS. True only on an empty service reply.
    /// </summary>
    public static bool LoadSPJRDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSPJRDByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712121341。根据借入单号装载借入单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712121340。根据借入单号装载借入单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one SPHCD bill by ID. The structure is the same as LoadSPJRDByID; only the service
    /// call and code texts differ.
    /// </summary>
    public static bool LoadSPHCDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSPHCDByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712121343。根据还出单号装载还出单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712121342。根据还出单号装载还出单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one SPJCD bill by ID, with the same clear, merge and check sequence as the
    /// neighbouring SP loaders.
    /// </summary>
    public static bool LoadSPJCDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSPJCDByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712121345。根据借出单号装载借出单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：07121213444。根据借出单号装载借出单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one SPHRD bill by ID. Its code texts read like those of LoadSPHCDByID apart from the
    /// numbers.
    /// </summary>
    public static bool LoadSPHRDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSPHRDByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712121347。根据还出单号装载还出单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712121346。根据还出单号装载还出单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Fills two DataSets from two calls: DSBase gets the bill and DSDetail gets the amortize
    /// detail list for the same ID. DSBase is cleared first, but DSDetail is not, so its new rows
    /// join whatever it already held.
    /// </summary>
    public static bool LoadTXFKDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DSBase, ref DataSet DSDetail, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DSBase.Clear();
        // The first call's ErrorMessage is not checked before the second call runs. The second
        // call rebinds ErrorMessage, so the check below reads the text the detail call left.
        DSBase.Merge(reportRef.GetTXFKDByID(UserInfoString, ID, out ErrorMessage));
        DSDetail.Merge(reportRef.GetAmortizeDetailList(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：07121130108。装载摊销付款单信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：07121130109。装载摊销付款单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one PDD bill by ID into a cleared DS, following the single-call pattern.
    /// </summary>
    public static bool LoadPDDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetPDDByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0712221347。根据盘点单号装载详细信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712221346。根据盘点单号装载详细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one LYD bill by ID, with the same handling as LoadPDDByID.
    /// </summary>
    public static bool LoadLYDByID(string ServerAddress, string UserInfoString, string ID, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetLYDByID(UserInfoString, ID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806251652。根据领用单号装载详细信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806251653。根据领用单号装载详细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// POS sales ordering data for the date range, merged into a cleared DS. Unlike LoadSaleList,
    /// there is no second management or POS call.
    /// </summary>
    public static bool LoadSalePOSOrder(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSalePOSOrder(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701181154。装载pos销售排行信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701181155。装载pos销售排行信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Customer list that combines management and POS customers by the key in column 0. The
    /// management list is loaded first, and POS customers are added only when that key is not
    /// present yet.
    /// </summary>
    public static bool LoadCustomerList(string ServerAddress, string UserInfoString, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      // Reset for each POS row; true once a DS row with the same key has been found.
      bool modified1 = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetCustomerList(UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
        {
          // The POS list is requested only after the management list loaded cleanly.
          DataSet dataSet = reportRef.GetPOSCustomerList(UserInfoString, out ErrorMessage);
          if (ErrorMessage == "")
          {
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              modified1 = false;
              for (int index2 = 0; index2 < DS.Tables[0].Rows.Count; ++index2)
              {
                // Keys are compared as strings with case-sensitive ordinal equality, so A001 and
                // a001 count as different customers. POS rows appended earlier are scanned too, so
                // duplicates inside the POS list collapse to their first occurrence.
                if (DS.Tables[0].Rows[index2][0].ToString().Equals(dataSet.Tables[0].Rows[index1][0].ToString()))
                {
                  modified1 = true;
                  break;
                }
              }
              // A POS row whose key already exists is dropped without changing the existing row,
              // so management values win over POS values.
              if (!modified1)
              {
                DataRow row = DS.Tables[0].NewRow();
                // The copy is positional over DS's column count, so the POS table needs at least
                // that many columns in the same order.
                for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                  row[index2] = dataSet.Tables[0].Rows[index1][index2];
                DS.Tables[0].Rows.Add(row);
              }
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0701171335。装载POS销售信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0701171033。装载销售未付款信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701171034。装载销售未付款信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Goods list built by the same key union as LoadCustomerList: management goods first, then POS
    /// goods whose column-0 key is new.
    /// </summary>
    public static bool LoadGoodsList(string ServerAddress, string UserInfoString, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      bool modified1 = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetGoodsList(UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
        {
          DataSet dataSet = reportRef.GetPOSGoodsList(UserInfoString, out ErrorMessage);
          if (ErrorMessage == "")
          {
            for (int index1 = 0; index1 < dataSet.Tables[0].Rows.Count; ++index1)
            {
              modified1 = false;
              for (int index2 = 0; index2 < DS.Tables[0].Rows.Count; ++index2)
              {
                // String comparison on column 0 only. Two goods with equal keys but different
                // other columns keep the management version.
                if (DS.Tables[0].Rows[index2][0].ToString().Equals(dataSet.Tables[0].Rows[index1][0].ToString()))
                {
                  modified1 = true;
                  break;
                }
              }
              if (!modified1)
              {
                DataRow row = DS.Tables[0].NewRow();
                // Appended rows take their values by position, exactly as in LoadCustomerList.
                for (int index2 = 0; index2 < DS.Tables[0].Columns.Count; ++index2)
                  row[index2] = dataSet.Tables[0].Rows[index1][index2];
                DS.Tables[0].Rows.Add(row);
              }
            }
            flag = true;
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0701171335。装载POS销售信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0701171035。装载销售未付款信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701171036。装载销售未付款信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Current stock balance for one warehouse, merged into a cleared DS. No date range applies
    /// here.
    /// </summary>
    public static bool LoadStorageBalanceByWareHouse(string ServerAddress, string UserInfoString, string Warehouse, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        // The warehouse string is forwarded unchanged. Any convention for meaning all warehouses
        // would be applied by the service, not here.
        DS.Merge(reportRef.GetStorageBalanceByWareHouse(UserInfoString, Warehouse, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0703311150。装载商品库存信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0703311151。连接服务器失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Same inputs and flow as LoadStorageBalanceByWareHouse, but calls the _New service operation
    /// and uses its own code texts.
    /// </summary>
    public static bool LoadStorageBalanceByWareHouse_New(string ServerAddress, string UserInfoString, string Warehouse, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStorageBalanceByWareHouse_New(UserInfoString, Warehouse, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：1112082049。装载商品库存信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：1112082050。连接服务器失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock balance with no warehouse or date filter, loaded through the plain single-call
    /// pattern.
    /// </summary>
    public static bool LoadStorageBalance(string ServerAddress, string UserInfoString, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStorageBalance(UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701301526。装载商品库存信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701301527。连接服务器失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Summary for the date range keyed by AnalyseName, which is forwarded unchanged, into a
    /// cleared DS.
    /// </summary>
    public static bool LoadOtherStorageList(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string AnalyseName, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetOtherStorageList(UserInfoString, BeginDate, EndDate, AnalyseName, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0701301724。装载其他库存汇总信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0701301725。装载其他库存汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Builds one stock movement table for a warehouse and date range from three service lists:
    /// opening, movement and closing. The opening list becomes DS, each movement row is appended,
    /// preceded by a zero placeholder when its product has no row yet, and all closing rows follow.
    /// DS comes before Warehouse in this signature, unlike most loaders.
    /// </summary>
    public static bool LoadStorageChangeList(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, string Warehouse, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        // The opening list is requested first. The movement and closing lists are only fetched
        // once each earlier call has returned an empty ErrorMessage.
        DataSet storageBeginList = reportRef.GetStorageBeginList(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
        if (ErrorMessage == "")
        {
          // Copy takes the opening list's schema and rows, and assigning it rebinds the caller's
          // DS. The object cleared above is therefore not the one the caller gets back.
          DS = storageBeginList.Copy();
          DataSet storageChangeList = reportRef.GetStorageChangeList(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
          if (ErrorMessage == "")
          {
            DataSet storageEndList = reportRef.GetStorageEndList(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
            if (ErrorMessage == "")
            {
              // Walks the movement rows in service order. Each iteration can add up to two rows.
              for (int index1 = 0; index1 < storageChangeList.Tables[0].Rows.Count; ++index1)
              {
                // Looks for any DS row whose 商品名称 equals column 1 of the movement row. Single
                // quotes are doubled for the Select filter syntax, so a name O'Neil is searched as
                // 'O''Neil'. Rows added in earlier iterations are searched too, so each product
                // gets at most one placeholder.
                if (DS.Tables[0].Select("商品名称='" + storageChangeList.Tables[0].Rows[index1][1].ToString().Replace("'", "''") + "'").Length <= 0)
                {
                  DataRow row = DS.Tables[0].NewRow();
                  row["商品类别"] = storageChangeList.Tables[0].Rows[index1]["商品类别"];
                  row[1] = storageChangeList.Tables[0].Rows[index1][1];
                  row[2] = storageChangeList.Tables[0].Rows[index1][2];
                  // The placeholder has column 3 set to the literal 期初结存 and columns 4 to 6 set to
                  // zero, so every product with movements has an opening row in the table.
                  row[3] = "期初结存";
                  row[4] = 0;
                  row[5] = 0;
                  row[6] = 0;
                  row["商品类别编号"] = storageChangeList.Tables[0].Rows[index1]["商品类别编号"];
                  DS.Tables[0].Rows.Add(row);
                }
                // The movement row itself keeps columns 0 to 5, 商品类别 and 商品类别编号 from the service.
                DataRow row1 = DS.Tables[0].NewRow();
                row1["商品类别"] = storageChangeList.Tables[0].Rows[index1]["商品类别"];
                row1[1] = storageChangeList.Tables[0].Rows[index1][1];
                row1[2] = storageChangeList.Tables[0].Rows[index1][2];
                row1[3] = storageChangeList.Tables[0].Rows[index1][3];
                row1[4] = storageChangeList.Tables[0].Rows[index1][4];
                row1[5] = storageChangeList.Tables[0].Rows[index1][5];
                // Column 6 is forced to zero here instead of taking the service's value.
                row1[6] = 0;
                row1["商品类别编号"] = storageChangeList.Tables[0].Rows[index1]["商品类别编号"];
                DS.Tables[0].Rows.Add(row1);
              }
              // Closing rows are appended last, copied by position over the closing list's column
              // count, so DS must have at least that many columns. The final order is opening
              // rows, then each movement row with its optional placeholder, then closing rows.
              for (int index1 = 0; index1 < storageEndList.Tables[0].Rows.Count; ++index1)
              {
                DataRow row = DS.Tables[0].NewRow();
                for (int index2 = 0; index2 < storageEndList.Tables[0].Columns.Count; ++index2)
                  row[index2] = storageEndList.Tables[0].Rows[index1][index2];
                DS.Tables[0].Rows.Add(row);
              }
              flag = true;
            }
            else
              ErrorMessage = ErrorMessage + "错误代码：0702011427。装载库存数量信息失败。\n";
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0702011428。装载库存数量信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0702011429。装载库存数量信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0702011422。装载库存数量信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Member points summary for the date range. It returns true whenever no exception occurs, so
    /// any text the service put into ErrorMessage reaches the caller without a code line and with a
    /// true result. Callers have to inspect ErrorMessage themselves.
    /// </summary>
    public static bool LoadMemberIntegralSummay(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        // The service's out text is stored but not tested before flag is set.
        paraDS.Merge(reportRef.GetMemberIntegralSum(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704151530。装载会员汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Member prepaid summary. Like LoadMemberIntegralSummay, success means only that nothing
    /// threw; the service's error text is left in ErrorMessage unchecked.
    /// </summary>
    public static bool LoadMemberPrepaidSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetMemberPrepaidSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0805241011。装载会员储值汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Member present detail for the date range, cleared and merged. True whenever no exception
    /// occurs.
    /// </summary>
    public static bool LoadMemberPresentDetail(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetMemberPresentDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704261839。装载用户商品赠送信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Points detail for one MemberID, forwarded unchanged. The result follows the no-throw rule of
    /// the member loaders above.
    /// </summary>
    public static bool LoadMemberIntegralDetail(string ServerAddress, string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetMemberIntegralDetail(UserInfoString, MemberID, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704161536。装载指定会员明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Prepaid detail for one MemberID. It is the same shape as LoadMemberIntegralDetail, with its
    /// own service call and code text.
    /// </summary>
    public static bool LoadMemberPrepaidDetail(string ServerAddress, string UserInfoString, string MemberID, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetMemberPrepaidDetail(UserInfoString, MemberID, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0805241020。装载指定会员储值明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// POS daily business summary for the date range. True whenever the call does not throw; the
    /// service's ErrorMessage is left for the caller.
    /// </summary>
    public static bool LoadPOSDayBusinessSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetPOSDayBusinessSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704291818。装载POS营业日报汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// POS daily business detail for the date range, handled exactly like the summary loader above.
    /// </summary>
    public static bool LoadPOSDayBusinessDetail(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetPOSDayBusinessDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704301455。装载POS营业日报明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one management sale bill by BillID. Returns true only on an empty ErrorMessage, but a
    /// service-reported failure adds no code line, so the caller sees the service text alone with
    /// false.
    /// </summary>
    public static bool LoadSaleBillBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetSaleBillBYID(UserInfoString, BillID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704161724。装载一张管理端销售单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one XSDD bill by BillID. Like LoadSaleBillBYID, a non-empty reply gives false without
    /// an added code line.
    /// </summary>
    public static bool LoadXSDDBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetXSDDBYID(UserInfoString, BillID, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0805191157。装载一张销售定单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one POS sale bill by BillID. Here true only means nothing threw; the reply text is not
    /// checked.
    /// </summary>
    public static bool LoadPOSSaleBillBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetPOSSaleBillBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704162320。装载一张POS端销售单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one POS-side YSKSKD bill by BillID. True whenever no exception occurs.
    /// </summary>
    public static bool LoadYSKSKDInfoBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetYSKSKDInfoBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704261200。装载一张POS端应收款收款单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Management-side counterpart of LoadYSKSKDInfoBYID. Its catch path appends the same code
    /// number with a different trailing text.
    /// </summary>
    public static bool LoadManageYSKSKDInfoBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetManageYSKSKDInfoBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704261200。装载一张管理端应收款收款单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one JHD bill by BillID through GetJHDBYID. True whenever the call does not throw.
    /// </summary>
    public static bool LoadJHDInfoBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetJHDBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0707061614。装载一张进货单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one JHDD bill by BillID through GetJHDDBYID. It follows the same no-throw success
    /// rule.
    /// </summary>
    public static bool LoadJHDDInfoBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetJHDDBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0805191156。装载一张进货订单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one FKD bill by BillID. Its catch path appends the same code number as
    /// LoadJHDInfoBYID.
    /// </summary>
    public static bool LoadFKDInfoBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetFKDBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0707061614。装载一张付款单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one money bill by BillID, with businessType forwarded unchanged to select the bill
    /// kind on the server. True whenever no exception occurs.
    /// </summary>
    public static bool LoadMoneyJRHUJCHRD(string ServerAddress, string UserInfoString, string BillID, string businessType, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetMoneyJRHUJCHRD(UserInfoString, BillID, businessType, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0707071528。装载借入/还出/借出/还入单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one present bill by BillID through GetPresentBillBYID into a cleared paraDS.
    /// </summary>
    public static bool LoadMemberPresentBillBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetPresentBillBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704170014。装载一张赠品单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Despite the Get prefix, this loads into paraDS and returns a bool like the Load methods.
    /// True whenever the service call does not throw.
    /// </summary>
    public static bool GetPresentIntegralBillBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetPresentIntegralBillBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704241731。装载一张赠送积分单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one deduct-points bill by BillID, with the same structure as
    /// GetPresentIntegralBillBYID.
    /// </summary>
    public static bool GetDeductIntegralBillBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetDeductIntegralBillBYID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704241732。装载一张扣除积分单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one ZZD bill by BillID through GetZZDByID. True whenever no exception occurs.
    /// </summary>
    public static bool LoadZZDBYID(string ServerAddress, string UserInfoString, string BillID, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetZZDByID(UserInfoString, BillID, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712141914。装载一张转账单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one money bill whose kind is chosen by BusinessType. BusinessType is also spliced into
    /// the catch message, and a null value contributes nothing to that text.
    /// </summary>
    public static bool LoadMoneyBadBookBill(string ServerAddress, string UserInfoString, string BillID, string BusinessType, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetMoneyBadBillByID(UserInfoString, BillID, BusinessType, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0809061047。装载" + BusinessType + "单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Sales analysis for one customerName over the date range. The name is forwarded unchanged,
    /// and the result is true whenever nothing throws.
    /// </summary>
    public static bool LoadCustomerSaleAnalysis(string ServerAddress, string UserInfoString, string customerName, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetCustomerSaleAnalysis(UserInfoString, customerName, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704172158。获取客户销售分析失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Sales analysis for one merchandiseID over the date range, handled the same way as
    /// LoadCustomerSaleAnalysis.
    /// </summary>
    public static bool LoadMerchandiseSaleAnalysis(string ServerAddress, string UserInfoString, string merchandiseID, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        paraDS.Merge(reportRef.GetMerchandiseSaleAnalysis(UserInfoString, merchandiseID, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0704172159。获取商品销售分析失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Fills three DataSets from three service calls for the same dates: all entries, only YSYF and
    /// only ZJCJ. None of them is cleared first, so results merge into what each already holds.
    /// </summary>
    public static bool LoadAccountReceivableDuePayoutSummary(string ServerAddress, string UserInfoString,
            DateTime BeginDate, DateTime EndDate, ref DataSet paraDSAll, ref DataSet paraDSOnlyYSYF,
            ref DataSet paraDSOnlyZJCJ, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // Each call rebinds ErrorMessage, and nothing checks it, so flag is true whenever no call
        // throws. The caller sees only the last call's text.
        paraDSAll.Merge(reportRef.GetAccountReceivableDuePayoutAllSummay(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyYSYF.Merge(reportRef.GetAccountReceivableDuePayoutOnlyYSYFSummay(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyZJCJ.Merge(reportRef.GetAccountReceivableDuePayoutOnlyZJCJSummay(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0707041422。获取应收款汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Detail counterpart of LoadAccountReceivableDuePayoutSummary. It makes the same three
    /// uncleared merges and follows the same no-throw success rule.
    /// </summary>
    public static bool LoadAccountReceivableDuePayoutDetail(string ServerAddress, string UserInfoString,
            DateTime BeginDate, DateTime EndDate, ref DataSet paraDSAll, ref DataSet paraDSOnlyYSYF,
            ref DataSet paraDSOnlyZJCJ, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDSAll.Merge(reportRef.GetAccountReceivableDuePayoutAllDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyYSYF.Merge(reportRef.GetAccountReceivableDuePayoutOnlyYSYFDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyZJCJ.Merge(reportRef.GetAccountReceivableDuePayoutOnlyZJCJDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：07007051422。获取应收款明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Receivable summary in three DataSets: all, YSYF only and ZJCJ only. They are merged without
    /// clearing, and the result is true whenever no call throws.
    /// </summary>
    public static bool LoadAccountReceivableSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDSAll, ref DataSet paraDSOnlyYSYF, ref DataSet paraDSOnlyZJCJ, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDSAll.Merge(reportRef.GetAccountReceivableAllSummay(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyYSYF.Merge(reportRef.GetAccountReceivableOnlyYSYFSummay(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyZJCJ.Merge(reportRef.GetAccountReceivableOnlyZJCJSummay(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：080321553。获取应收款汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Receivable detail in three DataSets. isHaveMerchandise chooses between the plain and the
    /// WithMerchandise forms of all three service calls.
    /// </summary>
    public static bool LoadAccountReceivableDetail(string ServerAddress, string UserInfoString, string isHaveMerchandise, DateTime BeginDate, DateTime EndDate, ref DataSet paraDSAll, ref DataSet paraDSOnlyYSYF, ref DataSet paraDSOnlyZJCJ, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // Only the exact string 否 selects the plain calls. Any other value, including null or an
        // empty string, selects the WithMerchandise calls.
        if (isHaveMerchandise == "否")
        {
          paraDSAll.Merge(reportRef.GetAccountReceivableAllDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyYSYF.Merge(reportRef.GetAccountReceivableOnlyYSYFDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyZJCJ.Merge(reportRef.GetAccountReceivableOnlyZJCJDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        }
        else
        {
          paraDSAll.Merge(reportRef.GetAccountReceivableAllDetailWithMerchandise(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyYSYF.Merge(reportRef.GetAccountReceivableOnlyYSYFDetailWithMerchandise(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyZJCJ.Merge(reportRef.GetAccountReceivableOnlyZJCJDetailWithMerchandise(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        }
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0803271554。获取应收款明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Payout summary in three DataSets, built the same way as LoadAccountReceivableSummary and
    /// using the same catch code text.
    /// </summary>
    public static bool LoadAccountDuePayoutSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDSAll, ref DataSet paraDSOnlyYSYF, ref DataSet paraDSOnlyZJCJ, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDSAll.Merge(reportRef.GetAccountDuePayoutAllSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyYSYF.Merge(reportRef.GetAccountDuePayoutOnlyYSYFSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyZJCJ.Merge(reportRef.GetAccountDuePayoutOnlyZJCJSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：080321553。获取应收款汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Payout detail in three DataSets. The 否 check chooses the plain calls as in
    /// LoadAccountReceivableDetail, and every other value selects WithMerchandise.
    /// </summary>
    public static bool LoadAccountDuePayoutDetail(string ServerAddress, string UserInfoString, string isHaveMerchandise, DateTime BeginDate, DateTime EndDate, ref DataSet paraDSAll, ref DataSet paraDSOnlyYSYF, ref DataSet paraDSOnlyZJCJ, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        if (isHaveMerchandise == "否")
        {
          paraDSAll.Merge(reportRef.GetAccountDuePayoutAllDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyYSYF.Merge(reportRef.GetAccountDuePayoutOnlyYSYFDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyZJCJ.Merge(reportRef.GetAccountDuePayoutOnlyZJCJDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        }
        else
        {
          paraDSAll.Merge(reportRef.GetAccountDuePayoutAllDetailWithMerchandise(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyYSYF.Merge(reportRef.GetAccountDuePayoutOnlyYSYFDetailWithMerchandise(UserInfoString, BeginDate, EndDate, out ErrorMessage));
          paraDSOnlyZJCJ.Merge(reportRef.GetAccountDuePayoutOnlyZJCJDetailWithMerchandise(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        }
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0803271554。获取应收款明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Reconciliation book in three DataSets for the date range. They are merged without clearing,
    /// and the result is true whenever no call throws.
    /// </summary>
    public static bool LoadAccountReceivableDuePayoutBook(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDSAll, ref DataSet paraDSOnlyYSYF, ref DataSet paraDSOnlyZJCJ, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDSAll.Merge(reportRef.GetAccountReceivableDuePayoutAllBook(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyYSYF.Merge(reportRef.GetAccountReceivableDuePayoutOnlyYSYFBook(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        paraDSOnlyZJCJ.Merge(reportRef.GetAccountReceivableDuePayoutOnlyZJCJBook(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0707201610。获取应收应付款对账单信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Capital flow summary for one account. Besides merging rows into paraDS, it returns opening
    /// and closing amounts through BeginMoney and EndMoney.
    /// </summary>
    public static bool LoadCapticalFlowSummary(string ServerAddress, string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref Decimal BeginMoney, ref Decimal EndMoney, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // The two Decimal ref parameters are passed on as out, so the service's values replace
        // whatever the caller passed in. paraDS is not cleared first.
        paraDS.Merge(reportRef.GetCapitalFlowSummary(UserInfoString, AccountName, BeginDate, EndDate, out BeginMoney, out EndMoney, out ErrorMessage));
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0711271221。获取现金流汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Profit summary for one warehouse, merged into paraDS without clearing it first.
    /// </summary>
    public static bool LoadCapticalProfitSummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Merge(reportRef.GetCapitalProfitSummary(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage));
        // Equals on a null ErrorMessage throws NullReferenceException, so a null reply ends in the
        // catch block instead of quietly returning false. An empty reply returns true, and any
        // other text returns false without an added code line.
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0711281152。获取利润流汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock alert report with no filters, merged into paraDS without clearing it first. It uses
    /// the same Equals check as LoadCapticalProfitSummary.
    /// </summary>
    public static bool LoadMerchandiseStorageAlert(string ServerAddress, string UserInfoString, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Merge(reportRef.GetMerchandiseStorageAlert(UserInfoString, out ErrorMessage));
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0711301155。获取库存预警报表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Income and expense flow for one account. It forwards Category, FirstCategory and
    /// SecondCategory unchanged as extra filters, after the dates and before the out argument.
    /// </summary>
    public static bool LoadIncomeExpendFlowSummary(string ServerAddress, string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, string Category, string FirstCategory, string SecondCategory, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Merge(reportRef.GetIncomeExpendFlowSummary(UserInfoString, AccountName, BeginDate, EndDate, Category, FirstCategory, SecondCategory, out ErrorMessage));
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712072122。获取收入支出流水账失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Capital account summary for the date range, merged into paraDS without clearing it first.
    /// True only on an empty reply.
    /// </summary>
    public static bool LoadCapitalAccountSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Merge(reportRef.GetCapitalAccountSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712131426。获取资金账户汇总报表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Detail for one AccountName over the date range, handled like LoadCapitalAccountSummary.
    /// </summary>
    public static bool LoadCapitalAccountDetail(string ServerAddress, string UserInfoString, string AccountName, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Merge(reportRef.GetCapitalAccountDetail(UserInfoString, AccountName, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712131737。获取资金账户明细报表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Business flow for one Bargainer over the date range, merged into paraDS without clearing it
    /// first.
    /// </summary>
    public static bool LoadBusinessFlow(string ServerAddress, string UserInfoString, string Bargainer, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // 600000 is 10 minutes when read as milliseconds, the same value LoadSaleProfit uses.
        reportRef.Timeout = 600000;
        paraDS.Merge(reportRef.GetBusinessFlow(UserInfoString, Bargainer, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0712211209。获取经营状况流水账信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock detail for one warehouse and merchandise between dateFrom and dateTo, merged into
    /// paraDS without clearing it first.
    /// </summary>
    public static bool LoadMerchandiseStorageDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime dateFrom, DateTime dateTo, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Merge(reportRef.GetMerchandiseStorageDetail(UserInfoString, Warehouse, MerchandiseID, dateFrom, dateTo, out ErrorMessage));
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0801091652。获取商品库存明细账明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Loads one top-up bill by BillID. BillType chooses between the management-side and POS-side
    /// service operations.
    /// </summary>
    public static bool LoadMemberCZBillBYID(string ServerAddress, string UserInfoString, string BillID, string BillType, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        // Only 管理端充值 and POS端充值 are recognised. Any other BillType leaves paraDS cleared and empty
        // but still returns true, and a null BillType throws and ends in the catch block.
        if (BillType.Equals("管理端充值"))
          paraDS.Merge(reportRef.GetMemberCZBillBYID(UserInfoString, BillID, out ErrorMessage));
        else if (BillType.Equals("POS端充值"))
        {
          paraDS.Merge(reportRef.GetMemberCZBillPOSBYID(UserInfoString, BillID, out ErrorMessage));
        }
        flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0805241529。装载储值卡充值单失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Supplier-level stock summary for the date range, merged into a cleared DS, with a code line
    /// appended on a non-empty reply.
    /// </summary>
    public static bool LoadStockBargainerSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockBargainerSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806111131。装载供货商汇总信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806111132。装载供货商汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Supply detail for one Vendor. DS is not cleared first, so rows merge into its current
    /// contents.
    /// </summary>
    public static bool LoadStockBargainerDetail(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string Vendor, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // GetStockBargainerDetail takes Vendor before the dates, although this method's signature
        // lists it after them.
        DS.Merge(reportRef.GetStockBargainerDetail(UserInfoString, Vendor, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806111311。加载供货商供货明细表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806111312。加载供货商供货明细表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Staff-level stock summary for the date range, following the single-call pattern.
    /// </summary>
    public static bool LoadStockStaffSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockStaffSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806111131。装载员工汇总信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806111132。装载员工汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock detail for one Staff over the date range, merged into a cleared DS.
    /// </summary>
    public static bool LoadStockStaffDetail(string ServerAddress, string UserInfoString, string Staff, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockStaffDetail(UserInfoString, Staff, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806111658。装载员工明细信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806111659。装载员工明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Yearly stock summary, merged into DS without clearing it first.
    /// </summary>
    public static bool LoadStockYearSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Merge(reportRef.GetStockYearSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806121224。装载进货年报单基本信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806121225。装载进货年报单基本信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Customer sales summary for the date range, merged into a cleared DS.
    /// </summary>
    public static bool LoadSaleCustomerSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleCustomerSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806121131。装载客户销售汇总信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806121132。装载客户销售汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Sales detail for one Customer, delivered compressed. On success DS is replaced by the
    /// decompressed DataSet. On failure the cleared original stays and a code line is appended.
    /// </summary>
    public static bool LoadSaleCustomerDetail(string ServerAddress, string UserInfoString, string Customer, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        // 300000 is 5 minutes when read as milliseconds. It is set before the only service call,
        // so its position after Clear has no effect.
        reportRef.Timeout = 300000;
        byte[] saleCustomerDetailPlus = reportRef.GetSaleCustomerDetailPlus(UserInfoString, Customer, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          DS = ClassData.DecompressDataSet(saleCustomerDetailPlus);
          flag = true;
        }
        // Repeats the empty-string test. A success was already flagged above, so this branch only
        // changes anything on failure, where it appends the code line.
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：201212040903。装载客户销售明细信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201212040904。装载客户销售明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Warehouse sales summary for the date range, merged into a cleared DS.
    /// </summary>
    public static bool LoadSaleWarehouseSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        // 60000 is one minute when read as milliseconds, the shortest timeout set anywhere in this
        // class.
        reportRef.Timeout = 60000;
        DS.Clear();
        DS.Merge(reportRef.GetSaleWarehouseSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806121131。装载仓库销售汇总信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806121132。装载仓库销售汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Sales detail for one Warehouse over the date range, following the single-call pattern.
    /// </summary>
    public static bool LoadSaleWarehouseDetail(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleWarehouseDetail(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806151131。装载仓库销售明细信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806151132。装载仓库销售明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Yearly sales summary for the date range, merged into a cleared DS. No POS rows are folded
    /// in, unlike LoadSaleYearReport.
    /// </summary>
    public static bool LoadSaleYearSummary(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleYearSummary(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806161131。装载销售年报信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806161132。装载销售年报信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Profit detail filtered by a paraType and paraValue pair, both forwarded unchanged before the
    /// dates.
    /// </summary>
    public static bool LoadSaleProfitDetail(string ServerAddress, string UserInfoString, string paraType, string paraValue, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleProfitDetail(UserInfoString, paraType, paraValue, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0806171131。装载销售毛利信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0806171132。装载销售毛利信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Transfer summary for one Warehouse over the date range, merged into a cleared DS.
    /// </summary>
    public static bool LoadRedeploySummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetRedeploySummary(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807021052。装载调拨汇总表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807021053。装载调拨汇总表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Transfer detail for one Warehouse and MerchandiseID over the date range.
    /// </summary>
    public static bool LoadRedeployDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetRedeployDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807021332。装载调拨明细表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807021333。装载调拨明细表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock-count gain and loss summary for one Warehouse over the date range.
    /// </summary>
    public static bool LoadPALSummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetPALSummary(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807031342。装载盘点盈亏汇总表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807031343。装载盘点盈亏汇总表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Gain and loss detail for one Warehouse and MerchandiseID over the date range.
    /// </summary>
    public static bool LoadPALDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetPALDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807021400。装载盘点盈亏明细表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807021401。装载盘点盈亏明细表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Usage summary for one Warehouse over the date range.
    /// </summary>
    public static bool LoadUsageSummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetUsageSummary(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807041008。装载领用汇总表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807041009。装载领用汇总表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Usage detail for one Warehouse and MerchandiseID over the date range.
    /// </summary>
    public static bool LoadUsageDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetUsageDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807041010。装载领用明细表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807041011。装载领用明细表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Transform summary for one Warehouse. Its code numbers are the same as LoadUsageSummary's,
    /// with a different trailing text.
    /// </summary>
    public static bool LoadTransformSummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetTransformSummary(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807041008。装载变幻汇总表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807041009。装载变幻汇总表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Transform detail for one Warehouse and MerchandiseID. Its code numbers are the same as
    /// LoadUsageDetail's.
    /// </summary>
    public static bool LoadTransformDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetTransformDetail(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：0807041010。装载变幻明细表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0807041011。装载变幻明细表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Purchase order report with no filters, merged into a cleared DS.
    /// </summary>
    public static bool LoadStockIndentReport(string ServerAddress, string UserInfoString, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetStockIndentReport(UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：1201082240。装载进货订货表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：1201082241。装载进货订货表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Sale order report with no filters. Its code texts are the same as LoadStockIndentReport's,
    /// so the text alone does not show which loader failed.
    /// </summary>
    public static bool LoadSaleIndentReport(string ServerAddress, string UserInfoString, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        DS.Merge(reportRef.GetSaleIndentReport(UserInfoString, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
        else
          ErrorMessage = ErrorMessage + "错误代码：1201082240。装载进货订货表信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：1201082241。装载进货订货表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Receipt and payment detail for the date range, merged into paraDS without clearing it first.
    /// </summary>
    public static bool LoadWLDWSFKDetail(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Merge(reportRef.GetWLDWSFKDetail(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        if (ErrorMessage.Equals(""))
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201205041700。获取往来单位收付款信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Achievement detail for one StaffName, delivered compressed. On success paraDS is replaced.
    /// On a service-reported failure it stays cleared, false is returned and no code line is
    /// appended.
    /// </summary>
    public static bool LoadStaffAchievementDetail(string ServerAddress, string UserInfoString, string StaffName, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        reportRef.Timeout = 300000;
        byte[] staffAchievementDetailPlus = reportRef.GetStaffAchievementDetailPlus(UserInfoString, StaffName, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          paraDS = ClassData.DecompressDataSet(staffAchievementDetailPlus);
          flag = true;
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201211201023。获取员工业绩明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Achievement summary over the date range, either for all staff or for one named staff member.
    /// </summary>
    public static bool LoadStaffAchievementSummay(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, string staffName, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        // An empty name, the wildcard %, or 管理员 selects the all-staff summary. Any other name,
        // including null, goes to the per-staff call.
        if (staffName == "" || staffName == "%" || staffName == "管理员")
          paraDS.Merge(reportRef.GetStaffAchievementSummay(UserInfoString, BeginDate, EndDate, out ErrorMessage));
        else
          paraDS.Merge(reportRef.GetStaffAchievementSummay_Staff(UserInfoString, BeginDate, EndDate, staffName, out ErrorMessage));
        if (ErrorMessage == "")
          flag = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201211261210。获取员工业绩汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Merchandise sales for one StaffName, delivered compressed. It uses the same
    /// replace-on-success and silent-false-on-failure handling as LoadStaffAchievementDetail.
    /// </summary>
    public static bool LoadStaffMerchandiseSaleStatics(string ServerAddress, string UserInfoString, string StaffName, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        reportRef.Timeout = 300000;
        byte[] merchandiseSaleStatics = reportRef.GetStaffMerchandiseSaleStatics(UserInfoString, StaffName, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          paraDS = ClassData.DecompressDataSet(merchandiseSaleStatics);
          flag = true;
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201211271100。获取员工销售明细信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// POS bills for one PayMethod over the date range, delivered compressed. paraDS is replaced
    /// only on success.
    /// </summary>
    public static bool LoadPOSBillByPayMethod(string ServerAddress, string UserInfoString, string PayMethod, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        reportRef.Timeout = 300000;
        byte[] posBillByPayMethod = reportRef.GetPOSBillByPayMethod(UserInfoString, PayMethod, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          paraDS = ClassData.DecompressDataSet(posBillByPayMethod);
          flag = true;
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201211302055。按结算方式获取POS信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock summary for one warehouse, delivered compressed. paraDS is not cleared first, so on
    /// failure the caller's DataSet keeps its old rows.
    /// </summary>
    public static bool LoadMerchandiseStorageSummary(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        reportRef.Timeout = 300000;
        byte[] ofMerchandiseStorageSummaryPlus = reportRef.GetMerchandiseStorageSummaryPlus(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          paraDS = ClassData.DecompressDataSet(ofMerchandiseStorageSummaryPlus);
          flag = true;
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201212072142。获取商品库存明细账汇总信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock detail for one Warehouse and MerchandiseID, delivered compressed. It replaces DS on
    /// success and appends a code line on a service-reported failure.
    /// </summary>
    public static bool LoadStorageDetail(string ServerAddress, string UserInfoString, string Warehouse, string MerchandiseID, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        reportRef.Timeout = 300000;
        byte[] ofStorageDetailPlus = reportRef.GetStorageDetailPlus(UserInfoString, Warehouse, MerchandiseID, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          DS = ClassData.DecompressDataSet(ofStorageDetailPlus);
          flag = true;
        }
        else
        {
          ErrorMessage = ErrorMessage + "错误代码：201212072221。装载库存明细表信息失败。\n";
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201212072229。装载库存明细表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Stock summary filtered by MerchandiseTypeID and Warehouse, delivered compressed, with the
    /// same replace-or-append handling as LoadStorageDetail.
    /// </summary>
    public static bool LoadStorageSummary(string ServerAddress, string UserInfoString, string MerchandiseTypeID, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        reportRef.Timeout = 300000;
        byte[] ofStorageSummaryPlus = reportRef.GetStorageSummaryPlus(UserInfoString, MerchandiseTypeID, Warehouse, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          DS = ClassData.DecompressDataSet(ofStorageSummaryPlus);
          flag = true;
        }
        else
        {
          ErrorMessage = ErrorMessage + "错误代码：201212072230。装载库存汇总表信息失败。\n";
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201212072231。装载库存汇总表信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Builds a stock ledger table from three compressed lists: movements, opening balances and
    /// closing balances. The result holds one opening row per distinct product in the closing list,
    /// then every movement row, then one closing row per closing-list entry.
    /// </summary>
    public static bool LoadStorageDetailList(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, string Warehouse, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        reportRef.Timeout = 300000;
        // Movements are fetched first, because their schema defines the output table.
        byte[] storageChangeWithNameListPlus = reportRef.GetStorageChangeWithNameListPlus(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
        if (ErrorMessage == "")
        {
          DataSet dataSet = ClassData.DecompressDataSet(storageChangeWithNameListPlus);
          // Clone copies the schema without rows, so DS starts empty with exactly the movement
          // list's columns.
          DS = dataSet.Clone();
          byte[] storageBeginListPlus = reportRef.GetStorageBeginListPlus(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
          if (ErrorMessage == "")
          {
            DataSet beginList = ClassData.DecompressDataSet(storageBeginListPlus);
            byte[] storageEndListPlus = reportRef.GetStorageEndListPlus(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
            if (ErrorMessage == "")
            {
              DataSet endList = ClassData.DecompressDataSet(storageEndListPlus);
              // Walks the closing list to decide which products get an opening row. Products
              // present only in the opening list get none.
              for (int index = 0; index < endList.Tables[0].Rows.Count; ++index)
              {
                // DS holds only rows added by this loop at this point, so the check just stops a
                // product name that repeats in the closing list from getting a second opening row.
                // Quotes are doubled for the Select syntax.
                DataRow[] matchingRows = DS.Tables[0].Select("商品名称='" + endList.Tables[0].Rows[index]["商品名称"].ToString().Replace("'", "''") + "'");
                if (matchingRows.Length <= 0)
                {
                  matchingRows = beginList.Tables[0].Select("商品名称='" + endList.Tables[0].Rows[index]["商品名称"].ToString().Replace("'", "''") + "'");
                  DataRow row = DS.Tables[0].NewRow();
                  // Found in the opening list, so its first matching row is mapped by position:
                  // source columns 0 and 1 go to 0 and 1, 3 to 2, 2 to 5, and 4 to 6 go to 6 to 8.
                  // Columns 3, 4 and 9 stay DBNull.
                  if (matchingRows.Length > 0)
                  {
                    row[0] = matchingRows[0][0];
                    row[1] = matchingRows[0][1];
                    row[2] = matchingRows[0][3];
                    row[3] = DBNull.Value;
                    row[4] = DBNull.Value;
                    row[5] = matchingRows[0][2];
                    row[6] = matchingRows[0][4];
                    row[7] = matchingRows[0][5];
                    row[8] = matchingRows[0][6];
                    row[9] = DBNull.Value;
                    DS.Tables[0].Rows.Add(row);
                  }
                  else
                  {
                    // No opening data: a placeholder labelled 期初结存 takes category, name and unit
                    // from the closing row by column name, with zero in columns 6 to 8.
                    row[0] = endList.Tables[0].Rows[index]["商品类别"];
                    row[1] = endList.Tables[0].Rows[index]["商品名称"];
                    row[2] = "期初结存";
                    row[3] = DBNull.Value;
                    row[4] = DBNull.Value;
                    row[5] = endList.Tables[0].Rows[index]["计量单位"];
                    row[6] = 0;
                    row[7] = 0;
                    row[8] = 0;
                    row[9] = DBNull.Value;
                    DS.Tables[0].Rows.Add(row);
                  }
                }
              }
              // Movement rows are copied by column name into a table cloned from this same list,
              // so every name resolves.
              for (int index = 0; index < dataSet.Tables[0].Rows.Count; ++index)
              {
                DataRow row = DS.Tables[0].NewRow();
                for (int index2 = 0; index2 < dataSet.Tables[0].Columns.Count; ++index2)
                  row[dataSet.Tables[0].Columns[index2].ColumnName] = dataSet.Tables[0].Rows[index][index2];
                DS.Tables[0].Rows.Add(row);
              }
              // Closing rows use the same position mapping as opening rows: source 3 to target 2,
              // source 2 to target 5, and 4 to 6 to 6 to 8.
              for (int index = 0; index < endList.Tables[0].Rows.Count; ++index)
              {
                DataRow row = DS.Tables[0].NewRow();
                row[0] = endList.Tables[0].Rows[index][0];
                row[1] = endList.Tables[0].Rows[index][1];
                row[2] = endList.Tables[0].Rows[index][3];
                row[3] = DBNull.Value;
                row[4] = DBNull.Value;
                row[5] = endList.Tables[0].Rows[index][2];
                row[6] = endList.Tables[0].Rows[index][4];
                row[7] = endList.Tables[0].Rows[index][5];
                row[8] = endList.Tables[0].Rows[index][6];
                row[9] = DBNull.Value;
                DS.Tables[0].Rows.Add(row);
              }
              flag = true;
            }
            else
              ErrorMessage = ErrorMessage + "错误代码：0702071016。装载库存数量及业务往来单位信息失败。\n";
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0702071015。装载库存数量及业务往来单位信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0702011423。装载库存数量及业务往来单位信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0702011424。装载库存数量及业务往来单位信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Builds one summary row per product in the closing list. Each row combines the product's
    /// opening figures, movement totals and closing figures, looked up by 商品名称.
    /// </summary>
    public static bool LoadStorageSum(string ServerAddress, string UserInfoString, DateTime BeginDate, DateTime EndDate, ref DataSet DS, string Warehouse, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        reportRef.Timeout = 300000;
        DS.Clear();
        // Each of the three compressed lists is fetched only after the previous call returned an
        // empty ErrorMessage.
        byte[] storageBeginListPlus = reportRef.GetStorageBeginListPlus(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
        if (ErrorMessage == "")
        {
          DataSet beginList = ClassData.DecompressDataSet(storageBeginListPlus);
          byte[] storageChangeSumPlus = reportRef.GetStorageChangeSumPlus(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
          if (ErrorMessage == "")
          {
            DataSet changeSum = ClassData.DecompressDataSet(storageChangeSumPlus);
            byte[] storageEndListPlus = reportRef.GetStorageEndListPlus(UserInfoString, BeginDate, EndDate, Warehouse, out ErrorMessage);
            if (ErrorMessage == "")
            {
              DataSet endList = ClassData.DecompressDataSet(storageEndListPlus);
              flag = true;
              // Merging all three lists and then clearing the rows leaves DS with the union of
              // their columns and no data. DS.Tables[0] must end up holding every column named
              // below, which needs the three results to merge into one table.
              DS.Merge(beginList);
              DS.Merge(changeSum);
              DS.Merge(endList);
              DS.Clear();
              // Example: a closing row for X with 期末数量 5, an opening row for X with 期初数量 2, and no
              // movement row for X give one row with 期初数量 2, all four 本期 values 0 and 期末数量 5.
              for (int index = 0; index < endList.Tables[0].Rows.Count; ++index)
              {
                DataRow row = DS.Tables[0].NewRow();
                // Only the first matching opening row is used. Quotes in the name are doubled so
                // the Select filter parses.
                DataRow[] dataRowArray = beginList.Tables[0].Select("商品名称='" + endList.Tables[0].Rows[index]["商品名称"].ToString().Replace("'", "''") + "'");
                if (dataRowArray.Length > 0)
                {
                  row["商品类别"] = dataRowArray[0]["商品类别"];
                  row["商品名称"] = dataRowArray[0]["商品名称"];
                  row["计量单位"] = dataRowArray[0]["计量单位"];
                  row["业务分类"] = dataRowArray[0]["业务分类"];
                  row["期初数量"] = dataRowArray[0]["期初数量"];
                  row["期初金额"] = dataRowArray[0]["期初金额"];
                  row["成本价"] = dataRowArray[0]["成本价"];
                  row["商品类别编号"] = dataRowArray[0]["商品类别编号"];
                }
                else
                {
                  row["商品类别"] = endList.Tables[0].Rows[index]["商品类别"];
                  // Without an opening row, the name and unit are read from closing columns 1 and
                  // 2 by position, while category and 商品类别编号 are read by name.
                  row["商品名称"] = endList.Tables[0].Rows[index][1];
                  row["计量单位"] = endList.Tables[0].Rows[index][2];
                  row["业务分类"] = "期初结存";
                  row["期初数量"] = 0;
                  row["期初金额"] = 0;
                  row["成本价"] = 0;
                  row["商品类别编号"] = endList.Tables[0].Rows[index]["商品类别编号"];
                }
                // A product with no movement in the period gets zero for all four 本期 quantities
                // and amounts.
                dataRowArray = changeSum.Tables[0].Select("商品名称='" + endList.Tables[0].Rows[index]["商品名称"].ToString().Replace("'", "''") + "'");
                if (dataRowArray.Length > 0)
                {
                  row["本期收入数量"] = dataRowArray[0]["本期收入数量"];
                  row["本期发出数量"] = dataRowArray[0]["本期发出数量"];
                  row["本期收入金额"] = dataRowArray[0]["本期收入金额"];
                  row["本期发出金额"] = dataRowArray[0]["本期发出金额"];
                }
                else
                {
                  row["本期收入数量"] = 0;
                  row["本期发出数量"] = 0;
                  row["本期收入金额"] = 0;
                  row["本期发出金额"] = 0;
                }
                row["期末数量"] = endList.Tables[0].Rows[index]["期末数量"];
                row["期末金额"] = endList.Tables[0].Rows[index]["期末金额"];
                DS.Tables[0].Rows.Add(row);
              }
            }
            else
              ErrorMessage = ErrorMessage + "错误代码：0702011409。装载库存信息失败。\n";
          }
          else
            ErrorMessage = ErrorMessage + "错误代码：0702011410。装载库存信息失败。\n";
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：0702011411。装载库存信息失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：0702011412。装载库存信息失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Category-level stock summary at TypeGrade for one warehouse, delivered compressed. Unlike
    /// the neighbouring compressed loaders, it sets no timeout, so the proxy default applies.
    /// </summary>
    public static bool LoadStorageTypeSummary(string ServerAddress, string UserInfoString, int TypeGrade, DateTime BeginDate, DateTime EndDate, ref DataSet DS, string Warehouse, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        DS.Clear();
        // TypeGrade and Warehouse go to the service before the dates, in that order.
        byte[] ofStorageTypeSummaryPlus = reportRef.GetStorageTypeSummaryPlus(UserInfoString, TypeGrade, Warehouse, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          DS = ClassData.DecompressDataSet(ofStorageTypeSummaryPlus);
          flag = true;
        }
        else
          ErrorMessage = ErrorMessage + "错误代码：201212081034。装载类别库存失败。\n";
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201212081035。装载类别库存失败。\n";
      }
      return flag;
    }

    /// <summary>
    /// Merchandise sales for one Warehouse, delivered compressed. paraDS is replaced on success. On
    /// a service-reported failure it stays cleared and false is returned without an added code
    /// line.
    /// </summary>
    public static bool LoadWarehouseMerchandiseSaleStatics(string ServerAddress, string UserInfoString, string Warehouse, DateTime BeginDate, DateTime EndDate, ref DataSet paraDS, ref string ErrorMessage)
    {
      bool flag = false;
      try
      {
        WebServiceReport reportRef = new WebServiceReport();
        string url1 = reportRef.Url;
        ClassData.SetUrl(ref url1, ServerAddress);
        reportRef.Url = url1;
        System.Net.ServicePointManager.Expect100Continue = false;
        reportRef.Credentials = System.Net.CredentialCache.DefaultCredentials;
        paraDS.Clear();
        reportRef.Timeout = 300000;
        // 300000 is 5 minutes when read as milliseconds, matching the other compressed staff and
        // warehouse loaders.
        byte[] merchandiseSaleStatics = reportRef.GetWarehouseMerchandiseSaleStatics(UserInfoString, Warehouse, BeginDate, EndDate, out ErrorMessage);
        if (ErrorMessage == "")
        {
          paraDS = ClassData.DecompressDataSet(merchandiseSaleStatics);
          flag = true;
        }
      }
      catch (Exception ex)
      {
        ErrorMessage = ErrorMessage + ex.Message;
        ErrorMessage = ErrorMessage + "错误代码：201301102323。获取店铺销售明细信息失败。\n";
      }
      return flag;
    }
  }
}
