/*
 * Holds connection and path settings read from a himconf.cfg file beside the executable, and
 * offers helpers that use them. Each save method first calls start() to reload the settings. It
 * then turns every DataTable row into one INSERT IGNORE or REPLACE statement and runs it through
 * the bsql method for its target server. When ERR=1, statements are also dumped to text files
 * under strFileData. Other methods parse pipe-separated text or tag-delimited lines into
 * DataTables, build SELECT and WHERE text, zip and unzip files, move files over FTP and start
 * external processes. State is shared only through the public fields, and strMark and strFileData
 * prefix most file paths.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Net;
using System.Drawing;

using ICSharpCode.SharpZipLib.Zip;


using System.Diagnostics;
using System.Text.RegularExpressions;

/// <summary>
/// Every field starts at the default written below. start() overwrites a field only when its key
/// appears in the config file, so a new instance shows configured values only after start() has
/// run; the save methods call it themselves.
/// </summary>
class datacenter
{
    /// <summary>
    /// Main server settings. start() replaces them from SERVER21, USER21, PASS21 (passed through
    /// Decode), PORT21 and DATABASE21 when those keys are present.
    /// </summary>
    public string strServer = "203.0.113.10";
    public string strUser = "YOUR_DB_USER";
    public string strPass = "YOUR_DB_PASSWORD";
    /// <summary>
    /// Text placed between a folder and a file name in every path built by CreateTextFile,
    /// ReadFromTextFile, WriteZipFile and ftpDownload. It is set from the MARK key.
    /// </summary>
    public string strMark = "";
    /// <summary>
    /// Folder for debug dumps, per-row error files and zip work files, set from FILEDATA. Paths are
    /// built by plain concatenation, so the separator must come from this value or from strMark:
    /// "/data/" plus "x.txt" gives "/data/x.txt", while "/data" gives "/datax.txt".
    /// </summary>
    public string strFileData = "";
    public string strDataBase = "hos";
    public string strPort = "3306";
    /// <summary>
    /// Set from the PROCESS key; nothing else uses it here.
    /// </summary>
    public string strProcess = "40";
    /// <summary>
    /// Set from the ERR key. Only the exact value "1" turns on the chksave_* and saveerr_*
    /// statement dumps in the save methods.
    /// </summary>
    private string str_ErrTxt = "0";
    // - ส่งออก
    public string strFtpServer = "203.0.113.10";
    /// <summary>
    /// start() reads none of the FTP and export settings in this group, so they keep these values
    /// unless other code assigns them.
    /// </summary>
    public string strFtpUser = "YOUR_FTP_USER";
    public string strFtpPass = "YOUR_FTP_PASSWORD";
    public string strBackup = "";
    public string strBackdata = "";
    public string strExportData = "";
    public string strFtpMyPort = "3306";
    // - HOSPITAL
    public string strHimproServer = "127.0.0.1";
    /// <summary>
    /// Settings read by start() from HIMPROSERVER, HIMPROPORT, HIMPROUSER and HIMPROPASS (the last
    /// passed through Decode). strHimproServer is also the fallback for an empty REPSERVER.
    /// </summary>
    public string strHimproUser = "root";
    public string strHimproPass = "YOUR_HIMPRO_PASSWORD";
    public string strHimproPort = "3306";
    // EPID สิ่งแวดล้อม
    public string strSendFtp = "";
    /// <summary>
    /// start() reads none of the EPID settings.
    /// </summary>
    public string strEpidServer = "203.0.113.11";
    public string strEpidUser = "YOUR_EPID_USER";
    public string strEpidPass = "YOUR_EPID_PASSWORD";
    public string strEpidPort = "3306";

    // referin referout
    public string strReferServer = "203.0.113.12";
    /// <summary>
    /// Read by start() from REFERSERVER, REFERPORT, REFERUSER and REFERPASS, the password passed
    /// through Decode like the others.
    /// </summary>
    public string strReferUser = "YOUR_REFER_USER";
    public string strReferPass = "YOUR_REFER_PASSWORD";
    public string strReferPort = "3306";

    // reports srv
    public string strRepServer = "127.0.0.1";

    /// <summary>
    /// Read by start() from SMSTABLE, SMSSQL, DATATOHOS and HNFROMHOSCODE. The FTP host fields that
    /// follow are not read from the config.
    /// </summary>
    public string strSmsTable = "";
    public string strSmsSQL = "";
    public string strDataToHos = "0";
    public string strHnFromHosCode = "";
    public string strFtpHosServer = "";
    public string strFtpHosUser = "";
    public string strFtpHosPass = "";
    /// <summary>
    /// UploadFile and UploadZipFile43 parse both values with Convert.ToInt16, so each must stay
    /// within -32768..32767. 30000 fits, but 40000 would throw OverflowException before any upload
    /// begins.
    /// </summary>
    public string strFtpTimeout = "30000";     // ms
    public string strFtpBuffer = "2048";       // byte
    // -SMS
    public string strStation = "0";
    /// <summary>
    /// start() reads neither this nor strStation's neighbour strExportRecord; only STATION sets
    /// strStation.
    /// </summary>
    public string strExportRecord = "1000";
    public string strShareFolder = "";
    /// <summary>
    /// Set from SHAREFOLDER, TOKEN and NOTIFYNAME. start() strips every space from config lines, so
    /// a configured NOTIFYNAME cannot contain spaces the way this default does.
    /// </summary>
    public string strToken = "";
    public string strNotifyName = "Line SMS. ออกแบบเอง";
    /// <summary>
    /// Holds the result of the last chkclinic() call: "2", "1" or "0".
    /// </summary>
    public string PubchkClinic = "0";

    // - ตัวแปร HDC 105-04-12
    public string strHDCServer = "203.0.113.13";
    /// <summary>
    /// HDC settings; start() does not read them.
    /// </summary>
    public string strHDCUser = "YOUR_HDC_USER";
    public string strHDCPass = "YOUR_HDC_PASSWORD";
    public string strHDCPort = "3333";

    /// <summary>
    /// A second FTP target that none of start()'s keys set.
    /// </summary>
    public string strFtp43_Zip = "203.0.113.10";
    public string strFtpUser43 = "YOUR_FTP_USER";
    public string strFtpPass43 = "YOUR_FTP_PASSWORD";

    /// <summary>
    /// Set from CHKCHAR620 after conversion with butil1.strtoint.
    /// </summary>
    public int intSetChar620 = 0;


    /// <summary>
    /// Reloads settings from himconf.cfg in the executable's folder, using '\' or '/' as separator
    /// as GetLinux() decides. Each non-blank line not starting with '#' is split at its first '='
    /// into a key, compared case-insensitively, and a value. Matching keys overwrite fields,
    /// unknown keys are ignored, and a key that appears twice keeps its last value. A missing file
    /// or any read error leaves the fields as they were.
    /// </summary>
    public void start()
    {
        string iFile = "";
        butil1 b1 = new butil1();
        EncDec ed = new EncDec();
        if (!GetLinux())
        {
            iFile = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\himconf.cfg";
        }
        else
        {
            iFile = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/himconf.cfg";
        }
        System.IO.FileInfo fi1 = new System.IO.FileInfo(iFile);
        if (fi1.Exists)
        {
            try
            {
                // The file is decoded with code page 874, so it must be saved in that encoding for
                // non-ASCII values to come through unchanged.
                using (StreamReader sr = new StreamReader(File.OpenRead(iFile), Encoding.GetEncoding(874)))
                {
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Every space is removed, not just the outer ones, so "SERVER21 = db host"
                        // becomes "SERVER21=dbhost". The blank test runs before Substring(0, 1),
                        // so empty lines never reach it.
                        line = line.Trim().Replace(" ", "");
                        if (line != "" && (line.Substring(0, 1) != "#"))
                        {
                            // The limit of 2 splits only at the first '=', so a value may itself
                            // contain '=': "TOKEN=ab=cd" gives key TOKEN and value "ab=cd". A line
                            // with no '=' gives a one-element array. sConfig[1] then throws inside
                            // the try of whichever key matches, and that field stays unchanged.
                            string[] sConfig = line.Split(new char[] { '=' }, 2);

                            // Each key sits in its own try, so one bad value does not stop the
                            // remaining keys on this line or the lines after it. A PASS21 value
                            // that Decode rejects is one example.
                            try
                            {
                                if (sConfig[0].ToUpper() == "SERVER21")
                                {
                                    strServer = sConfig[1];
                                }

                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "USER21")
                                {
                                    strUser = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "PASS21")
                                {
                                    // Passwords are stored encoded in the file and become plain
                                    // text through EncDec.Decode. HIMPROPASS and REFERPASS are
                                    // handled the same way.
                                    strPass = ed.Decode(sConfig[1]);
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "FILEDATA")
                                {
                                    strFileData = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "MARK")
                                {
                                    strMark = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "STATION")
                                {
                                    strStation = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "PORT21")
                                {
                                    strPort = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "DATABASE21")
                                {
                                    strDataBase = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "SHAREFOLDER")
                                {
                                    strShareFolder = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "TOKEN")
                                {
                                    strToken = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "SMSTABLE")
                                {
                                    strSmsTable = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "SMSSQL")
                                {
                                    strSmsSQL = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "NOTIFYNAME")
                                {
                                    strNotifyName = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "PROCESS")
                                {
                                    strProcess = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "DATATOHOS")
                                {
                                    strDataToHos = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "HNFROMHOSCODE")
                                {
                                    strHnFromHosCode = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "ERR")
                                {
                                    str_ErrTxt = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "CHKCHAR620")
                                {
                                    // A fresh butil1 converts the text to the int stored in
                                    // intSetChar620.
                                    intSetChar620 = new butil1().strtoint(sConfig[1]);
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "HIMPROSERVER")
                                {
                                    strHimproServer = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "HIMPROPORT")
                                {
                                    strHimproPort = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "HIMPROUSER")
                                {
                                    strHimproUser = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "HIMPROPASS")
                                {
                                    strHimproPass = ed.Decode(sConfig[1]);
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "REFERSERVER")
                                {
                                    strReferServer = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "REFERPORT")
                                {
                                    strReferPort = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "REFERUSER")
                                {
                                    strReferUser = sConfig[1];
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                if (sConfig[0].ToUpper() == "REFERPASS")
                                {
                                    strReferPass = ed.Decode(sConfig[1]);
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (sConfig[0].ToUpper() == "REPSERVER")
                                {
                                    strRepServer = sConfig[1];
                                }
                            }
                            catch
                            {
                            }
                            if (strRepServer == "")
                            {
                                strRepServer = strHimproServer;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Returns codehos from the first hosdata.confighos row whose code is not "00000", queried
    /// through BdsHimproServer. With no such row, or on any error, it returns "00000". chkclinic
    /// calls it once and ToSqlHimData once per row.
    /// </summary>
    public string GetHimPcuCode()
    {
        string cpcu = "00000";

        try
        {
            bsql bsql1 = new bsql();
            DataSet ds1 = new DataSet();
            ds1 = bsql1.BdsHimproServer("select codehos from hosdata.confighos where codehos<>'00000'", "confighos");
            if (ds1.Tables["confighos"].Rows.Count > 0)
            {
                cpcu = ds1.Tables["confighos"].Rows[0]["codehos"].ToString();
            }
        }
        catch
        {
        }

        return cpcu;
    }

    /// <summary>
    /// Returns province + amphur + "0000" from the first qualifying confighos row; province "12"
    /// and amphur "34" give "12340000". It returns "00000000" when there is no row or the query
    /// fails.
    /// </summary>
    public string GetVillCodeOut()
    {
        string cpcu = "00000000";

        try
        {
            bsql bsql1 = new bsql();
            DataSet ds1 = new DataSet();
            ds1 = bsql1.BdsHimproServer("select concat(province,amphur,'0000') as villout from hosdata.confighos where codehos<>'00000'", "confighos");
            if (ds1.Tables["confighos"].Rows.Count > 0)
            {
                cpcu = ds1.Tables["confighos"].Rows[0]["villout"].ToString();
            }

        }
        catch
        {
        }

        return cpcu;
    }

    /// <summary>
    /// Returns hepidem from the first confighos row, with no codehos filter. When hepidem is empty
    /// or equals that row's codehos, the code is rebuilt as amphur + tambon + "00". With no rows,
    /// the Rows[0] access throws and the catch returns "000000".
    /// </summary>
    public string GetHimEpidemCode()
    {
        string cOff = "000000";

        try
        {
            bsql bsql1 = new bsql();
            DataSet ds1 = new DataSet();
            ds1 = bsql1.BdsHimproServer("select hepidem,codehos,amphur,tambon from hosdata.confighos ", "confighos");
            if (ds1.Tables["confighos"].Rows.Count > 0)
            {
                cOff = ds1.Tables["confighos"].Rows[0]["hepidem"].ToString();
            }

            if (cOff == ds1.Tables["confighos"].Rows[0]["codehos"].ToString() || cOff == "")
            {
                cOff = ds1.Tables["confighos"].Rows[0]["amphur"].ToString()+ ds1.Tables["confighos"].Rows[0]["tambon"].ToString() + "00";
            }

        }
        catch
        {
        }

        return cOff;
    }

    /// <summary>
    /// Turns a table whose "name" column holds pipe-separated text into a string table. Row 0
    /// supplies the column names and each later row supplies values by position. Rows are inserted
    /// at index 0, so their order is reversed: "a|b", "1|2", "3|4" give columns a, b and rows (3,4)
    /// then (1,2). dt needs at least one row, or the Rows[0] read throws.
    /// </summary>
    public DataTable GetDataIn(DataTable dt)
    {
        butil1 b1 = new butil1();
        DataTable dtdata = new DataTable();
        DataRow dr;
        string strName;

        string[] str1;

        string iword = dt.Rows[0]["name"].ToString();
        string[] wordArr1 = iword.Split('|');
        int iCol1 = 0;
        string iv = "";

        foreach (string s in wordArr1)
        {
            try
            {
                // A duplicate or otherwise rejected column name is skipped, leaving fewer columns
                // than the header has fields.
                dtdata.Columns.Add(wordArr1[iCol1], typeof(string));
            }
            catch
            {
            }
            iCol1 = iCol1 + 1;
        }

        for (int ir = 1; ir < dt.Rows.Count; ir++)
        {
            strName = dt.Rows[ir]["name"].ToString();
            str1 = strName.Split('|');

            dr = dtdata.NewRow();

            for (int iCol = 0; iCol < str1.Length; iCol++)
            {
                if ((object)str1[iCol] == null)
                {
                    iv = "";
                }
                else
                {
                    iv = str1[iCol];
                }
                // Values are placed by position. A data row with more fields than the table has
                // columns makes dr[iCol] throw, and this loop does not catch it.
                dr[iCol] = iv;
            }

            try
            {
                // Inserting at index 0 is what reverses the order of the rows.
                dtdata.Rows.InsertAt(dr, 0);
            }
            catch
            {
            }
        }
        return dtdata;
    }

    /// <summary>
    /// Create text file
    /// </summary>
    public void CreateTextFile(string strFileName, string strData, string strFolder, bool chkdel)
    {
        // The path is folder + strMark + name with no separator added. Folder "/data/", an empty
        // strMark and "x.txt" give "/data/x.txt".
        string strFile = strFolder + strMark + strFileName;
        System.IO.FileInfo fi1 = new System.IO.FileInfo(strFile);

        if (fi1.Exists)
        {
            try
            {
                // chkdel only controls this explicit delete. The writer below opens with
                // append=false, so existing contents are replaced either way.
                if (chkdel)
                {
                    File.Delete(strFile);
                }
            }
            catch
            {
            }
        }

        try
        {
            // Writes UTF-8 without a byte-order mark, and WriteLine adds a newline after strData.
            // Any failure, such as a missing folder or a locked file, is swallowed silently.
            Encoding profw = new UTF8Encoding(false);
            StreamWriter sw = new StreamWriter(strFile, false, profw);

            sw.WriteLine(strData);
            sw.Close();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Works like CreateTextFile but encodes with TIS-620 via Encoding.GetEncoding, so characters
    /// outside that set cannot be written as themselves. Failures are swallowed the same way.
    /// </summary>
    public void CreateTextFile_tis620(string strFileName, string strData, string strFolder, bool chkdel)
    {
        string strFile = strFolder + strMark + strFileName;
        System.IO.FileInfo fi1 = new System.IO.FileInfo(strFile);

        if (fi1.Exists)
        {
            try
            {
                if (chkdel)
                {
                    File.Delete(strFile);
                }
            }
            catch
            {
            }
        }

        try
        {
            Encoding profw = Encoding.GetEncoding("TIS-620");
            StreamWriter sw = new StreamWriter(strFile, false, profw);

            sw.WriteLine(strData);
            sw.Close();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Read from text file
    /// </summary>
    public string ReadFromTextFile(string strFileName, string strFolder)
    {
        // Returns the whole file through File.ReadAllText, or "" when the file is missing or
        // unreadable. Callers cannot tell an empty file from a missing one.
        string strFile = strFolder + strMark + strFileName;
        System.IO.FileInfo fi1 = new System.IO.FileInfo(strFile);

        string strData = "";

        if (fi1.Exists)
        {
            try
            {
                strData = File.ReadAllText(strFile);
            }
            catch
            {
            }
        }

        return strData;
    }

    /// <summary>
    /// Save To Data Center HIMPRO
    /// </summary>
    /// <param name="dt">ข้อมูลที่ต้องการ</param>
    /// <param name="iDataName">ตารางที่ต้องการจะบันทึก</param>
    /// <param name="iAmo">จำนวนจริงที่ต้องบันทึก</param>
    public string SaveToDataCenter(DataTable dt, string iDataName, string icha, string ireplace, int chknoimdate, int iAmo = 0, Delegate d = null, Form f1 = null)
    {

        // start() reloads himconf.cfg on every call. str_ErrTxt, strFileData and strMark, which
        // the dump files below depend on, therefore follow the current file.
        try
        {
            start();
        }
        catch
        {
        }

        int mymaxRow = dt.Rows.Count;

        // Rows go in with INSERT IGNORE, which keeps an existing row with the same key. ireplace
        // "1" switches to REPLACE, which swaps the existing row for the new one.
        string myadd = "insert ignore ";

        if (ireplace == "1")
        {
            myadd = "replace  ";
        }

        // Names of three characters or fewer are padded with spaces so the Substring(0, 4) prefix
        // checks cannot throw; "abc" becomes "abc   ". Trim() removes the padding when the
        // statement is built. An empty name pads to only three characters and still throws there.
        if (iDataName.Length > 3)
        {

        }
        else
        {
            iDataName = iDataName + "   ";
        }

        string cpcu = "00000";
        bsql bsql1 = new bsql();
        butil1 b = new butil1();
        string res;
        string fname;
        string vname;

        string txtsql1;

        res = "0";
        fname = "";
        vname = "";
        // Column names are escaped and joined with a leading comma that is stripped below. The
        // list is lower-cased only inside the prefix-check branch.
        for (int ir = 0; ir < dt.Columns.Count; ir++)
        {
            fname = fname + "," + b.escapeChar(dt.Columns[ir].ColumnName.ToString());
        }

        // Tables whose names start with ckhn, rehn, rec_ or pcu_ are not written at all, and the
        // method returns "0".
        if (iDataName.Substring(0, 4) != "ckhn" && iDataName.Substring(0, 4) != "rehn" && iDataName.Substring(0, 4) != "rec_" && iDataName.Substring(0, 4) != "pcu_")
        {
            // With chknoimdate 0, an importdate column is appended to the column list and each row
            // gets a matching timestamp value further down.
            if (chknoimdate == 0)
            {
                if (fname != "")
                {
                    fname = fname.Substring(1).ToLower() + ",importdate";
                }
            }
            else
            {
                fname = fname.Substring(1).ToLower();
            }


            try
            {
                int ir = 0;

                while (ir < dt.Rows.Count)
                {
                    try
                    {
                        // bglobal carries the total row count and the table name. The delegate
                        // runs through f1.Invoke with the current row index. If d is set but f1 is
                        // null, this throws and is swallowed, and the row is still written.
                        if (d != null)
                        {
                            bglobal.intAmo = mymaxRow;
                            bglobal.strFileName = iDataName;
                            f1.Invoke(d, new object[] { ir });
                            // The pause adds at least 2 ms per row, about 2 seconds per 1000 rows.
                            System.Threading.Thread.Sleep(2);
                        }
                    }
                    catch
                    {
                    }

                    vname = "";
                    // Every value is written as a quoted, escaped string, numbers included.
                    // DBNull.ToString() gives "", so a null cell reaches the server as '' rather
                    // than NULL.
                    for (int ic = 0; ic < dt.Columns.Count; ic++)
                    {
                        vname = vname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }
                    if (chknoimdate == 0)
                    {
                        // The importdate value is ToMysqlDate's text with dashes removed, followed
                        // by the time as HHmmss. A yyyy-MM-dd result therefore yields a
                        // yyyyMMddHHmmss value.
                        vname = vname.Substring(1) + ",'" + b.ToMysqlDate(DateTime.Now).Replace("-", "") + DateTime.Now.ToString("HHmmss") + "'";
                    }
                    else
                    {
                        vname = vname.Substring(1);
                    }
                    // Zero dates become NULL. The longest pattern runs first so that '0000-00-00
                    // 00:00:00' becomes a single 'NULL' rather than 'NULL NULL'. The quoted 'NULL'
                    // is unquoted when the statement is built, so '0000-00-00' ends up as SQL
                    // NULL.
                    vname = vname.Replace("0000-00-00 00:00:00", "NULL").Replace("0000-00-00", "NULL").Replace("00:00:00", "NULL");

                    cpcu = vname.Substring(1, 5);

                    // icha chooses the conversion applied to the finished statement. "1" passes it
                    // through butil1.iso88591_874 and "2" through butil1.tis620_w874. Any other
                    // value leaves it unchanged and, when ERR=1, first dumps it to
                    // chksave_dc0.txt.
                    if (icha == "1")
                    {
                        txtsql1 = b.iso88591_874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else if (icha == "2")
                    {
                        txtsql1 = b.tis620_w874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_dc0.txt", myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")", strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                        txtsql1 = myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")";
                    }

                    try
                    {
                        int res1 = 0;
                        // For table hdc.home, every "amphur" in the statement text becomes
                        // "ampur", values included. Line breaks are then flattened to spaces
                        // before the statement runs.
                        if (iDataName == "hdc.home") txtsql1 = txtsql1.Replace("amphur", "ampur");
                        res1 = bsql1.mycmdserver(txtsql1.Replace("\r\n", " ").Replace("\r", " "));
                        // res keeps only the result of the latest row, so the return value
                        // describes the last row processed, not a total. It stays "0" when the
                        // table has no rows.
                        res = res1.ToString();
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_dc1.txt", txtsql1, strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception nerr1)
                    {
                        // A failed row does not stop the loop. The server message is written to
                        // <table><row index>_err.txt in strFileData, so row 7 of "hos.person"
                        // gives "hos.person7_err.txt". res becomes "2" until a later row
                        // overwrites it.
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("saveerr_dc1.txt", txtsql1, strFileData, false);
                            }
                            CreateTextFile(iDataName.Trim() + ir.ToString() + "_err.txt", nerr1.Message.ToString(), strFileData, true);
                        }
                        catch
                        {
                        }
                        res = "2";
                    }

                    ir++;
                }

            }
            catch
            {
            }
        }

        return res;
    }

    /// <summary>
    /// Variant of SaveToDataCenter that runs statements through mycmdHDCserver. It never adds
    /// importdate and does not map zero dates to NULL. It renames "amphur" to "ampur" in the column
    /// list and always writes the current statement to chksave_dc10.txt. Progress reporting, prefix
    /// skipping and per-row error files match SaveToDataCenter.
    /// </summary>
    public string SaveToDataCenter43(DataTable dt, string iDataName, string icha, string ireplace, int iAmo = 0, Delegate d = null, Form f1 = null)
    {

        try
        {
            start();
        }
        catch
        {
        }

        int mymaxRow = dt.Rows.Count;

        string myadd = "insert ignore ";

        if (ireplace == "1")
        {
            myadd = "replace  ";
        }

        if (iDataName.Length > 3)
        {

        }
        else
        {
            iDataName = iDataName + "   ";
        }

        string cpcu = "00000";
        bsql bsql1 = new bsql();
        butil1 b = new butil1();
        string res;
        string fname;
        string vname;

        string txtsql1;

        res = "0";
        fname = "";
        vname = "";
        for (int ir = 0; ir < dt.Columns.Count; ir++)
        {
            fname = fname + "," + b.escapeChar(dt.Columns[ir].ColumnName.ToString());
        }

        // Same prefix rule as SaveToDataCenter: ckhn, rehn, rec_ and pcu_ tables are skipped and
        // "0" is returned.
        if (iDataName.Substring(0, 4) != "ckhn" && iDataName.Substring(0, 4) != "rehn" && iDataName.Substring(0, 4) != "rec_" && iDataName.Substring(0, 4) != "pcu_")
        {
            fname = fname.Substring(1).ToLower();

            try
            {
                int ir = 0;

                while (ir < dt.Rows.Count)
                {
                    

                    try
                    {
                        if (d != null)
                        {

                            bglobal.intAmo = mymaxRow;
                            bglobal.strFileName = iDataName;
                            f1.Invoke(d, new object[] { ir });
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    catch
                    {
                    }

                    vname = "";
                    for (int ic = 0; ic < dt.Columns.Count; ic++)
                    {
                        vname = vname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }

                    vname = vname.Substring(1);
                   
                    // The rename touches only the column list, so values keep their text. It
                    // repeats on every row, but after the first pass there is nothing left to
                    // replace.
                    fname = fname.Replace("amphur", "ampur");

                    cpcu = vname.Substring(1, 5);

                    if (icha == "1")
                    {
                        txtsql1 = b.iso88591_874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else if (icha == "2")
                    {
                        txtsql1 = b.tis620_w874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_dc0.txt", myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")", strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                        txtsql1 = myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")";
                    }

                    try
                    {
                        int res1 = 0;
                        // chkdel is false, but the writer opens with append=false, so this file is
                        // rewritten for each row and ends up holding the last statement attempted.
                        CreateTextFile("chksave_dc10.txt", txtsql1, strFileData, false);
                        res1 = bsql1.mycmdHDCserver(txtsql1.Replace("\r\n", " ").Replace("\r", " "));
                        res = res1.ToString();
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_dc1.txt", txtsql1, strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception nerr1)
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("saveerr_dc1.txt", txtsql1, strFileData, false);
                            }
                            CreateTextFile(iDataName.Trim() + ir.ToString() + "_err.txt", nerr1.Message.ToString(), strFileData, true);
                        }
                        catch
                        {
                        }
                        res = "2";
                    }

                    ir++;
                }

            }
            catch
            {
            }
        }

        return res;
    }

    /// <summary>
    /// Variant that appends a datesent column to every row, filled with
    /// butil1.ToSqlDate(DateTime.Now). It maps zero dates to NULL, renames amphur to ampur in the
    /// column list and runs statements through mycmdserver. There is no flag to leave datesent out.
    /// </summary>
    public string SaveToDataCenter506(DataTable dt, string iDataName, string icha, string ireplace, int iAmo = 0, Delegate d = null, Form f1 = null)
    {

        try
        {
            start();
        }
        catch
        {
        }

        int mymaxRow = dt.Rows.Count;

        string myadd = "insert ignore ";

        if (ireplace == "1")
        {
            myadd = "replace  ";
        }

        if (iDataName.Length > 3)
        {

        }
        else
        {
            iDataName = iDataName + "   ";
        }

        string cpcu = "00000";
        bsql bsql1 = new bsql();
        butil1 b = new butil1();
        string res;
        string fname;
        string vname;

        string txtsql1;

        res = "0";
        fname = "";
        vname = "";
        for (int ir = 0; ir < dt.Columns.Count; ir++)
        {
            fname = fname + "," + b.escapeChar(dt.Columns[ir].ColumnName.ToString());
        }

        if (iDataName.Substring(0, 4) != "ckhn" && iDataName.Substring(0, 4) != "rehn" && iDataName.Substring(0, 4) != "rec_" && iDataName.Substring(0, 4) != "pcu_")
        {
            fname = fname.Substring(1).ToLower() + ",datesent";


            try
            {
                int ir = 0;

                while (ir < dt.Rows.Count)
                {

                    try
                    {
                        if (d != null)
                        {
                            bglobal.intAmo = mymaxRow;
                            bglobal.strFileName = iDataName;
                            f1.Invoke(d, new object[] { ir });
                            System.Threading.Thread.Sleep(2);
                        }
                    }
                    catch
                    {
                    }

                    vname = "";
                    for (int ic = 0; ic < dt.Columns.Count; ic++)
                    {
                        vname = vname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }
                    // datesent keeps ToSqlDate's own format. Unlike importdate, no characters are
                    // removed from it.
                    vname = vname.Substring(1) + ",'" + b.ToSqlDate(DateTime.Now) + "'";

                    vname = vname.Replace("0000-00-00 00:00:00", "NULL").Replace("0000-00-00", "NULL").Replace("00:00:00", "NULL");

                    fname = fname.Replace("amphur", "ampur");



                    cpcu = vname.Substring(1, 5);

                    if (icha == "1")
                    {
                        txtsql1 = b.iso88591_874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else if (icha == "2")
                    {
                        txtsql1 = b.tis620_w874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_dc0.txt", myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")", strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                        txtsql1 = myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")";
                    }

                    try
                    {
                        int res1 = 0;
                        // As in SaveToDataCenter43, chksave_dc10.txt is overwritten each row with
                        // the statement about to run.
                        CreateTextFile("chksave_dc10.txt", txtsql1, strFileData, false);
                        res1 = bsql1.mycmdserver(txtsql1.Replace("\r\n", " ").Replace("\r", " "));
                        res = res1.ToString();
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_dc1.txt", txtsql1, strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception nerr1)
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("saveerr_dc1.txt", txtsql1, strFileData, false);
                            }
                            CreateTextFile(iDataName.Trim() + ir.ToString() + "_err.txt", nerr1.Message.ToString(), strFileData, true);
                        }
                        catch
                        {
                        }
                        res = "2";
                    }

                    ir++;
                }

            }
            catch
            {
            }
        }

        return res;
    }

    /// <summary>
    /// Writes rows through mycmdserver with the same statement building as SaveToDataCenter. It has
    /// no progress delegate, no hdc.home rename and no line-break flattening, and it writes no
    /// per-row message file. Returns the last row's result, "2" after a failed last row, or "0" for
    /// no rows or a skipped table.
    /// </summary>
    public string savetof21(DataTable dt, string iDataName, string icha, string ireplace, int chknoimdate)
    {
        try
        {
            start();
        }
        catch
        {
        }
        string myadd = "insert ignore ";
        if (ireplace == "1")
        {
            myadd = "replace  ";
        }
        if (iDataName.Length > 3)
        {
        }
        else
        {
            iDataName = iDataName + "   ";
        }
        string cpcu = "00000";
        bsql bsql1 = new bsql();
        butil1 b = new butil1();
        string res;
        string fname;
        string vname;
        string txtsql1;
        res = "0";
        fname = "";
        vname = "";
        for (int ir = 0; ir < dt.Columns.Count; ir++)
        {
            fname = fname + "," + b.escapeChar(dt.Columns[ir].ColumnName.ToString());
        }
        if (iDataName.Substring(0, 4) != "ckhn" && iDataName.Substring(0, 4) != "rehn" && iDataName.Substring(0, 4) != "rec_" && iDataName.Substring(0, 4) != "pcu_")
        {
            if (chknoimdate == 0)
            {
                if (fname != "")
                {
                    fname = fname.Substring(1).ToLower() + ",importdate";
                }
            }
            else
            {
                fname = fname.Substring(1).ToLower();
            }
            try
            {
                int ir = 0;
                while (ir < dt.Rows.Count)
                {

                    vname = "";
                    for (int ic = 0; ic < dt.Columns.Count; ic++)
                    {
                        vname = vname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }
                    if (chknoimdate == 0)
                    {
                        vname = vname.Substring(1) + ",'" + b.ToMysqlDate(DateTime.Now).Replace("-", "") + DateTime.Now.ToString("HHmmss") + "'";
                    }
                    else
                    {
                        vname = vname.Substring(1);
                    }
                    vname = vname.Replace("0000-00-00 00:00:00", "NULL").Replace("0000-00-00", "NULL").Replace("00:00:00", "NULL");
                    cpcu = vname.Substring(1, 5);
                    if (icha == "1")
                    {
                        txtsql1 = b.iso88591_874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else if (icha == "2")
                    {
                        txtsql1 = b.tis620_w874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_F21.txt", myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")", strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                        txtsql1 = myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")";
                    }
                    try
                    {
                        // Folder "" makes the path strMark + "sql21.txt", resolved against the
                        // process working directory. The file keeps only the last statement.
                        CreateTextFile("sql21.txt", txtsql1, "", true);
                        int res1 = 0;
                        res1 = bsql1.mycmdserver(txtsql1);
                        res = res1.ToString();
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_F21.txt", txtsql1, strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                // chkdel true replaces the file, so saveerr_F21.txt holds only the
                                // most recent failing statement.
                                CreateTextFile("saveerr_F21.txt", txtsql1, strFileData, true);
                            }
                        }
                        catch
                        {
                        }
                        res = "2";
                    }
                    ir++;
                }

            }
            catch
            {
            }
        }
        return res;
    }

    /// <summary>
    /// Same procedure as savetof21, but statements run through mycmdHDCserver and are logged to
    /// sql43.txt, chksave_HDC.txt and saveerr_HDC.txt.
    /// </summary>
    public string savetoHDC(DataTable dt, string iDataName, string icha, string ireplace, int chknoimdate)
    {
        try
        {
            start();
        }
        catch
        {
        }
        string myadd = "insert ignore ";
        if (ireplace == "1")
        {
            myadd = "replace  ";
        }
        if (iDataName.Length > 3)
        {
        }
        else
        {
            iDataName = iDataName + "   ";
        }
        string cpcu = "00000";
        bsql bsql1 = new bsql();
        butil1 b = new butil1();
        string res;
        string fname;
        string vname;
        string txtsql1;
        res = "0";
        fname = "";
        vname = "";
        for (int ir = 0; ir < dt.Columns.Count; ir++)
        {
            fname = fname + "," + b.escapeChar(dt.Columns[ir].ColumnName.ToString());
        }
        if (iDataName.Substring(0, 4) != "ckhn" && iDataName.Substring(0, 4) != "rehn" && iDataName.Substring(0, 4) != "rec_" && iDataName.Substring(0, 4) != "pcu_")
        {
            if (chknoimdate == 0)
            {
                if (fname != "")
                {
                    fname = fname.Substring(1).ToLower() + ",importdate";
                }
            }
            else
            {
                fname = fname.Substring(1).ToLower();
            }
            try
            {
                int ir = 0;
                while (ir < dt.Rows.Count)
                {

                    vname = "";
                    for (int ic = 0; ic < dt.Columns.Count; ic++)
                    {
                        vname = vname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }
                    if (chknoimdate == 0)
                    {
                        vname = vname.Substring(1) + ",'" + b.ToMysqlDate(DateTime.Now).Replace("-", "") + DateTime.Now.ToString("HHmmss") + "'";
                    }
                    else
                    {
                        vname = vname.Substring(1);
                    }
                    vname = vname.Replace("0000-00-00 00:00:00", "NULL").Replace("0000-00-00", "NULL").Replace("00:00:00", "NULL");
                    cpcu = vname.Substring(1, 5);
                    if (icha == "1")
                    {
                        txtsql1 = b.iso88591_874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else if (icha == "2")
                    {
                        txtsql1 = b.tis620_w874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")");
                    }
                    else
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_HDC.txt", myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")", strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                        txtsql1 = myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + vname.Replace("'NULL'", "NULL") + ")";
                    }
                    try
                    {
                        // Written to strMark + "sql43.txt" in the working directory and
                        // overwritten for each row.
                        CreateTextFile("sql43.txt", txtsql1, "", false);
                        int res1 = 0;
                        res1 = bsql1.mycmdHDCserver(txtsql1);
                        res = res1.ToString();
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_HDC.txt", txtsql1, strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("saveerr_HDC.txt", txtsql1, strFileData, true);
                            }
                        }
                        catch
                        {
                        }
                        res = "2";
                    }
                    ir++;
                }

            }
            catch
            {
            }
        }
        return res;
    }

    /// <summary>
    /// Same procedure as savetof21, but statements run through mycmdhimpro with line breaks
    /// flattened and the hdc.home amphur rename applied. It logs to sqlhim0.txt, chksave_him0.txt,
    /// chksave_him1.txt and saveerr_him0.txt.
    /// </summary>
    public string savetoHimpro(DataTable dt, string iDataName, string icha, string ireplace, int chknoimdate)
    {
        try
        {
            start();
        }
        catch
        {
        }
        string myadd = "insert ignore ";
        if (ireplace == "1")
        {
            myadd = "replace  ";
        }
        if (iDataName.Length > 3)
        {
        }
        else
        {
            iDataName = iDataName + "   ";
        }
        string cpcu = "00000";
        bsql bsql1 = new bsql();
        butil1 b = new butil1();
        string res;
        string fname;
        string vname;
        string txtsql1;
        res = "0";
        fname = "";
        vname = "";
        for (int ir = 0; ir < dt.Columns.Count; ir++)
        {
            fname = fname + "," + b.escapeChar(dt.Columns[ir].ColumnName.ToString());
        }
        if (iDataName.Substring(0, 4) != "ckhn" && iDataName.Substring(0, 4) != "rehn" && iDataName.Substring(0, 4) != "rec_" && iDataName.Substring(0, 4) != "pcu_")
        {
            if (chknoimdate == 0)
            {
                if (fname != "")
                {
                    fname = fname.Substring(1).ToLower() + ",importdate";
                }
            }
            else
            {
                fname = fname.Substring(1).ToLower();
            }
            try
            {
                int ir = 0;
                while (ir < dt.Rows.Count)
                {

                    vname = "";
                    for (int ic = 0; ic < dt.Columns.Count; ic++)
                    {
                        vname = vname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }
                    if (chknoimdate == 0)
                    {
                        vname = vname.Substring(1) + ",'" + b.ToMysqlDate(DateTime.Now).Replace("-", "") + DateTime.Now.ToString("HHmmss") + "'";
                    }
                    else
                    {
                        vname = vname.Substring(1);
                    }

                    // Only '0000-00-00 00:00:00' and '00:00:00' are turned into NULL here. A bare
                    // '0000-00-00' stays a quoted string, unlike in the other save methods.
                    vname = Regex.Replace(vname.Replace("0000-00-00 00:00:00", "NULL").Replace("00:00:00", "NULL"), "[^[ก-๙]*$\\]", " ");

                    cpcu = vname.Substring(1, 5);
                    if (icha == "1")
                    {
                        txtsql1 = b.iso88591_874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")");
                    }
                    else if (icha == "2")
                    {
                        txtsql1 = b.tis620_w874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")");
                    }
                    else
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_him0.txt", myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")", strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                        txtsql1 = myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")";
                    }
                    try
                    {
                        CreateTextFile("sqlhim0.txt", txtsql1, "", false);
                        int res1 = 0;
                        // The comparison uses the untrimmed name, which equals the real table name
                        // for anything longer than three characters.
                        if (iDataName == "hdc.home") txtsql1 = txtsql1.Replace("amphur", "ampur");
                        res1 = bsql1.mycmdhimpro(txtsql1.Replace("\r\n", " ").Replace("\r", " "));
                        res = res1.ToString();
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_him1.txt", txtsql1, strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("saveerr_him0.txt", txtsql1, strFileData, true);
                            }
                        }
                        catch
                        {
                        }
                        res = "2";
                    }
                    ir++;
                }

            }
            catch
            {
            }
        }
        return res;
    }

    /// <summary>
    /// Same procedure as savetof21, with the full zero-date mapping, but statements run through
    /// mycmdEpidserver with line breaks flattened. Its first dump shares the name chksave_him0.txt
    /// with savetoHimpro. Its other logs are sqlEpid.txt, chksave_Epid.txt and saveerr_Epid.txt.
    /// </summary>
    public string savetoEpid(DataTable dt, string iDataName, string icha, string ireplace, int chknoimdate)
    {
        try
        {
            start();
        }
        catch
        {
        }
        string myadd = "insert ignore ";
        if (ireplace == "1")
        {
            myadd = "replace  ";
        }
        if (iDataName.Length > 3)
        {
        }
        else
        {
            iDataName = iDataName + "   ";
        }
        string cpcu = "00000";
        bsql bsql1 = new bsql();
        butil1 b = new butil1();
        string res;
        string fname;
        string vname;
        string txtsql1;
        res = "0";
        fname = "";
        vname = "";
        for (int ir = 0; ir < dt.Columns.Count; ir++)
        {
            fname = fname + "," + b.escapeChar(dt.Columns[ir].ColumnName.ToString());
        }
        if (iDataName.Substring(0, 4) != "ckhn" && iDataName.Substring(0, 4) != "rehn" && iDataName.Substring(0, 4) != "rec_" && iDataName.Substring(0, 4) != "pcu_")
        {
            if (chknoimdate == 0)
            {
                if (fname != "")
                {
                    fname = fname.Substring(1).ToLower() + ",importdate";
                }
            }
            else
            {
                fname = fname.Substring(1).ToLower();
            }
            try
            {
                int ir = 0;
                while (ir < dt.Rows.Count)
                {

                    vname = "";
                    for (int ic = 0; ic < dt.Columns.Count; ic++)
                    {
                        vname = vname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }

                    if (chknoimdate == 0)
                    {
                        vname = vname.Substring(1) + ",'" + b.ToMysqlDate(DateTime.Now).Replace("-", "") + DateTime.Now.ToString("HHmmss") + "'";
                    }
                    else
                    {
                        vname = vname.Substring(1);
                    }
                    vname = vname.Replace("0000-00-00 00:00:00", "NULL").Replace("0000-00-00", "NULL").Replace("00:00:00", "NULL");

                    cpcu = vname.Substring(1, 5);
                    if (icha == "1")
                    {
                        txtsql1 = b.iso88591_874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")");
                    }
                    else if (icha == "2")
                    {
                        txtsql1 = b.tis620_w874(myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")");
                    }
                    else
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_him0.txt", myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")", strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                        txtsql1 = myadd + " into " + iDataName.Trim() + " (" + fname + ") values(" + Regex.Replace(vname.Replace("'NULL'", "NULL"), "[^[ก-๙]*$\\]", " ") + ")";
                    }
                    try
                    {
                        CreateTextFile("sqlEpid.txt", txtsql1, "", false);
                        int res1 = 0;
                        res1 = bsql1.mycmdEpidserver(txtsql1.Replace("\r\n", " ").Replace("\r", " "));
                        res = res1.ToString();
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("chksave_Epid.txt", txtsql1, strFileData, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        try
                        {
                            if (str_ErrTxt == "1")
                            {
                                CreateTextFile("saveerr_Epid.txt", txtsql1, strFileData, true);
                            }
                        }
                        catch
                        {
                        }
                        res = "2";
                    }
                    ir++;
                }

            }
            catch
            {
            }
        }
        return res;
    }

    /// <summary>
    /// Create compress zip file
    /// </summary>
    /// <param name="sPath">โฟลเดอร์ของไฟล์ที่ต้องการจะ Zip ข้อมูล</param>
    /// <param name="ifilename">ชื่อไฟล์ที่ต้องการบันทึก</param>
    public void CompressZip(String sPath, String ifilename)
    {
        // Zips only the files directly inside sPath, not its subfolders, each under its bare file
        // name and last-write time. File.Create replaces any existing archive at ifilename.
        // Nothing here catches errors, so any I/O failure reaches the caller.
        ZipOutputStream OutputStream = new ZipOutputStream(File.Create(ifilename));

        foreach (String file in Directory.GetFiles(sPath))
        {
            FileInfo fi = new FileInfo(file);

            ZipEntry entry = new ZipEntry(fi.Name);

            FileStream fs = File.OpenRead(file);

            // Each file is read whole into memory. Convert.ToInt32 limits a file to int.MaxValue
            // bytes, and memory use grows with the largest file.
            byte[] buffer = new byte[Convert.ToInt32(fs.Length)];
            fs.Read(buffer, 0, (int)fs.Length);
            entry.DateTime = fi.LastWriteTime;
            entry.Size = fs.Length;

            fs.Close();

            OutputStream.PutNextEntry(entry);

            OutputStream.Write(buffer, 0, buffer.Length);
        }

        // Finish writes the zip central directory, then Close releases the archive file.
        OutputStream.Finish();
        OutputStream.Close();

        Console.WriteLine("Done!!");
    }

    /// <summary>
    /// UnZip File
    /// </summary>
    /// <param name="InputPathOfZipFile">ระบุชื่อไฟล์ที่ต้องการ</param>
    /// <param name="OutPut">ระบุตำแหน่งที่ต้องการออกไฟล์</param>
    /// <returns>True or False</returns>
    public bool UnZipFile(string InputPathOfZipFile, string OutPut = "")
    {
        // Both the zip path and every entry name are lower-cased, so extracted names are all lower
        // case. On a case-sensitive file system, the zip's own path must already be lower case to
        // be found.
        InputPathOfZipFile = InputPathOfZipFile.ToLower();
        bool returnValue = true;
        if (File.Exists(InputPathOfZipFile))
        {
            string path = "";

            // With no output folder given, entries are extracted next to the zip file.
            if (OutPut == "")
            {
                path = Path.GetDirectoryName(InputPathOfZipFile);
            }
            else
            {
                path = OutPut;
            }

            using (ZipInputStream stream = new ZipInputStream(File.OpenRead(InputPathOfZipFile)))
            {
                ZipEntry entry;

                while ((entry = stream.GetNextEntry()) != null)
                {
                    if (entry.IsFile)
                    {
                        if (entry.Name != "")
                        {
                            string newFilePath = path + "/" + entry.Name.ToLower();
                            // Entries whose resolved path falls outside the output folder, such as
                            // "../x.txt", are skipped. Files that already exist are left untouched
                            // and their entries skipped.
                            if (!IsInsideFolder(path, newFilePath))
                            {
                                continue;
                            }
                            if (File.Exists(newFilePath))
                            {
                                continue;
                            }
                            using (FileStream streamWriter = File.Create(newFilePath))
                            {
                                // Copies the current entry in 2048-byte chunks. Read returns 0 at
                                // the end of that entry, not of the whole archive.
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    size = stream.Read(data, 0, data.Length);
                                    if (size > 0)
                                        streamWriter.Write(data, 0, size);
                                    else
                                        break;
                                }
                                streamWriter.Close();
                            }
                        }
                    }
                    else if (entry.IsDirectory)
                    {
                        string newDirPath = path + "/" + entry.Name.ToLower();
                        if (!IsInsideFolder(path, newDirPath))
                        {
                            continue;
                        }
                        if (!Directory.Exists(newDirPath))
                        {
                            // Folders come only from explicit directory entries. A file entry
                            // inside a folder that has no such entry needs that folder to exist
                            // already.
                            Directory.CreateDirectory(newDirPath);
                        }
                    }

                }
                stream.Close();
            }
        }
        returnValue = false;
        return returnValue;
    }

    /// <summary>
    /// Resolves both paths and checks, ignoring case, that the target starts with the base folder
    /// plus a separator. The added '/' lets "/data/out/f" pass while "/data/outside/f" fails. The
    /// base folder itself, without a trailing separator, also fails.
    /// </summary>
    internal static bool IsInsideFolder(string baseFolder, string target)
    {
        string root = Path.GetFullPath(baseFolder + "/");
        string full = Path.GetFullPath(target);
        return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Packs strFileData + strMark + strFile2Zip into a new archive at strFileData + strMark +
    /// strZipName, with the entry named strFile2Zip and any earlier archive replaced. The source
    /// file is deleted afterwards whether or not zipping worked. Returns true only when
    /// CommitUpdate completed.
    /// </summary>
    public bool WriteZipFile(string strFile2Zip, string strZipName)
    {
        bool res = false;

        try
        {
            System.IO.FileInfo fi1 = new System.IO.FileInfo(strFileData + strMark + strZipName);

            if (fi1.Exists)
            {
                File.Delete(strFileData + strMark + strZipName);
            }
        }
        catch
        {
        }
        try
        {
            ICSharpCode.SharpZipLib.Zip.ZipFile zf = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(strFileData + strMark + strZipName);
            zf.BeginUpdate();
            zf.Add(strFileData + strMark + strFile2Zip, strFile2Zip);
            zf.CommitUpdate();
            zf.Close();
            res = true;
        }
        catch
        {
            res = false;
        }
        try
        {
            System.IO.FileInfo fi1 = new System.IO.FileInfo(strFileData + strMark + strFile2Zip);

            if (fi1.Exists)
            {
                File.Delete(strFileData + strMark + strFile2Zip);
            }
        }
        catch
        {
        }

        return res;
    }

    /// <summary>
    /// Starts exe with args, with no shell and no window, waits for it to end and returns its exit
    /// code. If the start fails, it returns 0, the same value as a successful exit, and writes a
    /// line to strMark + "Err_Exceute" in the working directory.
    /// </summary>
    public int LinuxExecute(string exe, string args)
    {
        int ires = 0;
        try
        {
            ProcessStartInfo info1 = new ProcessStartInfo(exe, args);
            info1.UseShellExecute = false;
            info1.CreateNoWindow = true;
            info1.RedirectStandardOutput = true;
            info1.RedirectStandardError = true;

            Process myProcess1 = Process.Start(info1);

            myProcess1.WaitForExit();

            ires = myProcess1.ExitCode;

            myProcess1.Close();
        }
        catch
        {
            CreateTextFile("Err_Exceute", DateTime.Now.ToString() + " exe " + exe + " ไม่ได้", "", true);
        }

        return ires;
    }

    /// <summary>
    /// Runs exe with args and returns all it wrote to standard output, or "" if it could not be
    /// started. Output is read to the end before WaitForExit, so the call blocks until the process
    /// closes its output.
    /// </summary>
    public string LinuxExecuteReturn(string exe, string args)
    {
        string ires = "";
        try
        {
            ProcessStartInfo info1 = new ProcessStartInfo(exe, args);

            info1.UseShellExecute = false;
            info1.CreateNoWindow = true;
            info1.RedirectStandardOutput = true;
            info1.RedirectStandardError = true;

            Process myProcess1 = new Process();
            myProcess1.StartInfo.RedirectStandardOutput = true;
            myProcess1 = Process.Start(info1);

            ires = myProcess1.StandardOutput.ReadToEnd();

            myProcess1.WaitForExit();

            myProcess1.Close();
        }
        catch
        {
        }

        return ires;
    }

    /// <summary>
    /// Starts "sh" with strcmd as its whole argument string, so strcmd must be a script path with
    /// its arguments, or "-c" followed by a command. Waits for the shell to exit. On failure it
    /// writes a line to strMark + "Err_Runshell" in the working directory.
    /// </summary>
    public void LinuxRunShell(string strcmd)
    {

        int ires = 0;
        try
        {
            string exec1 = "sh";
            string param1 = strcmd;
            string param2 = " ";

            //create a process info
            ProcessStartInfo info1 = new ProcessStartInfo();
            info1.WindowStyle = ProcessWindowStyle.Normal;
            //don't use the operating system shell
            info1.UseShellExecute = false;
            //gets or sets the application to start
            info1.FileName = exec1;
            //gets or sets the set of command-line arguments to use when starting the application
            info1.Arguments = param1;
            //gets or sets a value indicating the action to take with the file (open, print, etc)
            info1.Verb = param2;

            //start the process with the info we specified
            Process myProcess1 = Process.Start(info1);

            //wait until the process is done
            myProcess1.WaitForExit();

            ires = myProcess1.ExitCode;

            myProcess1.Close();
        }
        catch
        {
            CreateTextFile("Err_Runshell", DateTime.Now.ToString() + " run " + strcmd + " ไม่ได้", "", true);
        }

    }

    /// <summary>
    /// Treats the process as running on a Unix-like system when the executable's folder starts with
    /// '/': "/opt/app" gives true and "C:\app" gives false. start() relies on this to choose the
    /// path separator.
    /// </summary>
    public bool GetLinux()
    {
        bool bret = false;

        string cLinux = "";

        cLinux = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

        if (cLinux.Substring(0, 1) == "/")
        {
            bret = true;
        }

        return bret;
    }

    /// <summary>
    /// True when "HOSPITAL", in any case, occurs in the executable's folder path at an index above
    /// 0, as in "/opt/hospital/bin". A match at index 0 counts as false.
    /// </summary>
    public bool GetHimproPath()
    {
        bool bret = false;

        int i1 = 0;

        string cLinux = "";

        cLinux = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        i1 = cLinux.ToUpper().IndexOf("HOSPITAL", 0);

        if (i1 > 0)
        {
            bret = true;
        }
        else
        {
            bret = false;
        }

        return bret;
    }

    /// <summary>
    /// Uploads _FileName in binary mode to the full FTP URI in _UploadPath, copying strFtpBuffer
    /// bytes at a time with a timeout of strFtpTimeout ms. Returns true once the request stream has
    /// taken every byte, and false if writing fails. Parsing the settings, creating the request and
    /// opening the local file all happen before the try, so errors there reach the caller.
    /// </summary>
    public bool UploadFile(string _FileName, string _UploadPath, string _FTPUser, string _FTPPass)
    {
        bool functionReturnValue = false;

        FileInfo _FileInfo = new FileInfo(_FileName);

        FtpWebRequest reqFTP;

        reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(_UploadPath));

        reqFTP.Credentials = new NetworkCredential(_FTPUser, _FTPPass);
        reqFTP.KeepAlive = false;

        reqFTP.Timeout = Convert.ToInt16(strFtpTimeout);

        reqFTP.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
        reqFTP.UseBinary = true;
        reqFTP.ContentLength = _FileInfo.Length;
        int buffLength = Convert.ToInt16(strFtpBuffer);

        byte[] buff = new byte[buffLength];
        FileStream fs = _FileInfo.OpenRead();

        try
        {
            System.IO.Stream strm = reqFTP.GetRequestStream();

            int contentLen = fs.Read(buff, 0, buffLength);
            // Loops until Read returns 0 at end of file. The last chunk may be shorter than the
            // buffer, so only contentLen bytes are written.
            while (contentLen != 0)
            {
                strm.Write(buff, 0, contentLen);
                contentLen = fs.Read(buff, 0, buffLength);
            }

            strm.Close();
            strm.Dispose();
            fs.Close();
            fs.Dispose();

            functionReturnValue = true;
        }
        catch
        {
            functionReturnValue = false;
        }
        return functionReturnValue;
    }

    /// <summary>
    /// Lists the FTP server's root folder and keeps names longer than intlen whose first intlen
    /// characters equal strfile. With strfile "abc" and intlen 3, "abc01.zip" is kept but "abc"
    /// itself is not. Matches are inserted at the top, so they appear in reverse server order. On
    /// failure a message box is shown and the rows collected so far are returned.
    /// </summary>
    public DataTable GetFtpFileList(string strfile, int intlen, string strftpserver, string strftpuser, string strftppass)
    {
        DataTable dt1 = new DataTable();
        dt1.Columns.Add("file_name", typeof(string));
        DataRow dr;

        StringBuilder result = new StringBuilder();

        try
        {
            FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + strftpserver + "/"));
            reqFTP.UseBinary = true;
            reqFTP.Credentials = new NetworkCredential(strftpuser, strftppass);
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;

            WebResponse response = reqFTP.GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream());

            string line = reader.ReadLine();
            while (line != null)
            {
                if (line.Length > (intlen))
                {
                    if (line.Substring(0, intlen) == strfile)
                    {
                        dr = dt1.NewRow();
                        dr["file_name"] = line;
                        dt1.Rows.InsertAt(dr, 0);
                    }
                }
                line = reader.ReadLine();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message + "  " + strFtpHosServer);
        }

        return dt1;
    }

    /// <summary>
    /// Adds every file under CurrentFolder to zStream, subfolders first, naming entries by their
    /// path relative to RootFolder. With RootFolder "/d" and CurrentFolder "/d/a", relativePath is
    /// "/a/" and f.txt becomes "/a/f.txt". At the root itself relativePath is "/" and files keep
    /// bare names. The stream is neither finished nor closed here.
    /// </summary>
    public void ZipFolder(string RootFolder, string CurrentFolder, ZipOutputStream zStream)
    {
        string[] subFolders = Directory.GetDirectories(CurrentFolder);
        foreach (string folder in subFolders)
            ZipFolder(RootFolder, folder, zStream);

        string relativePath = CurrentFolder.Substring(RootFolder.Length) + "/";

        if (relativePath.Length > 1)
        {
            ZipEntry dirEntry = new ZipEntry(relativePath);
            dirEntry.DateTime = DateTime.Now;
        }

        foreach (string filePath in Directory.GetFiles(CurrentFolder))
        {
            AddFileToZip(zStream, relativePath, filePath);
        }
    }

    /// <summary>
    /// Writes one file as an entry stamped with the current time, streaming it in 4096-byte chunks.
    /// The last pass writes 0 bytes, which adds nothing to the entry.
    /// </summary>
    static void AddFileToZip(ZipOutputStream zStream, string relativePath, string file)
    {
        byte[] buffer = new byte[4096];
        // "Normalize" the folder name so it can be zipped and unzipped
        // on other systems correctly.
        string folder = (relativePath.Length > 1 ? relativePath : string.Empty)
                              + Path.GetFileName(file);

        ZipEntry entry = new ZipEntry(folder);
        // Could also use the last write time or similar for the file.
        entry.DateTime = DateTime.Now;
        zStream.PutNextEntry(entry);

        using (FileStream fs = File.OpenRead(file))
        {
            int sourceBytes;
            do
            {
                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                zStream.Write(buffer, 0, sourceBytes);
            } while (sourceBytes > 0);
        }
    }

    /// <summary>
    /// Type Installer FTP DownloadFile
    /// </summary>
    /// <param name="strfile">Download File</param>
    /// <param name="strftpserver">Server name</param>
    public bool ftpDownload(string strfile, string strftpserver, string strftpuser, string strftppass)
    {
        FtpWebRequest request;
        string strhosfile = (strfile ?? "");

        bool flag = false;
        FileStream outputStream = new FileStream(strFileData + strMark + strhosfile, FileMode.Create);

        request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + strftpserver + "/fileupdates/" + strfile));
        request.Method = "RETR";
        request.UseBinary = true;
        request.Credentials = new NetworkCredential(strftpuser, strftppass);

        FtpWebResponse reponse = (FtpWebResponse)request.GetResponse();

        Stream ftpStream = reponse.GetResponseStream();

        // Copies in 1024-byte chunks until the FTP response stream reports end of data.
        int bufferSize = 1024;
        int readCount;
        byte[] buffer = new byte[bufferSize];

        readCount = ftpStream.Read(buffer, 0, bufferSize);
        while (readCount > 0)
        {
            outputStream.Write(buffer, 0, readCount);
            readCount = ftpStream.Read(buffer, 0, bufferSize);
        }

        ftpStream.Close();
        outputStream.Close();
        reponse.Close();

        flag = true;

        return flag;
    }

    /// <summary>
    /// Turns each row of dt into an INSERT IGNORE statement for strNameTable, returned in a
    /// two-column table (pcucode, data). Values are escaped and quoted, but any column named hn, in
    /// any case, gets strToHosHn instead. Column names are used as given. Rows come out reversed,
    /// GetHimPcuCode runs one query per row, and an empty dt gives an empty table.
    /// </summary>
    public DataTable ToSqlHimData(string strNameTable, DataTable dt, string strToHosHn)
    {
        butil1 b = new butil1();
        DataTable dt1 = new DataTable();
        DataRow dr;

        string strName;

        string wfield;
        string wname;

        string wSql1 = "";

        dt1.Columns.Add("pcucode", typeof(string));
        dt1.Columns.Add("data", typeof(string));

        string ReSult = "";
        wfield = "";
        wname = "";

        if (dt.Rows.Count > 0)
        {
            for (int ir = 0; ir < (dt.Columns.Count); ir++)
            {
                wfield = wfield + "," + dt.Columns[ir].ColumnName.ToString();
            }
            wfield = wfield.Substring(1);

            for (int ir = 0; ir < dt.Rows.Count; ir++)
            {
                wname = "";
                for (int ic = 0; ic < dt.Columns.Count; ic++)
                {

                    strName = dt.Columns[ic].ColumnName.ToString().ToLower();
                    if (strName != "hn")
                    {
                        wname = wname + ",'" + b.escapeChar(dt.Rows[ir][ic].ToString()) + "'";
                    }
                    else
                    {
                        wname = wname + ",'" + strToHosHn + "'";
                    }

                }

                wname = wname.Substring(1);

                wSql1 = "insert ignore into " + strNameTable + "(" + wfield + ") values(" + wname + ")";

                dr = dt1.NewRow();
                dr["pcucode"] = GetHimPcuCode();
                dr["data"] = wSql1;

                dt1.Rows.InsertAt(dr, 0);
            }
        }

        ReSult = wSql1;

        return dt1;
    }

    /// <summary>
    /// Looks up off_type in hos.hospitals for the code from GetHimPcuCode. "03", "12" or "15" map
    /// to "2"; "00" or "07" map to "1"; anything else, or no row, gives "0". The result is also
    /// stored in PubchkClinic, and query errors are not caught here.
    /// </summary>
    public string chkclinic()
    {
        string iDepart = "0";
        string iPcuCode = GetHimPcuCode();

        bsql bsql1 = new bsql();
        DataSet ds1 = new DataSet();

        ds1 = bsql1.BdsHimproServer("select off_type from hos.hospitals where off_id ='" + new butil1().escapeChar(iPcuCode) + "' ", "s");

        if (ds1.Tables[0].Rows.Count > 0)
        {
            if ((ds1.Tables[0].Rows[0]["off_type"].ToString() == "03") || (ds1.Tables[0].Rows[0]["off_type"].ToString() == "12") || (ds1.Tables[0].Rows[0]["off_type"].ToString() == "15"))
            {
                iDepart = "2";
            }
            if ((ds1.Tables[0].Rows[0]["off_type"].ToString() == "00") || (ds1.Tables[0].Rows[0]["off_type"].ToString() == "07"))
            {
                iDepart = "1";
            }
        }

        PubchkClinic = iDepart;
        return iDepart;
    }

    /// <summary>
    /// Text To DataTable
    /// </summary>
    /// <param name="iFile">ไฟล์ข้อมูล</param>
    /// <returns>Data table</returns>
    public DataTable TextToDataTable506(string iFile)
    {
        // Reads the file with code page 874. The first line gives column names and every later
        // line gives a row, split on '|'. A row with fewer fields leaves the rest null. Too many
        // fields, or a duplicate column name, throws, and the catch ends parsing with the rows
        // read so far.
        int i1 = 0;
        DataTable dt1 = new DataTable();

        string[] lines = System.IO.File.ReadAllLines(iFile, Encoding.GetEncoding(874));
        try
        {
            foreach (string line in lines)
            {
                if (i1 == 0)
                {
                    string[] str1 = line.Split('|');
                    foreach (string strname in str1)
                    {
                        dt1.Columns.Add(strname, typeof(string));
                    }
                }
                else
                {
                    string[] str1 = line.Split('|');
                    dt1.Rows.Add(str1);
                }
                i1++;
            }
        }
        catch
        {
        }
        try
        {
            // Rows whose first field is empty, such as one from a trailing blank line, are passed
            // to Delete. Rows that were only just added leave the table at once.
            for (int i7 = 0; i7 < dt1.Rows.Count; i7++)
            {
                if (dt1.Rows[i7][0].ToString() == "")
                {
                    dt1.Rows[i7].Delete();
                }
            }
        }
        catch
        {
        }
        try
        {
            // The source file is deleted after reading, even when parsing stopped early. Reading
            // happens before the first try, so a missing file throws to the caller and nothing is
            // deleted.
            File.Delete(iFile);
        }
        catch
        {
        }
        return dt1;
    }

    /// <summary>
    /// string To DataTable
    /// </summary>
    /// <param name="iData">string to Data table</param>
    /// <returns>Data table</returns>
    public DataTable StrToDataTable(string iData)
    {
        // Parses like TextToDataTable, but the lines come from iData split on the literal "<br>".
        // "a|b<br>1|2" gives columns a, b and one row (1, 2). No file is read or deleted.
        int i1 = 0;
        DataTable dt1 = new DataTable();

        string[] lines = iData.Split(new string[] { "<br>" }, StringSplitOptions.None);

        try
        {
            foreach (string line in lines)
            {
                if (i1 == 0)
                {
                    string[] str1 = line.Split('|');
                    foreach (string strname in str1)
                    {
                        dt1.Columns.Add(strname, typeof(string));
                    }
                }
                else
                {
                    string[] str1 = line.Split('|');
                    dt1.Rows.Add(str1);
                }
                i1++;
            }
        }
        catch
        {
        }
        try
        {
            for (int i7 = 0; i7 < dt1.Rows.Count; i7++)
            {
                if (dt1.Rows[i7][0].ToString() == "")
                {
                    dt1.Rows[i7].Delete();
                }
            }
        }
        catch
        {
        }
        return dt1;
    }

    /// <summary>
    /// Text To DataTable
    /// </summary>
    /// <param name="iFile">ไฟล์ข้อมูล</param>
    /// <returns>Data table</returns>
    public DataTable TextToDataTable(string iFile)
    {
        // Same steps as TextToDataTable506: code page 874, a header line, then '|' rows,
        // empty-first-field rows removed and the file deleted afterwards.
        int i1 = 0;
        DataTable dt1 = new DataTable();

        string[] lines = System.IO.File.ReadAllLines(iFile, Encoding.GetEncoding(874));
        try
        {
            foreach (string line in lines)
            {
                if (i1 == 0)
                {
                    string[] str1 = line.Split('|');
                    foreach (string strname in str1)
                    {
                        dt1.Columns.Add(strname, typeof(string));
                    }
                }
                else
                {
                    string[] str1 = line.Split('|');
                    dt1.Rows.Add(str1);
                }
                i1++;
            }
        }
        catch
        {
        }
        try
        {
            for (int i7 = 0; i7 < dt1.Rows.Count; i7++)
            {
                if (dt1.Rows[i7][0].ToString() == "")
                {
                    dt1.Rows[i7].Delete();
                }
            }
        }
        catch
        {
        }

        try
        {
            File.Delete(iFile);
        }
        catch
        {
        }
        return dt1;
    }

    /// <summary>
    /// Text To DataTable
    /// </summary>
    /// <param name="iFile">ไฟล์ข้อมูล</param>
    /// <returns>Data table</returns>
    public DataTable TextToDataTable43(string iFile)
    {
        // Same steps as TextToDataTable, except that the file is read as UTF-8.
        int i1 = 0;
        DataTable dt1 = new DataTable();

        string[] lines = System.IO.File.ReadAllLines(iFile, Encoding.UTF8);
        try
        {
            foreach (string line in lines)
            {
                if (i1 == 0)
                {
                    string[] str1 = line.Split('|');
                    foreach (string strname in str1)
                    {
                        dt1.Columns.Add(strname, typeof(string));
                    }
                }
                else
                {
                    string[] str1 = line.Split('|');
                    dt1.Rows.Add(str1);
                }
                i1++;
            }
        }
        catch
        {
        }
        try
        {
            for (int i7 = 0; i7 < dt1.Rows.Count; i7++)
            {
                if (dt1.Rows[i7][0].ToString() == "")
                {
                    dt1.Rows[i7].Delete();
                }
            }
        }
        catch
        {
        }

        try
        {
            File.Delete(iFile);
        }
        catch
        {
        }
        return dt1;
    }

    /// <summary>
    /// Xml To DataTable
    /// </summary>
    /// <param name="iFile">ไฟล์ข้อมูล</param>
    /// <returns>Data table</returns>
    public DataTable XmlNhsoToDataTable(string iFile, string iword)
    {
        // Builds columns from iword split on '|'; a duplicate name throws to the caller. Each
        // non-empty UTF-8 line then fills every column with the text between <name> and </name> on
        // that line. For iword "pid|name", "<pid>9</pid><name>A</name>" gives the row (9, A). A
        // row is kept only when its first column got a non-empty value.
        DataTable dt1 = new DataTable();

        string[] words = iword.Split('|');
        int i1 = 0;
        foreach (string s in words)
        {
            i1++;
            dt1.Columns.Add(s, typeof(string));
        }

        DataRow dr;

        string[] lines = System.IO.File.ReadAllLines(iFile, Encoding.UTF8);

        try
        {
            foreach (string line in lines)
            {
                if (line.Length > 0)
                {
                    dr = dt1.NewRow();
                    for (int i2 = 0; i2 < dt1.Columns.Count; i2++)
                    {
                        string strstart = "<" + dt1.Columns[i2].ColumnName + ">";
                        string strend = "</" + dt1.Columns[i2].ColumnName + ">";

                        int ilen = strstart.Length;
                        int istart = line.IndexOf(strstart) + ilen;
                        int iend = line.IndexOf(strend);

                        // Only the first occurrence of each tag on a line is used. When the end
                        // tag is absent, iend is -1 and the cell stays null.
                        if ((istart >= 0) && (iend >= 0))
                            dr[dt1.Columns[i2].ColumnName] = line.Substring(istart, (iend - istart));
                    }

                    if (dr[0].ToString() != "")
                        dt1.Rows.Add(dr);
                }
            }
        }
        catch
        {
        }
        return dt1;
    }

    /// <summary>
    /// Returns grhos from hos.pricegroup for the given code, or "16" when no row matches. A query
    /// failure is not caught here.
    /// </summary>
    public string grouptype2std(string icode)
    {
        string istd = "16";
        bsql bsql = new bsql();
        DataSet ds1 = bsql.BdsHimproServer("select grhos from hos.pricegroup where code='" + new butil1().escapeChar(icode) + "' ", "");

        if (ds1.Tables[0].Rows.Count > 0)
            istd = ds1.Tables[0].Rows[0]["grhos"].ToString();
        return istd;
    }

    /// <summary>
    /// Returns the database server's current time as HHmmss text, such as "140709", read through
    /// BdsHimproServer instead of the local clock. With no result row, the Rows[0] access throws to
    /// the caller.
    /// </summary>
    public string totimemysqlnow()
    {
        string str;

        str = "";
        bsql bsql1 = new bsql();

        DataSet ds1 = bsql1.BdsHimproServer("select date_format(now(),'%H%i%s') itime", "s");

        str = ds1.Tables[0].Rows[0]["itime"].ToString();
        return str;
    }

    /// <summary>
    /// Builds a SELECT from pipe-separated field names, lower-cased. Fields "a|B", table "t", where
    /// "x=1" and order "a" give "select a,b from t where x=1 order by a, rand() limit 50000". With
    /// no table, each field becomes an empty literal: "select '' a,'' b ". With a table, strWhere
    /// must be non-empty because "where" is always written.
    /// </summary>
    public string txt2fieldSQL(string str, string strTable, string strWhere, string strOrder)
    {
        string str1;
        string str2;

        int maxrow = 50000;

        str1 = "";
        str2 = "";
        string[] wordArr1 = str.ToLower().Split('|');
        foreach (string s in wordArr1)
        {
            if (strTable != "")
            {
                str2 = str2 + "," + s;
            }
            else
            {
                str2 = str2 + ",'' " + s;
            }
        }
        if (str2.Length > 0)
            str2 = str2.Substring(1);

        string iOrder = "";
        if (strOrder.Trim() != "")
            iOrder = " order by " + strOrder + ", rand()";

        if (strTable != "")
        {
            str1 = "select " + str2 + " from " + strTable + " where " + strWhere + iOrder + " limit " + maxrow.ToString() + "";
        }
        else
        {
            str1 = "select " + str2 + " ";
        }

        return str1;
    }

    /// <summary>
    /// Builds a WHERE condition from dt's first row, without the word "where". By default it uses
    /// up to the first six columns, quoting and escaping each value and cutting DateTime columns to
    /// yyyy-MM-dd. Columns hospcode, pid with values "1", "2" give " hospcode='1' and pid='2' ".
    /// strChk "ADMISSION" matches only hospcode, pid and an; any other strChk acts like null.
    /// </summary>
    public string ds2str_where(DataTable dt, string strChk = null)
    {
        string str1;
        string str2;

        int imax;

        butil1 b = new butil1();

        str1 = "";
        str2 = "";
        imax = 0;
        if (strChk == null)
        {
            if (dt.Columns.Count > 6)
                imax = 6;
            else
                imax = dt.Columns.Count;

            for (int i2 = 0; i2 < imax; i2++)
            {
                if (dt.Columns[i2].DataType != typeof(DateTime))
                {
                    str2 = str2 + "and " + dt.Columns[i2].ColumnName.ToString() + "='" + b.escapeChar(dt.Rows[0][i2].ToString()) + "' ";
                }
                else
                {
                    DateTime conv1 = System.Convert.ToDateTime(dt.Rows[0][i2].ToString());
                    str2 = str2 + "and " + dt.Columns[i2].ColumnName.ToString() + "='" + conv1.ToString("yyyy-MM-dd") + "' ";
                }
            }

            // Substring(3) drops "and" from the first condition and keeps its trailing space as a
            // leading one. dt needs at least one row and one column, or this or the Rows[0] read
            // throws.
            str1 = str2.Substring(3);
        }
        else
        {
            if (strChk == "ADMISSION")
            {
                str1 = "hospcode='" + b.escapeChar(dt.Rows[0]["hospcode"].ToString()) + "' and pid='" + b.escapeChar(dt.Rows[0]["pid"].ToString()) +
                    "' and an='" + b.escapeChar(dt.Rows[0]["an"].ToString()) + "' ";
            }
            else
            {
                if (dt.Columns.Count > 6)
                    imax = 6;
                else
                    imax = dt.Columns.Count;

                for (int i2 = 0; i2 < imax; i2++)
                {
                    if (dt.Columns[i2].DataType != typeof(DateTime))
                    {
                        str2 = str2 + "and " + dt.Columns[i2].ColumnName.ToString() + "='" + b.escapeChar(dt.Rows[0][i2].ToString()) + "' ";
                    }
                    else
                    {
                        DateTime conv1 = System.Convert.ToDateTime(dt.Rows[0][i2].ToString());
                        str2 = str2 + "and " + dt.Columns[i2].ColumnName.ToString() + "='" + conv1.ToString("yyyy-MM-dd") + "' ";
                    }
                }

                str1 = str2.Substring(3);
            }
        }

        return str1;
    }

    /// <summary>
    /// Resolves this machine's host name and returns the last IPv4 address in the list, or "" when
    /// there is none. Resolver errors reach the caller.
    /// </summary>
    public static string getLocalIPAddress()
    {
        IPHostEntry host;
        string localIP = "";
        host = Dns.GetHostEntry(Dns.GetHostName());
        foreach (IPAddress ip in host.AddressList)
        {
            if (ip.AddressFamily.ToString() == "InterNetwork")
            {
                localIP = ip.ToString();
            }
        }
        return localIP;
    }

    /// <summary>
    /// Asks the FTP server for the size in bytes of back_sso/&lt;strfile&gt; using the SIZE
    /// command. Any failure, a missing file included, returns 0, which cannot be told apart from an
    /// empty file.
    /// </summary>
    public long ftpDownloadFileSize(string strfile, string strftpserver, string strftpuser, string strftppass)
    {
        long iSize = 0;

        FtpWebRequest request;

        try
        {
            request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + strftpserver + "/back_sso/" + strfile));
            request.Method = "SIZE";
            request.UseBinary = true;
            request.Credentials = new NetworkCredential(strftpuser, strftppass);
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            iSize = response.ContentLength;
        }
        catch
        {
        }

        return iSize;
    }

    /// <summary>
    /// Uploads like UploadFile, then sends an FTP rename on the same URI so the file ends up named
    /// newFilename. A failed rename is swallowed, and the method still returns true because the
    /// upload itself succeeded.
    /// </summary>
    public bool UploadZipFile43(string _FileName, string _UploadPath, string _FTPUser, string _FTPPass, string newFilename)
    {
        bool functionReturnValue = false;

        FileInfo _FileInfo = new FileInfo(_FileName);

        FtpWebRequest reqFTP;

        reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(_UploadPath));

        reqFTP.Credentials = new NetworkCredential(_FTPUser, _FTPPass);
        reqFTP.KeepAlive = false;

        reqFTP.Timeout = Convert.ToInt16(strFtpTimeout);

        reqFTP.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
        reqFTP.UseBinary = true;
        reqFTP.ContentLength = _FileInfo.Length;
        int buffLength = Convert.ToInt16(strFtpBuffer);

        byte[] buff = new byte[buffLength];
        FileStream fs = _FileInfo.OpenRead();

        try
        {
            System.IO.Stream strm = reqFTP.GetRequestStream();

            int contentLen = fs.Read(buff, 0, buffLength);
            while (contentLen != 0)
            {
                strm.Write(buff, 0, contentLen);
                contentLen = fs.Read(buff, 0, buffLength);
            }

            strm.Close();
            strm.Dispose();
            fs.Close();
            fs.Dispose();

            functionReturnValue = true;

            // The rename runs only after the whole file has been sent and the streams closed, so
            // the file does not carry newFilename until the upload has finished.
            try
            {
                System.IO.Stream reader = null;

                FtpWebRequest tempFTP;
                tempFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(_UploadPath));

                tempFTP.Credentials = new NetworkCredential(_FTPUser, _FTPPass);
                tempFTP.Method = System.Net.WebRequestMethods.Ftp.Rename;
                tempFTP.RenameTo = newFilename;
                tempFTP.UseBinary = true;


                FtpWebResponse tempResponse = (FtpWebResponse)tempFTP.GetResponse();
                reader = tempResponse.GetResponseStream();
                reader.Close();
                reader.Dispose();
            }
            catch
            {
            }
        }
        catch
        {
            functionReturnValue = false;
        }
        return functionReturnValue;
    }
}
