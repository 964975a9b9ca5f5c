/*
 * Shared helper routines for a MySQL-backed program: date conversions between Gregorian, Buddhist
 * Era (year + 543) and MySQL text forms; code-to-name and name-to-code lookups against reference
 * tables; counters for HN, queue, AN and order numbers; lenient string-to-number parsing;
 * pipe-delimited file exports; text re-encoding; zip and tar helpers; and connection probes.
 * Database methods build a new bsql per call, and most lookups read the first result row,
 * returning an empty string when nothing comes back. Each counter reads the current number from a
 * table, adds one and writes it back. requesthn, requirequeue and reqan do this under a MySQL
 * named lock and return a failure value when the lock is not obtained within two seconds. tohn and
 * requesthn depend on inthn_len, so the HN row of hosdata.docno for the current year must exist,
 * and the only shared state is the static tick counter behind UtcNowTicks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data;

using System.IO;
using System.Diagnostics;
using System.Threading;

using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
using Stimulsoft.Report;

/// <summary>
/// The class holds no instance fields, so methods such as requirequeuescr and reqorderno create
/// extra instances freely; the only shared state is the static counter behind UtcNowTicks.
/// </summary>
public class butil1
{
    /// <summary>
    /// Reads the HN width from the hosdata.docno row whose code is HN and whose year is the current
    /// Gregorian year; if that row is missing, Rows[0] throws, and so do tohn and requesthn, which
    /// depend on it.
    /// </summary>
    public int inthn_len()
    {

        DataSet ds = new bsql().BdsHimproServer("select * from hosdata.docno where code='HN' and year=" + DateTime.Now.Year.ToString(), "docno");
        return Convert.ToInt32(ds.Tables["docno"].Rows[0]["width"].ToString());
    }

    /// <summary>
    /// Returns a 15-digit string taken from a tick count that rises strictly across all threads of
    /// the process, so no two calls share the same underlying value.
    /// </summary>
    public static string UtcNowTicks
    {

        get
        {
            long original, newValue;
            do
            {

                // Lock-free update: take the last issued value and propose the current clock or
                // last+1, whichever is larger, so calls within the same tick, or after the clock
                // steps back, still advance by one. CompareExchange stores the proposal only if no
                // other thread changed lastTimeStamp in between; otherwise the loop retries with
                // the fresh value.
                original = lastTimeStamp;
                long now = DateTime.UtcNow.Ticks;
                newValue = Math.Max(now, original + 1);
            } while (Interlocked.CompareExchange
                         (ref lastTimeStamp, newValue, original) != original);

            // Current tick counts have 18 digits, and Substring(3, 15) drops the first three, e.g.
            // 638400000000000123 gives "400000000000123". The strings stay ordered and unique only
            // while those dropped digits stay the same, and a count with fewer than 18 digits
            // would throw.
            return newValue.ToString().Substring(3, 15);
        }
    }
    /// <summary>
    /// Seeded from the clock when the type initialises, then only advanced inside UtcNowTicks;
    /// every thread shares it.
    /// </summary>
    private static long lastTimeStamp = DateTime.UtcNow.Ticks;

    public string version
    {

        get { return "2.0"; } // ทดสอบ
    }

    public string CC
    {
        get
        {
            return "CVBBBBB";

        }
    }

    /// <summary>
    /// Maps month number 1–12 to its full name. Index 0 yields the empty string and any other value
    /// throws IndexOutOfRangeException, so callers must pass DateTime.Month or a checked number;
    /// TmToMstr is the inverse.
    /// </summary>
    public string Tmonth(int iMonth)
    {
        string[] Thaimonth ={""
                        ,"มกราคม"
                        ,"กุมภาพันธ์"
                        ,"มีนาคม"
                        ,"เมษายน"
                        ,"พฤษภาคม"
                        ,"มิถุนายน"
                        ,"กรกฎาคม"
                        ,"สิงหาคม"
                        ,"กันยายน"
                        ,"ตุลาคม"
                        ,"พฤศจิกายน"
                        ,"ธันวาคม"};

        return Thaimonth[iMonth];

    }

    /// <summary>
    /// Produces day, abbreviated month and Buddhist Era year separated by spaces, with no zero
    /// padding, e.g. 5 March 2024 becomes "5 มีค. 2567" (2024 + 543).
    /// </summary>
    public string ToTdateStr(DateTime Edate)
    {  //ปี ค.ศ. เป็น พ.ศ.

        int y = Edate.Year + 543;
        int iMonth = Edate.Month;
        int id = Edate.Day;

        string month = "00" + iMonth.ToString();
        string day = "00" + id.ToString();

        string[] Thaimonth ={ ""
                        ,"มค."
                        ,"กพ."
                        ,"มีค."
                        ,"เมย."
                        ,"พค."
                        ,"มิย."
                        ,"กค."
                        ,"สค."
                        ,"กย."
                        ,"ตค."
                        ,"พย."
                        ,"ธค."};

        return id.ToString() + " " + Thaimonth[iMonth] + " " + y.ToString();
    }

    /// <summary>
    /// Gives yyyy-MM-dd text with the Gregorian year from DateTime.Year and two-digit month and
    /// day, e.g. 5 March 2024 gives "2024-03-05". chkdatevacation and ReqRandLoginCode rely on this
    /// form.
    /// </summary>
    public string ToMysqlDate(DateTime idate)
    {

        bool converttoTmonth = true;
        string mDate = idate.ToString("dd");
        string mm = idate.ToString("MM");
        //สามารถเพิ่มตัวเลือกแสดงผล พ.ศ หรือ ค.ศ ได้ด้วย value converttoTmonth
        string mYear = idate.Year.ToString();
        
        return mYear + "-" + mm + "-" + mDate;
    }

    /// <summary>
    /// Same date part as ToMysqlDate, then a space and the 24-hour time, e.g. "2024-03-05
    /// 14:05:09".
    /// </summary>
    public string ToMysqlDatetime(DateTime idate)
    {

        bool converttoTmonth = true;
        string mDate = idate.ToString("dd");
        string mm = idate.ToString("MM");
        //สามารถเพิ่มตัวเลือกแสดงผล พ.ศ หรือ ค.ศ ได้ด้วย value converttoTmonth
        string mYear = idate.Year.ToString();

        return mYear + "-" + mm + "-" + mDate + " " + idate.ToString("HH:mm:ss");
    }

    /// <summary>
    /// แปลงวัน เดือน ปี แบบ ค.ศ. ให้เป็น ค.ศ. 
    /// </summary>
    /// <param name="idate"></param>
    /// <returns>string</returns>
    public string ToMysqlDateNoDash(DateTime idate)
    {
        bool converttoTmonth = true;
        string mDate = idate.ToString("dd");
        string mm = idate.ToString("MM");
        //สามารถเพิ่มตัวเลือกแสดงผล พ.ศ หรือ ค.ศ ได้ด้วย value converttoTmonth
        string mYear = idate.Year.ToString();

        return mYear + mm + mDate;
    }

    /// <summary>
    /// Returns SQL text, not a value. The argument goes into the SQL as written, so it must be a
    /// column expression: "v.regdate" yields "cast(concat(left(v.regdate,4),DATE_FORMAT(v.regdate,
    /// '%m%d')) as char) v_regdate", a yyyyMMdd string column. Its alias turns dots into
    /// underscores so that it forms a plain identifier.
    /// </summary>
    public string ToDataDate(string idate)
    {
        return "cast(concat(left(" + idate + ",4),DATE_FORMAT(" + idate + ", '%m%d')) as char) " + idate.Replace(".", "_");
    }

    /// <summary>
    /// Day-first dd/MM/yyyy with the Gregorian year, e.g. "05/03/2024"; unlike ToTdate, the year is
    /// not shifted by 543.
    /// </summary>
    public string ToSqlDate(DateTime idate)
    {

        string mDate = idate.ToString("dd");
        string mm = idate.ToString("MM");
        //สามารถเพิ่มตัวเลือกแสดงผล พ.ศ หรือ ค.ศ ได้ด้วย value converttoTmonth
        string mYear = idate.Year.ToString();

        return mDate + "/" + mm + "/" + mYear;
    }

    /// <summary>
    /// Parses dd/MM/yyyy text carrying a Buddhist Era year, the form ToTdate produces, into a
    /// Gregorian DateTime. Bad digits, short input, an impossible day or month, or a year not above
    /// 1900 all return the sentinel 1900-01-01 instead of throwing, so callers test for that date.
    /// </summary>
    public DateTime ToEdate(string tdate)
    {  //ปี พ.ศ. เป็น ค.ศ.
        int eyear; int emonth; int eday;
        DateTime myEdate;
        try
        {
            // Underscores become zeros, so a blank "__/__/____" parses to year 0 - 543 and lands
            // on the sentinel rather than throwing.
            tdate = tdate.Replace("_", "0");
            // The year comes from the last four characters minus 543, e.g. "05/03/2567" gives
            // 2024. Month and day are read at fixed offsets 3 and 0, so single-digit parts must be
            // zero padded.
            eyear = Convert.ToInt16(tdate.Substring(tdate.Length - 4, 4)) - 543;
            emonth = Convert.ToInt16(tdate.Substring(3, 2));
            eday = Convert.ToInt16(tdate.Substring(0, 2));
            // Converted years up to 1900 count as unset. That covers Buddhist years up to 2443 and
            // blank input.
            if (eyear > 1900)
            {
                try
                {
                    // Impossible combinations such as 31/02 make the constructor throw, and the
                    // inner catch maps them to the sentinel.
                    myEdate = new DateTime(eyear, emonth, eday);

                }
                catch
                {
                    myEdate = new DateTime(1900, 1, 1);
                }
            }
            else
            {
                myEdate = new DateTime(1900, 1, 1);
            }
        }
        catch
        {
            myEdate = new DateTime(1900, 1, 1);
        }
        return myEdate;

    }

    /// <summary>
    /// Parses yyyy-MM-dd text such as "2017-01-01" at fixed offsets 0, 5 and 8, so the separators
    /// can be any character. Only the date construction is guarded: non-numeric or too-short input
    /// throws from Convert.ToInt16 or Substring. Impossible dates and years not above 1900 give
    /// 1900-01-01.
    /// </summary>
    public DateTime myDateToEdate(string mydate)
    {  // 2017-01-01 รูปแบบที่ใช้ ที่รับเข้ามา

        int eyear = Convert.ToInt16(mydate.Substring(0, 4));
        int emonth = Convert.ToInt16(mydate.Substring(5, 2));
        int eday = Convert.ToInt16(mydate.Substring(8, 2));
        DateTime myEdate;

        if (eyear > 1900)
        {
            try
            {
                myEdate = new DateTime(eyear, emonth, eday);

            }
            catch
            {
                myEdate = new DateTime(1900, 1, 1);
            }
        }
        else
        {
            myEdate = new DateTime(1900, 1, 1);
        }


        return myEdate;

    }

    /// <summary>
    /// Parses yyyyMMdd text, the inverse of ToMysqlDateNoDash, returning 1900-01-01 for years not
    /// above 1900 or impossible dates.
    /// </summary>
    public DateTime StrNoDashDateToEdate(string mydate)
    {
        // Padding with eight zeros and cutting to eight characters lets short input reach the date
        // checks instead of making Substring throw. "" becomes "00000000" (year 0, sentinel), and
        // "2024" becomes "20240000", whose month 0 makes the constructor throw and fall to the
        // sentinel. Non-digit characters still throw from Convert.ToInt16.
        mydate += "00000000";
        mydate = mydate.Substring(0, 8);
        int eyear = Convert.ToInt16(mydate.Substring(0, 4));
        int emonth = Convert.ToInt16(mydate.Substring(4, 2));
        int eday = Convert.ToInt16(mydate.Substring(6, 2));
        DateTime myEdate;

        if (eyear > 1900)
        {
            try
            {
                myEdate = new DateTime(eyear, emonth, eday);

            }
            catch
            {
                myEdate = new DateTime(1900, 1, 1);
            }
        }
        else
        {
            myEdate = new DateTime(1900, 1, 1);
        }


        return myEdate;

    }

    /// <summary>
    /// Zero-padded dd/MM/yyyy with the Buddhist Era year, e.g. 5 March 2024 gives "05/03/2567";
    /// ToEdate reverses it.
    /// </summary>
    public string ToTdate(DateTime Edate)
    {  //ปี ค.ศ. เป็น พ.ศ.

        int y = Edate.Year + 543;
        int iMonth = Edate.Month;
        int id = Edate.Day;

        string month = "00" + iMonth.ToString();
        string day = "00" + id.ToString();

        // "00" plus the number, cut to its last two characters, pads to two digits: 5 becomes
        // "005" then "05", and 12 becomes "0012" then "12".
        return day.Substring(day.Length - 2, 2) + "/" + month.Substring(month.Length - 2, 2) + "/" + y.ToString();

    }

    /// <summary>
    /// Inverse of Tmonth. An exact match of a full month name, sensitive to case and spaces,
    /// returns its two-digit number: the third name gives "0003", then "03". No match leaves "000"
    /// and returns "00".
    /// </summary>
    public string TmToMstr(string itm)
    {

        string returnstr = "000";
        string[] Thaimonth ={ ""
                        ,"มกราคม"
                        ,"กุมภาพันธ์"
                        ,"มีนาคม"
                        ,"เมษายน"
                        ,"พฤษภาคม"
                        ,"มิถุนายน"
                        ,"กรกฎาคม"
                        ,"สิงหาคม"
                        ,"กันยายน"
                        ,"ตุลาคม"
                        ,"พฤศจิกายน"
                        ,"ธันวาคม"};

        for (int i = 1; i < 13; i++)
        {
            if (itm == Thaimonth[i])
            {

                returnstr = "000" + i.ToString();

            }
        }
        return returnstr.Substring(returnstr.Length - 2, 2);

    }

    /// <summary>
    /// Left-pads an HN with zeros to the width from inthn_len and keeps only that many rightmost
    /// characters. Width 7 turns "123" into "0000123", while a longer input loses its leftmost
    /// digits. Each call queries docno twice, once per inthn_len call.
    /// </summary>
    public string tohn(string ihn)
    {
        ihn = "000000000000000" + ihn;
        string hnret = ihn.Substring(ihn.Length - inthn_len(), inthn_len());
        return hnret;

    }

    /// <summary>
    /// Allocates the next HN on its own connection. It takes the MySQL named lock NEWHN1 with a
    /// two-second wait, reads and increments the hosdata.docno counter for the current year and
    /// writes it back. It then releases the lock on that same connection, since MySQL named locks
    /// belong to the session that took them. The result is the zero-padded HN, or "" when the lock
    /// could not be taken; nothing changes in that case, and callers must treat "" as failure.
    /// </summary>
    public string requesthn()
    {

        string hnret;
        long newhn = 0;
        bsql mybsql = new bsql();

        MySqlConnection ConnectionHOSPITALTEMP = new MySqlConnection(mybsql.sqlconnect());
        ConnectionHOSPITALTEMP.Open();
        // GET_LOCK yields 1 when the lock is obtained and 0 on timeout, so only the string "1"
        // lets the allocation go ahead.
        MySqlDataAdapter mysql = new MySqlDataAdapter("select get_lock('NEWHN1',2) ilock", ConnectionHOSPITALTEMP);
        DataSet ds = new DataSet();
        DataSet ds2 = new DataSet();

        mysql.Fill(ds, "hnlock");
        newhn = 0;
        if (ds.Tables["hnlock"].Rows[0]["ilock"].ToString() == "1")
        {
            //จะสามารถใช้งาน Function นี้ได้ทีละ 1 Process เท่านั้น

            MySqlDataAdapter mysql2 = new MySqlDataAdapter("select no from hosdata.docno where code='HN' and year=" + DateTime.Now.Year.ToString(), ConnectionHOSPITALTEMP);
            mysql2.Fill(ds2, "hnmax");
            if (ds2.Tables["hnmax"].Rows.Count > 0)
            {
                //มีค่าแล้วให้ +1 เข้าไป
                hnret = ds2.Tables["hnmax"].Rows[0]["no"].ToString();
                // The stored number is read back as an integer, so a padded value such as
                // "0013000" becomes 13000 and the new HN is 13001.
                newhn = Convert.ToInt32(hnret) + 1;
                hnret = newhn.ToString();
                ; // เลข HN สูงสุด เช่น 13000
            }
            else
            {
                hnret = "1"; // เลข HN สูงสุด เช่น 13000
                newhn = 1;
            }


            // The padded HN is written unquoted, which MySQL reads as a number, e.g. "no=0013001"
            // stores 13001. The update runs before the lock is released, so the next lock holder
            // reads the new value.
            mybsql.mycmdserver("update hosdata.docno set no=" + tohn(newhn.ToString()) + " where code='HN' and year=" + System.DateTime.Now.Year.ToString());
            MySqlCommand LocalCommand = new MySqlCommand();
            LocalCommand.CommandType = CommandType.Text;
            LocalCommand.CommandText = "select release_lock('NEWHN1') ire";
            LocalCommand.Connection = ConnectionHOSPITALTEMP;
            LocalCommand.ExecuteNonQuery();
            // Disposes every ADO.NET object used in the locked section; the connection closes only
            // after release_lock has run on it.
            ConnectionHOSPITALTEMP.Close();
            ConnectionHOSPITALTEMP.Dispose();
            ConnectionHOSPITALTEMP = null;
            ds.Dispose();
            ds = null;
            ds2.Dispose();
            ds2 = null;
            mysql.Dispose();
            mysql2.Dispose();
            mysql = null;
            mysql2 = null;
            LocalCommand.Dispose();
            LocalCommand = null;
        }
        else
        {
            // Lock not obtained within two seconds: close the connection and return "" without
            // touching the counter.
            ConnectionHOSPITALTEMP.Close();
            return "";
        }
        // The returned value is padded again through tohn, which costs two more width queries.
        return tohn(newhn.ToString());

    }

    /// <summary>
    /// Returns the pqueue value of a visit, identified by registration date, HN and frequency, and
    /// creates the pcu.pcu_seq row on first request. A frequency that strtoint reads as 0,
    /// including "", matches any frequency for that date and HN; otherwise the frequency must match
    /// exactly. The pcucode is written on insert but never used to match.
    /// </summary>
    public string require_seq(string ipcucode, string imysqldate, string ihn, string ifre)
    {

        string returnsql = "";

        DataSet ds;

        if (strtoint(ifre) != 0)
        {
            ds = new bsql().BdsHimproServer("select pqueue from pcu.pcu_seq where regdate='" + sqlesc(imysqldate) + "' and hn='" + sqlesc(ihn) + "' and frequency='" + sqlesc(ifre) + "'", "s");
        }
        else
        {
            ds = new bsql().BdsHimproServer("select pqueue from pcu.pcu_seq where regdate='" + sqlesc(imysqldate) + "' and hn='" + sqlesc(ihn) + "' limit 1", "s");
        }

        // An existing visit row returns its pqueue unchanged, so repeated calls for the same visit
        // give the same value.
        if (ds.Tables[0].Rows.Count > 0)
        {
            returnsql = ds.Tables[0].Rows[0]["pqueue"].ToString();
        }
        else
        {
            // When no row exists and the frequency was zero or blank, the new row is created with
            // frequency "1", so a later call with "1" finds it.
            if (strtoint(ifre) == 0) ifre = "1";
            // The insert supplies no pqueue, so its value comes from the table's own definition.
            // The following select reads it back, and if it still finds nothing the method returns
            // "".
            new bsql().mycmdhimpro("insert into pcu.pcu_seq(pcucode,regdate,hn,frequency) values('" + sqlesc(ipcucode) + "','" + sqlesc(imysqldate) + "','" + sqlesc(ihn) + "','" + sqlesc(ifre) + "')"); //พิมพ์ ผูเชื่อมโยง pq
            ds = new bsql().BdsHimproServer("select pqueue from pcu.pcu_seq where regdate='" + sqlesc(imysqldate) + "' and hn='" + sqlesc(ihn) + "' and frequency='" + sqlesc(ifre) + "'", "s");
            if (ds.Tables[0].Rows.Count > 0) returnsql = ds.Tables[0].Rows[0]["pqueue"].ToString();
        }

        return returnsql;
    }

    /// <summary>
    /// Issues the next queue number for one pcucode on one date. The named lock "NEWQ" plus the
    /// pcucode makes callers with the same pcucode wait for each other, while different pcucodes
    /// proceed in parallel. Under the lock it reads the highest queue for that pcucode and date,
    /// adds one and stores the visit with that number. It returns the number as text, or "" if the
    /// lock was not obtained within two seconds.
    /// </summary>
    public string requirequeue(string ipcucode, string imysqldate, string ihn, string ifre)
    {

        string lockname = "NEWQ" + ipcucode;
        string hnret;
        long newhn = 0;
        bsql mybsql = new bsql();

        MySqlConnection ConnectionHOSPITALTEMP = new MySqlConnection(mybsql.sqlconnect());
        ConnectionHOSPITALTEMP.Open();
        MySqlDataAdapter mysql = new MySqlDataAdapter("select get_lock('" + sqlesc(lockname) + "',2) ilock", ConnectionHOSPITALTEMP);
        DataSet ds = new DataSet();
        DataSet ds2 = new DataSet();

        mysql.Fill(ds, "newq");
        newhn = 0;
        if (ds.Tables["newq"].Rows[0]["ilock"].ToString() == "1")
        {
            //จะสามารถใช้งาน Function นี้ได้ทีละ 1 Process เท่านั้น

            MySqlDataAdapter mysql2 = new MySqlDataAdapter("select max(queue) no from pcu.pqueue docno where pcucode='" + sqlesc(ipcucode) + "' and regdate='" + sqlesc(imysqldate) + "' ", ConnectionHOSPITALTEMP);
            // MAX over the rows for that pcucode and date; the word docno after the table name is
            // only a table alias.
            mysql2.Fill(ds2, "qmax");
            if (ds2.Tables["qmax"].Rows.Count > 0)
            {
                //มีค่าแล้วให้ +1 เข้าไป
                hnret = "0" + ds2.Tables["qmax"].Rows[0]["no"].ToString();
                // MAX returns NULL when the pcucode has no queue yet, and that arrives as an empty
                // string. The "0" prefix turns it into "0", so parsing gives 0 and the first
                // number is 1; an existing maximum of 12 becomes "012", then 12, then 13.
                newhn = Convert.ToInt32(hnret) + 1;
                hnret = newhn.ToString();
                ;
            }
            else
            {
                hnret = "1";
                newhn = 1;
            }

            MySqlCommand LocalCommand = new MySqlCommand();
            LocalCommand.CommandType = CommandType.Text;
            // REPLACE deletes any existing row that clashes on a unique key of pcu.pqueue and then
            // inserts this one, so the table's keys decide whether an earlier row for the visit is
            // overwritten.
            LocalCommand.CommandText = "replace into pcu.pqueue(pcucode,regdate,hn,frequency,queue) values('" + sqlesc(ipcucode) + "','" + sqlesc(imysqldate) + "','" + sqlesc(ihn) + "','" + sqlesc(ifre) + "'," + newhn.ToString() + ")";
            LocalCommand.Connection = ConnectionHOSPITALTEMP;
            LocalCommand.ExecuteNonQuery();

            // The release runs on the connection that took the lock, after the write, so the next
            // caller sees the new maximum.
            LocalCommand.CommandText = "select release_lock('" + sqlesc(lockname) + "') ire";
            LocalCommand.Connection = ConnectionHOSPITALTEMP;
            LocalCommand.ExecuteNonQuery();

            ConnectionHOSPITALTEMP.Close();
            ConnectionHOSPITALTEMP.Dispose();
            ConnectionHOSPITALTEMP = null;
            ds.Dispose();
            ds = null;
            ds2.Dispose();
            ds2 = null;
            mysql.Dispose();
            mysql2.Dispose();
            mysql = null;
            mysql2 = null;
            LocalCommand.Dispose();
            LocalCommand = null;
        }
        else
        {
            ConnectionHOSPITALTEMP.Close();
            return "";
        }
        return newhn.ToString();

    }

    /// <summary>
    /// Returns the next scrqueue number for a pcucode, date and room. The room arrives as its
    /// display name and is converted through nameroomtocode. No lock is taken; the method only
    /// reads MAX(scrqueue)+1.
    /// </summary>
    public string requirequeuescr(string ipcucode, string imysqldate, string iscrroom)
    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";
        butil1 myfn = new butil1();
        long newhn = 0;

        ds = mybsql.BdsHimproServer("select max(scrqueue)+1 as mscrqueue from pcu.pqueue where pcucode='" + sqlesc(ipcucode) + "' and  regdate ='" + sqlesc(imysqldate) + "'  and sendscrroom ='" + sqlesc(myfn.nameroomtocode(iscrroom)) + "' ", "scr");

        if (ds.Tables["scr"].Rows.Count > 0)
        {

            // With no matching rows, MAX+1 is NULL; it arrives as an empty string, and the "0"
            // prefix makes it parse as 0. An existing maximum of 4 gives "05", then 5.
            hnret = "0" + ds.Tables["scr"].Rows[0]["mscrqueue"].ToString();
            newhn = int.Parse(hnret);
        }
        else
        {
            newhn = 1;
        }

        // Maps the empty case above (0) to 1, so the first number of the day is 1.
        if (newhn == 0) newhn = 1;

        return newhn.ToString();
    }

    /// <summary>
    /// Looks up the code for a name in hos.codeinhos. The name is matched exactly without trimming,
    /// the first row wins on duplicates, and "" means not found. The name and code helpers that
    /// follow use the same query, first-row and empty-default pattern.
    /// </summary>
    public string nametocodehos(string iname)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select code from hos.codeinhos where name='" + sqlesc(iname) + "'", "codeinhos");

        if (ds.Tables["codeinhos"].Rows.Count > 0)
        {

            hnret = ds.Tables["codeinhos"].Rows[0]["code"].ToString();

        }

        ds.Dispose();
        ds = null;

        return hnret;

    }

    /// <summary>
    /// Reverse of nametocodehos; the code is trimmed before matching.
    /// </summary>
    public string codetonamehos(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select name from hos.codeinhos where code='" + sqlesc(icode.Trim()) + "'", "codeinhos");

        if (ds.Tables["codeinhos"].Rows.Count > 0)
        {

            hnret = ds.Tables["codeinhos"].Rows[0]["name"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Nation name for a trimmed code from hos.nations, or "" when the code is unknown.
    /// nationtocode is the reverse and does not trim.
    /// </summary>
    public string codetonation(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.nations where code='" + sqlesc(icode.Trim()) + "'", "codenation");

        if (ds.Tables["codenation"].Rows.Count > 0)
        {

            hnret = ds.Tables["codenation"].Rows[0]["name"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    public string nationtocode(string iname)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.nations where name='" + sqlesc(iname) + "'", "codenation");

        if (ds.Tables["codenation"].Rows.Count > 0)
        {

            hnret = ds.Tables["codenation"].Rows[0]["code"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Occupation name for an untrimmed occupa code. occupattocode reverses it using a trimmed
    /// name, and codetooccupat repeats this lookup.
    /// </summary>
    public string codetonameoccu(string icode)

    {    

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.occupations where occupa='" + sqlesc(icode) + "'", "occu");

        if (ds.Tables["occu"].Rows.Count > 0)
        {

            hnret = ds.Tables["occu"].Rows[0]["name"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    public string occupattocode(string iname)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.occupations where name='" + sqlesc(iname.Trim()) + "'", "occu");

        if (ds.Tables["occu"].Rows.Count > 0)
        {

            hnret = ds.Tables["occu"].Rows[0]["occupa"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// The code is padded with zeros and cut to six characters, so "10" becomes "100000" and a
    /// longer code keeps only its first six digits. The name then comes from the type '1' row of
    /// hos.addresses for that code.
    /// </summary>
    public string codetoprovince(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.addresses where code ='" + sqlesc((icode + "000000").Substring(0, 6)) + "' and type='1' ", "addr");

        if (ds.Tables["addr"].Rows.Count > 0)
        {

            hnret = ds.Tables["addr"].Rows[0]["name"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Same six-character normalisation as codetoprovince but with type '2', e.g. "1001" becomes
    /// "100100".
    /// </summary>
    public string codetoamphur(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.addresses where code ='" + sqlesc((icode + "000000").Substring(0, 6)) + "' and type='2' ", "addr");

        if (ds.Tables["addr"].Rows.Count > 0)
        {

            hnret = ds.Tables["addr"].Rows[0]["name"].ToString();

        }


        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Same normalisation with type '3'; input longer than six characters, such as "10010199", is
    /// cut to "100101".
    /// </summary>
    public string codetotambon(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.addresses where code ='" + sqlesc((icode + "000000").Substring(0, 6)) + "' and type='3' ", "addr");

        if (ds.Tables["addr"].Rows.Count > 0)
        {

            hnret = ds.Tables["addr"].Rows[0]["name"].ToString();

        }


        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Hospital name by off_id, or "" when not found.
    /// </summary>
    public string codetohospital(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select name from hos.hospitals where off_id ='" + sqlesc(icode) + "' ", "hospital");

        if (ds.Tables["hospital"].Rows.Count > 0)
        {

            hnret = ds.Tables["hospital"].Rows[0]["name"].ToString();

        }

        return hnret;


    }

    /// <summary>
    /// Name for a code in hos.insclasses, or "" when not found.
    /// </summary>
    public string codetoptclass(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.insclasses where code ='" + sqlesc(icode) + "' ", "inscl");

        if (ds.Tables["inscl"].Rows.Count > 0)
        {

            hnret = ds.Tables["inscl"].Rows[0]["name"].ToString();

        }

        return hnret;


    }

    /// <summary>
    /// Room name for a room code; nameroomtocode is the reverse, and requirequeuescr uses it.
    /// </summary>
    public string codetonameroom(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select * from hos.roomno where roomcode ='" + sqlesc(icode) + "' ", "room");

        if (ds.Tables["room"].Rows.Count > 0)
        {

            hnret = ds.Tables["room"].Rows[0]["roomname"].ToString();

        }

        ds.Dispose();
        ds = null;

        return hnret;


    }

    public string nameroomtocode(string iroomname)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select roomcode from hos.roomno where roomname ='" + sqlesc(iroomname) + "' ", "room");

        if (ds.Tables["room"].Rows.Count > 0)
        {

            hnret = ds.Tables["room"].Rows[0]["roomcode"].ToString();

        }
        ds.Dispose();
        ds = null;

        return hnret;


    }

    /// <summary>
    /// Keeps only digits and dots, then returns the parsed double as text, or "0" when nothing
    /// parses. "12.5kg" gives "12.5", and "-5" gives "5" because the sign is dropped. "1.2.3" keeps
    /// both dots, fails to parse and gives "0"; empty input also gives "0". Unlike strtonum, every
    /// dot is kept.
    /// </summary>
    public string strtonumstr(string str)
    {
        int strlen = str.Length;
        string returnstr = "";
        int valis;
        double valid;

        if (str.Length != 0)
        {
            for (int i = 0; i < strlen; i++)
            {
                try
                {

                    // Each character is tested on its own, so int.TryParse accepts exactly one
                    // digit at a time.
                    if (str.Substring(i, 1) != ".")
                    {
                        if (int.TryParse(str.Substring(i, 1), out valis) ||
                            (str.Substring(i, 1) == "."))
                        {
                            returnstr += str.Substring(i, 1);
                        }
                    }
                    else
                    {
                        returnstr += ".";
                    }
                }
                catch
                {

                }
            }
        }
        else
        {
            returnstr = "0";
        }

        // Double parsing decides the final value; anything still malformed after filtering falls
        // back to "0".
        if (double.TryParse(returnstr, out valid))
            return valid.ToString();
        else
            return "0";

    }

    /// <summary>
    /// True when str occurs inside "0123456789", which for one character is a digit test. An empty
    /// string also counts, since IndexOf of an empty string is 0.
    /// </summary>
    private bool chkNum(string str)
    { // check Number 0-9
        bool booney = false;

        string loop = "0123456789";
        if (!(loop.IndexOf(str) == -1)) booney = true;

        return booney;
    }

    /// <summary>
    /// Extracts one number from free text. Digits are kept, and only the first dot with a digit on
    /// both sides is kept as the decimal point. "3.14" gives 3.14, "1.2.3" gives 1.23, "abc.5"
    /// gives 5, ".5" gives 0.5 and "5." gives 5. Empty input or nothing usable gives 0, and a minus
    /// sign is dropped.
    /// </summary>
    public double strtonum(string str)
    {
        int strlen = str.Length;
        string returnstr = "";
        int valis;
        double valid;
        bool booney = false;
        if (str.Length != 0)
        {
            for (int i = 0; i < strlen; i++)
            {
                try
                {
                    string tr = "";

                    if (int.TryParse(str.Substring(i, 1), out valis) ||
                        (str.Substring(i, 1) == "."))
                    {
                        tr = str.Substring(i, 1);

                        // กรณีเป็น . จะผ่านเมื่ออยู่ระหว่างตัวเลข
                        if (tr == ".")
                        {
                            // IndexOf finds the first dot of the whole input, not necessarily the
                            // current one, so the neighbour test always examines the first dot. A
                            // dot at index 0 skips the test; a dot at the end makes Substring
                            // throw, and the catch drops it.
                            int nloop = str.IndexOf(".");
                            if (nloop > 0)
                            {
                                if (!(chkNum(str.Substring(nloop - 1, 1)) &&
                                    chkNum(str.Substring(nloop + 1, 1))))
                                {
                                    tr = "";
                                }
                            }
                        }
                        // booney records that a decimal point is already in the output. After
                        // that, later dots are dropped while digits are still appended, which is
                        // how "1.2.3" becomes "1.23".
                        if (!booney)
                        {
                            returnstr += tr;
                            if (tr == ".") booney = true;
                        }
                        else
                        {

                            if (tr != ".") returnstr += tr;
                        }
                    }
                }
                catch
                {

                }
            }
        }
        else
        {
            returnstr = "0";
        }

        if (double.TryParse(returnstr, out valid))
            return valid;
        else
            return 0.00;

    }

    /// <summary>
    /// Keeps digits and dots, then takes the part before the first dot: "12.7 years" gives 12,
    /// truncated rather than rounded. "abc" and "" give 0, a value beyond int range fails TryParse
    /// and gives 0, and a minus sign is dropped. A null argument throws at str.Length.
    /// </summary>
    public int strtoint(string str)
    {
        int strlen = str.Length;
        string returnstr = "";
        int valis, valid;

        if (str.Length != 0)
        {
            for (int i = 0; i < strlen; i++)
            {
                try
                {

                    if (int.TryParse(str.Substring(i, 1), out valis) ||
                        (str.Substring(i, 1) == "."))
                    {
                        returnstr += str.Substring(i, 1);
                    }
                }
                catch
                {

                }
            }
        }
        else
        {
            returnstr = "0";
        }

        // Split always returns at least one element, so [0] exists even when no dot was kept.
        returnstr = returnstr.Split('.')[0];
        if (int.TryParse(returnstr, out valid))
            return valid;
        else
            return 0;

    }

    /// <summary>
    /// Display name for a login from hosdata.user; with no match it returns a fixed Thai
    /// placeholder text instead of "".
    /// </summary>
    public string loginname(string ilogin)
    {

         
        DataSet dsy3 = new bsql().BdsHimproServer("select username from hosdata.user where userlogin='" + sqlesc(ilogin) + "' ", "user");
        if (dsy3.Tables["user"].Rows.Count > 0)
        {
            return dsy3.Tables["user"].Rows[0]["username"].ToString();

        }
        else
        {
            return "ไม่ทราบ Login";
        }
    }

    /// <summary>
    /// roomstatus for a room name, or "" when the room is unknown.
    /// </summary>
    public string roomnametostatus(string iroomname)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select roomstatus from hos.roomno where roomname ='" + sqlesc(iroomname) + "' ", "room");

        if (ds.Tables["room"].Rows.Count > 0)
        {

            hnret = ds.Tables["room"].Rows[0]["roomstatus"].ToString();

        }
        ds.Dispose();
        ds = null;

        return hnret;

    }

    /// <summary>
    /// codeclinic for a department name from hos.departclinic; codetodepname is the reverse.
    /// </summary>
    public string depnametocode(string idepname)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select codeclinic from hos.departclinic where depname ='" + sqlesc(idepname) + "' ", "dep");

        if (ds.Tables["dep"].Rows.Count > 0)
        {

            hnret = ds.Tables["dep"].Rows[0]["codeclinic"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    public string codetodepname(string icode)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select depname from hos.departclinic where codeclinic ='" + sqlesc(icode) + "' ", "dep");

        if (ds.Tables["dep"].Rows.Count > 0)
        {

            hnret = ds.Tables["dep"].Rows[0]["depname"].ToString();

        }


        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Clinic code for an untrimmed name. The extra Tables.Count check returns "" when the query
    /// yields no table at all; nametoclinic does the same lookup with a trimmed name.
    /// </summary>
    public string clinictocode(string iclinic)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select code from hos.clinic where name ='" + sqlesc(iclinic) + "' ", "clinic");

        if (ds.Tables.Count > 0 && ds.Tables["clinic"].Rows.Count > 0)
        {

            hnret = ds.Tables["clinic"].Rows[0]["code"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Clinic name for a clinic code, or "" when not found.
    /// </summary>
    public string codetoclinic(string icodeclinic)

    {

        bsql mybsql = new bsql();
        DataSet ds;
        string hnret = "";

        ds = mybsql.BdsHimproServer("select name from hos.clinic where code ='" + sqlesc(icodeclinic) + "' ", "clinic");

        if (ds.Tables["clinic"].Rows.Count > 0)
        {

            hnret = ds.Tables["clinic"].Rows[0]["name"].ToString();

        }

        ds.Dispose();
        ds = null;
        return hnret;


    }

    /// <summary>
    /// Splits the age at Datevisit into years, months and days by calendar subtraction with
    /// borrowing, then returns one part as text. "YAGE" gives years, "MAGE" months, "DAGE" days,
    /// and any other itype "0". For birth 2020-05-20 and visit 2024-03-10 the parts are 3 years, 9
    /// months and 21 days.
    /// </summary>
    public string datetoyage(DateTime iDob, DateTime Datevisit, string itype)

    {

        int xYyear, xMmonth;
        int xDday = 0;
        int xxDday;
        DateTime xTempDate;
        int xfy, xvy, xfm, xvm, xfd, xvd;
        int retngDate = 0;

        xfy = iDob.Year;
        xvy = Datevisit.Year;
        xfm = iDob.Month;
        xvm = Datevisit.Month;
        xfd = iDob.Day;
        xvd = Datevisit.Day;
        // No borrow is needed when the visit day is on or after the birth day; the day part is the
        // plain difference.
        if (xvd >= xfd)
        {
            xDday = xvd - xfd; //29 - 27 = xDday
        }
        else
        {
            if (xvm > 1)
            {
                // Borrow: this builds the first of the month before the visit month, and one day
                // earlier is the last day of the month before that. For a visit on 2024-03-10 that
                // is 2024-01-31, so 31 days are borrowed, giving 10 + 31 - 20 = 21, and the visit
                // month drops to 2.
                xTempDate = new DateTime(xvy, xvm - 1, 1);
            }
            else
            {
                // A January visit builds 1 December of the previous year, so November's 30 days
                // are borrowed. xvm then becomes 0, which forces the year borrow below.
                xTempDate = new DateTime(xvy - 1, 12, 1);
            }
            xTempDate = xTempDate.AddDays(-1);
            xxDday = xTempDate.Day;
            xvm -= 1;
            xDday = (xvd + xxDday) - xfd;
        }

        if (xvm >= xfm)
        {
            xMmonth = xvm - xfm;
        }
        else
        {
            // Month borrow: one year is taken off and 12 months added, so visit month 2 against
            // birth month 5 gives 14 - 5 = 9 months, and the year difference drops by one.
            xvy -= 1;
            xMmonth = (xvm + 12) - xfm;
        }
        xYyear = (xvy) - xfy;

        // A visit on the birth date itself reports 1 day rather than 0.
        if (Datevisit == iDob)
        {
            xDday = 1;
        }
        if (itype == "YAGE")
        {
            retngDate = xYyear;
        }
        if (itype == "MAGE")
        {
            retngDate = xMmonth;
        }
        // For DAGE the result is xDday in both branches; it is 1 when the visit falls on the birth
        // date.
        if ((xYyear != 0) && (xMmonth != 0))
        {
            if (itype == "DAGE")
            {
                retngDate = xDday;
            }
        }
        else
        {
            if (itype == "DAGE")
            {
                retngDate = (Datevisit == iDob) ? 1 : xDday;
            }
        }

        return retngDate.ToString();

    }

    /// <summary>
    /// Finds the time-period code whose start and finish hours include the hour of itime. Only the
    /// first two characters are used, compared as numbers through MySQL's +0, with both bounds
    /// inclusive. "09:30" gives hour 9 and matches a row running from hour 08 to hour 10. Input
    /// shorter than two characters throws, and no match gives "".
    /// </summary>
    public string timetoperiod(string itime)

    {

        string iperiod;
        string returnp = "";
        DataSet ds;
        bsql mybsql = new bsql();

        iperiod = itime;

        ds = mybsql.BdsHimproServer("select * from hos.timeperiod where ('" + sqlesc(iperiod.Substring(0, 2)) + "'+0) >= left(tstart,2) and ('" + sqlesc(iperiod.Substring(0, 2)) + "'+0) <= left(tfinish,2) ", "time");

        if (ds.Tables["time"].Rows.Count > 0)
        {

            returnp = ds.Tables["time"].Rows[0]["code"].ToString();

        }

        return returnp;


    }

    /// <summary>
    /// Issues an IPCU order number for a visit. It reads the counter for the Gregorian year of
    /// iregdate, increments it, writes it back, and records the number in pcu.order_pcu with
    /// order_seq 1. No lock is taken. When no counter row exists for that year, nothing is written
    /// and "" is returned.
    /// </summary>
    public string reqorderno(string ipcu, string iregdate, string ihn, double ifre)
    {

        bsql mybsql = new bsql();
        string retreq = "";
        double idockno = 0;
        butil1 myfn = new butil1();
        double iyear = 0;
        String iyears = "";
        string sqldoc = "select no from hosdata.docno where code='IPCU' and year='" + sqlesc(iregdate.Substring(0, 4)) + "'";
        // The prefix year is the last two digits of the Buddhist Era year: "2024-03-05" gives 2024
        // + 543 = 2567, then "67".
        iyear = myfn.strtonum(iregdate.Substring(0, 4)) + 543;
        iyears = iyear.ToString();
        iyears = iyears.Substring(2, 2);

        DataSet ds = mybsql.BdsHimproServer(sqldoc, "nonew");
        if (ds.Tables["nonew"].Rows.Count != 0)
        { // have no
            retreq = ds.Tables["nonew"].Rows[0]["no"].ToString();
            idockno = myfn.strtonum(retreq) + 1;
            retreq = "0000000" + idockno.ToString();
            // The counter is zero padded to seven digits, so a stored 41 becomes 42 and the result
            // is "IPCU67-0000042".
            retreq = "IPCU" + iyears + "-" + retreq.Substring(retreq.Length - 7, 7);
            // The raw number, not the formatted string, goes back into docno, and it is stored
            // before the order row is written.
            sqldoc = "update hosdata.docno set no=" + idockno + " where code='IPCU' and year='" + sqlesc(iregdate.Substring(0, 4)) + "'";
            mybsql.mycmdserver(sqldoc);

            // ifre is a double, so a frequency of 1 is written as 1.
            sqldoc = "replace into pcu.order_pcu(pcucode,regdate,hn,frequency,orderno,order_seq) values('" + sqlesc(ipcu) + "','" + sqlesc(iregdate) + "','" + sqlesc(ihn) + "'," + ifre.ToString() + ",'" + sqlesc(retreq) + "',1)";
            mybsql.mycmdserver(sqldoc);
        }



        return retreq;
    }

    /// <summary>
    /// Builds a code from "L", the lab text and a random number from MySQL's RAND()*100. The first
    /// two characters of the number text are dropped and any dots and colons removed. Random value
    /// 37.08231 with lab "CBC" gives "LCBC08231", while 5.123 loses its dot as well and gives
    /// "LCBC123", so the length varies.
    /// </summary>
    public string reqcodechkresult(string ilab)
    {    

        bsql mybsql = new bsql();
        string rn;

        DataSet ds = mybsql.BdsHimproServer("select rand()*100 as  rn", "rn");
        rn = ds.Tables["rn"].Rows[0]["rn"].ToString();
        rn = rn.Substring(2);
        string returnSQL = "L" + ilab + rn;
        returnSQL = returnSQL.Replace(".", "");
        returnSQL = returnSQL.Replace(":", "");

        return returnSQL;
    }

    /// <summary>
    /// Returns the AN already recorded in ipd.ipd for the visit, or allocates a new one under the
    /// MySQL named lock NEWAN. The number comes from the AN counter in hosdata.docno for the
    /// Gregorian year of iregdate, with the status column choosing the layout and the symbol and
    /// width columns filling it. It returns "" when the counter row is missing or the status is
    /// neither SAN1 nor SAN2, and a fixed Thai message when the lock is not obtained.
    /// </summary>
    public string reqan(string ipcu, string iregdate, string ihn, double ifreq)
    {

        bsql mybsql = new bsql();
        string retan = "";
        double iandoc = 0;
        string fullan = "";
        string sttan;
        string yearyear = "";
        int widthan;
        string symbolan;
        double iirp = 0;

        DataSet ds = mybsql.BdsHimproServer("select an from ipd.ipd where regdate='" + sqlesc(iregdate) + "' and hn='" + sqlesc(ihn) + "' and frequency=" + ifreq.ToString(), "ipd");
        // Two-digit Buddhist Era year, e.g. 2024 gives 2567 and then "67".
        iirp = strtonum(iregdate.Substring(0, 4)) + 543;
        yearyear = iirp.ToString();
        yearyear = yearyear.Substring(2, 2);
        if (ds.Tables["ipd"].Rows.Count > 0)
        {
            retan = ds.Tables["ipd"].Rows[0]["an"].ToString();

        }
        else
        {
            ds = mybsql.BdsHimproServer("select get_lock('NEWAN',2) as chklock", "ilock");
            try
            {
                if (ds.Tables["ilock"].Rows[0]["chklock"].ToString() == "1")
                {
                    ds = mybsql.BdsHimproServer("select * from hosdata.docno where code='AN' and year='" + sqlesc(iregdate.Substring(0, 4)) + "'", "newan");
                    if (ds.Tables["newan"].Rows.Count > 0)
                    {
                        // The counter is incremented and saved before the AN string is formatted.
                        iandoc = Convert.ToDouble(ds.Tables["newan"].Rows[0]["no"].ToString()) + 1;
                        mybsql.mycmdserver("update hosdata.docno set no=" + iandoc.ToString() + " where code='AN' and year='" + sqlesc(iregdate.Substring(0, 4)) + "'");
                        sttan = ds.Tables["newan"].Rows[0]["status"].ToString();
                        symbolan = ds.Tables["newan"].Rows[0]["symbol"].ToString();
                        widthan = Convert.ToInt16(ds.Tables["newan"].Rows[0]["width"].ToString());
                        // SAN1 layout: year, symbol, then the number zero padded to width, so
                        // symbol "/", width 5 and counter 123 give "67/00123". SAN2 puts the
                        // unpadded number first: "123/67".
                        if (sttan == "SAN1")
                        {
                            fullan = "0000000000" + iandoc.ToString();
                            // Ten zeros are prepended, so the width can be at most ten plus the
                            // number's digit count; a larger width throws, and the catch leaves
                            // fullan empty.
                            fullan = fullan.Substring(fullan.Length - widthan, widthan);
                            fullan = yearyear + symbolan + fullan;

                        }
                        else if (sttan == "SAN2")
                        {
                            fullan = iandoc.ToString() + symbolan + yearyear;
                        }
                    }
                }
                else
                {
                    fullan = "ไม่สามารถออก AN. ได้";
                }
            }
            catch
            {

            }
            // The release runs whether or not the lock was obtained or the body threw, since the
            // catch above swallows exceptions.
            ds = mybsql.BdsHimproServer("select release_lock('NEWAN') as chklock", "slock");
        }

        return fullan;


    }

    /// <summary>
    /// Body mass index: weight in kilograms over the square of height converted from centimetres to
    /// metres, with two decimals. Weight 65 and height 172 give 1.72, then 65 / 2.9584 = 21.97.
    /// Inputs go through strtonum, so "65kg" works, and a height of 0 divides by zero, which for
    /// doubles gives infinity or NaN rather than an exception.
    /// </summary>
    public string ToBodyIndex(string iweight, string ihigh)
    {
        double iiweight = 0;
        double iihigh = 0;
        double bi = 0;
        double ibi = 0;

        iiweight = strtonum(iweight);
        iihigh = strtonum(ihigh);
        ibi = iihigh / 100; //(1.72/100);
        bi = iiweight / (ibi * ibi);

        return bi.ToString("#,##0.00");
    }

    /// <summary>
    /// Returns 32 characters built from today's date, the time of day and MySQL's RAND()*100, with
    /// dots, colons and dashes removed and zeros appended. At 14:05:09.1234567 on 2024-03-05 with
    /// random text "37.08", the first character is dropped to leave "7.08". The joined text cleans
    /// to "202403051405091234567708" (24 characters), and eight zeros complete it to 32.
    /// </summary>
    public string ReqRandLoginCode()
    {

        bsql mybsql = new bsql();
        string rn;
        DataSet ds = mybsql.BdsHimproServer("select rand()*100 as  rn", "rn");
        rn = ds.Tables["rn"].Rows[0]["rn"].ToString();
        rn = rn.Substring(1);
        string imy = ToMysqlDate(DateTime.Now.Date) + DateTime.Now.TimeOfDay + rn;
        imy = imy.Replace(".", "");
        imy = imy.Replace(":", "");
        imy = imy.Replace("-", "") + "0000000000000000000000000000000000000";

        return imy.Substring(0, 32);
    }

    /// <summary>
    /// Writes a DataTable to a pipe-delimited text file in Windows code page 874, with a header of
    /// upper-cased column names and then one line per row. The old file is deleted first, and the
    /// writer overwrites in any case. Returns 1 once the file is closed; exceptions from opening or
    /// writing the file are not caught and reach the caller.
    /// </summary>
    public int datatotext(DataTable dt, string strTextPath)
    {

        string iTitle = "";
        string ioString = "";
        int iret = 0;

        System.IO.StreamWriter sw;

        // 1 ลบไฟล์เก่าก่อน
        try
        {
            System.IO.FileInfo f1 = new System.IO.FileInfo(strTextPath);
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }

            f1 = new System.IO.FileInfo(strTextPath + "_");
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }



        }
        catch
        {

        }
        // 2 คอลัม
        try
        {


            for (int ic = 0; ic < dt.Columns.Count; ic++)
            {

                // Apostrophes in names become spaces; each column adds a leading pipe, and the
                // first one is stripped when the header is written.
                iTitle = iTitle + "|" + dt.Columns[ic].ColumnName.ToString().ToUpper().Replace("'", " ");
                // replace "'" with " "

            }

        }
        catch
        {

        }

        sw = new System.IO.StreamWriter(strTextPath, false, System.Text.Encoding.GetEncoding(874));

        // With no columns the header is empty and Substring(1) throws ArgumentOutOfRangeException.
        sw.WriteLine(iTitle.Substring(1));



        // 3 ข้อมูล
        if (dt.Rows.Count > 0)
        {
            for (int irow = 0; irow < dt.Rows.Count; irow++)
            {
                ioString = "";
                for (int icol = 0; icol < dt.Columns.Count; icol++)
                {

                    try
                    {
                        // Per field, MySQL zero dates and zero day-first dates become empty,
                        // whitespace is trimmed, and line breaks are removed so each record stays
                        // on one line. A field that throws is skipped without its pipe, so the
                        // later fields of that line move one place left.
                        ioString = ioString + "|" + dt.Rows[irow][icol].ToString().Replace("0000-00-00 00:00:00", "").Replace("00/00/0000", "").Trim().Replace(Environment.NewLine, "").Replace(Convert.ToChar(13).ToString().Replace("\r\n", "").Replace(Environment.NewLine, "").Replace(@"\r\n?|\n", " ").Replace("\n", " ").Replace("\r", " "), " ");
                    }
                    catch
                    {

                    }


                }
                // The row's leading pipe is dropped before writing, and remaining line breaks
                // become spaces.
                sw.WriteLine(Regex.Replace(ioString.Substring(1).Replace("\r\n", "").Replace(Environment.NewLine, "").Replace(@"\r\n?|\n", " ").Replace("\n", " ").Replace("\r", " "), @"[^[ก-๙]*$\]", " "));
            }
        }


        sw.Close();
        try
        {

            iret = 1;


        }
        catch
        {

        }

        return iret;
    }

    /// <summary>
    /// Same export as datatotext, but the file is UTF-8, and failures while writing the header or a
    /// row are skipped, so one bad line does not stop the export.
    /// </summary>
    public int datatotext43(DataTable dt, string strTextPath)
    {

        string iTitle = "";
        string ioString = "";
        int iret = 0;

        System.Text.Encoding enc;


        // 1 ลบไฟล์เก่าก่อน
        try
        {
            System.IO.FileInfo f1 = new System.IO.FileInfo(strTextPath);
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }

            f1 = new System.IO.FileInfo(strTextPath + "_");
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }



        }
        catch
        {

        }
        // 2 คอลัม
        try
        {


            for (int ic = 0; ic < dt.Columns.Count; ic++)
            {

                iTitle = iTitle + "|" + dt.Columns[ic].ColumnName.ToString().ToUpper().Replace("'", " ");
                // replace "'" with " "

            }

        }
        catch
        {

        }

           // false means no byte order mark is written at the start of the file.
           enc = new System.Text.UTF8Encoding(false);

       var  sw = new StreamWriter(strTextPath, false, enc);

        try
        {
            sw.WriteLine(iTitle.Substring(1));
        }
        catch
        {
        }



        // 3 ข้อมูล
        if (dt.Rows.Count > 0)
        {
            for (int irow = 0; irow < dt.Rows.Count; irow++)
            {
                ioString = "";
                for (int icol = 0; icol < dt.Columns.Count; icol++)
                {

                    try
                    {
                        ioString = ioString + "|" + dt.Rows[irow][icol].ToString().Replace("0000-00-00 00:00:00", "").Replace("00/00/0000", "").Trim().Replace(Environment.NewLine, "").Replace(Convert.ToChar(13).ToString().Replace("\r\n", ""), " ").Replace(Environment.NewLine, "").Replace(@"\r\n?|\n", " ").Replace("\n", " ").Replace("\r", " ");
                    }
                    catch
                    {

                    }


                }

                try
                {
                    sw.WriteLine(Regex.Replace(ioString.Substring(1).Replace("\r\n", "").Replace(Environment.NewLine, "").Replace(@"\r\n?|\n", " ").Replace("\n", " ").Replace("\r", " "), @"[^[ก-๙]*$\]", " "));
                }
                catch
                {

                }
            }
        }
        sw.Close();
        try
        {

            iret = 1;


        }
        catch
        {

        }

        return iret;
    }



    /// <summary>
    /// Row-only variant of datatotext in code page 874: there is no header line, and a carriage
    /// return inside a field becomes a space. A row that fails to write is skipped.
    /// </summary>
    public int datatotextnotitle(DataTable dt, string strTextPath)
    {

        string ioString = "";
        int iret = 0;

        System.IO.StreamWriter sw;

        // 1 ลบไฟล์เก่าก่อน
        try
        {
            System.IO.FileInfo f1 = new System.IO.FileInfo(strTextPath);
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }

            f1 = new System.IO.FileInfo(strTextPath + "_");
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }



        }
        catch
        {

        }

        sw = new System.IO.StreamWriter(strTextPath, false, System.Text.Encoding.GetEncoding(874));


        // 3 ข้อมูล

        for (int irow = 0; irow < dt.Rows.Count; irow++)
        {
            ioString = "";
            for (int icol = 0; icol < dt.Columns.Count; icol++)
            {

                try
                {
                    // Per field, zero dates are blanked, whitespace trimmed and the platform
                    // newline removed; any remaining carriage return is replaced by a space.
                    ioString = ioString + "|" + dt.Rows[irow][icol].ToString().Replace("0000-00-00 00:00:00", "").Replace("00/00/0000", "").Trim().Replace(Environment.NewLine, "").Replace(Convert.ToChar(13).ToString(), " ");
                }
                catch
                {

                }


            }

            try
            {
                sw.WriteLine(Regex.Replace(ioString.Substring(1).Replace("\r\n", "").Replace(Environment.NewLine, "").Replace(@"\r\n?|\n", " ").Replace("\n", " ").Replace("\r", " "), @"[^[ก-๙]*$\]", " "));

            }
            catch
            {

            }
        }




        sw.Close();
        try
        {

            iret = 1;


        }
        catch
        {

        }

        return iret;
    }


    /// <summary>
    /// Clinic code for a trimmed clinic name, or "" when not found.
    /// </summary>
    public string nametoclinic(string iname)
    {

        string iclinic = "";

        DataSet ds = new bsql().BdsHimproServer("select code from hos.clinic where name='" + sqlesc(iname.Trim()) + "' ", "code");
        if (ds.Tables[0].Rows.Count > 0)
        {
            iclinic = ds.Tables[0].Rows[0]["code"].ToString();

        }

        return iclinic;

    }


    /// <summary>
    /// Raw pipe-delimited dump in code page 874 with no header and no cleanup of values, so a value
    /// containing a line break or a pipe splits its record. A table with no columns makes
    /// Substring(1) throw on the first row.
    /// </summary>
    public int datatotextsql(DataTable dt, string strTextPath)
    {
        // ไม่มี column
        string ioString = "";
        int iret = 0;

        System.IO.StreamWriter sw;

        // 1 ลบไฟล์เก่าก่อน
        try
        {
            System.IO.FileInfo f1 = new System.IO.FileInfo(strTextPath);
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }

            f1 = new System.IO.FileInfo(strTextPath + "_");
            if (f1.Exists)
            {
                System.IO.File.Delete(strTextPath);
            }



        }
        catch
        {

        }


        sw = new System.IO.StreamWriter(strTextPath, false, System.Text.Encoding.GetEncoding(874));


        // 3 ข้อมูล
        for (int irow = 0; irow < dt.Rows.Count; irow++)
        {
            ioString = "";
            for (int icol = 0; icol < dt.Columns.Count; icol++)
            {
                // Values are written as DataRow's ToString gives them; DBNull becomes empty.
                ioString = ioString + "|" + dt.Rows[irow][icol].ToString();
            }

            sw.WriteLine(ioString.Substring(1));
        }

        sw.Close();
        try
        {

            iret = 1;


        }
        catch
        {

        }

        return iret;
    }

    /// <summary>
    /// Encodes the text as ISO-8859-11, converts those bytes to code page 874 and turns each byte
    /// into a char of the same numeric value. The result therefore holds one byte value (0–255) per
    /// char rather than Thai letters. Characters the first encoding cannot represent become '?'
    /// under the default fallback.
    /// </summary>
    public string iso88591_874(string unicodeString)
    {


        string returnstr = "";

        string str_unicode = unicodeString; // “ร่กรุฐัฏ”

        System.Text.Encoding iso88591 = System.Text.Encoding.GetEncoding("ISO-8859-11");
        System.Text.Encoding tis620_2533 = System.Text.Encoding.GetEncoding(874);
        byte[] str_5d0b = iso88591.GetBytes(str_unicode);

        byte[] str_7a65 = System.Text.Encoding.Convert(iso88591, tis620_2533, str_5d0b);

        StringBuilder s_out53b = new StringBuilder();
        foreach (byte b_767a in str_7a65)
        {
            s_out53b.Append(Convert.ToChar(b_767a));
        }

        returnstr = s_out53b.ToString(); // “ร่กรุฐัฏ”

        return returnstr;

    }

    /// <summary>
    /// Same byte-per-char transformation as iso88591_874, starting from TIS-620 bytes.
    /// </summary>
    public string tis620_w874(string unicodeString)
    {


        string returnstr = "";

        string str_unicode = unicodeString; // “ร่กรุฐัฏ”

        System.Text.Encoding tis620 = System.Text.Encoding.GetEncoding("tis-620");
        System.Text.Encoding tis620_2533 = System.Text.Encoding.GetEncoding(874);
        //Encode the unicode string using the TIS620 encoding
        byte[] str_5d0b = tis620.GetBytes(str_unicode);

        byte[] str_7a65 = System.Text.Encoding.Convert(tis620, tis620_2533, str_5d0b);

        StringBuilder s_out53b = new StringBuilder();
        foreach (byte b_767a in str_7a65)
        {
            s_out53b.Append(Convert.ToChar(b_767a));
        }

        returnstr = s_out53b.ToString(); // “ร่กรุฐัฏ”

        return returnstr;

    }

    /// <summary>
    /// Round-trips the text through TIS-620. Characters that encoding can represent come back
    /// unchanged and others become the replacement character, so the text is reduced to what
    /// TIS-620 can hold.
    /// </summary>
    public string tis620_utf8(string unicodeString)
    {

        System.Text.Encoding iso = System.Text.Encoding.GetEncoding("TIS-620");
        System.Text.Encoding unicode = System.Text.Encoding.Unicode;
        byte[] unicodeBytes = unicode.GetBytes(unicodeString);
        byte[] isoBytes = System.Text.Encoding.Convert(unicode, iso, unicodeBytes);
        char[] iso_chars = new char[iso.GetCharCount(isoBytes, 0, isoBytes.Length)];
        iso.GetChars(isoBytes, 0, isoBytes.Length, iso_chars, 0);
        string returnstr = new string(iso_chars);
        return returnstr;
    }


    /// <summary>
    /// Escapes quotes, backslashes and similar characters through MySqlHelper.EscapeString, and
    /// maps null to "". Every call in this class places the result inside single quotes, which the
    /// escaping relies on.
    /// </summary>
    private static string sqlesc(string value)
    {
        return value == null ? "" : MySqlHelper.EscapeString(value);
    }

    /// <summary>
    /// Backslash-escapes straight and curly single quotes, double quotes and carriage returns, e.g.
    /// O'Neil becomes O\'Neil. Other characters, backslashes included, pass through unchanged.
    /// </summary>
    public string escapeChar(string strToEsc)
    {
        if (strToEsc.IndexOf("'") > -1)
        {
            strToEsc = strToEsc.Replace("'", @"\'");
        }
        if (strToEsc.IndexOf("’") > -1)
        {
            strToEsc = strToEsc.Replace("’", @"\’");
        }
        if (strToEsc.IndexOf("‘") > -1)
        {
            strToEsc = strToEsc.Replace("‘", @"\‘");
        }
        if (strToEsc.IndexOf("\"") > -1)
        {
            strToEsc = strToEsc.Replace("\"", @"\" + "\"");
        }
        if (strToEsc.IndexOf(Convert.ToChar(13).ToString()) > -1)
        {
            strToEsc = strToEsc.Replace(Convert.ToChar(13).ToString(), @"\" + Convert.ToChar(13));
        }

        return strToEsc;
    }

    /// <summary>
    /// Replaces the same quote characters, carriage returns and commas with spaces, so the text
    /// length stays the same, e.g. "a,b" becomes "a b".
    /// </summary>
    public string escapeCharVFP(string strToEsc)
    {
        if (strToEsc.IndexOf("'") > -1)
        {
            strToEsc = strToEsc.Replace("'", @" ");
        }
        if (strToEsc.IndexOf("’") > -1)
        {
            strToEsc = strToEsc.Replace("’", @" ");
        }
        if (strToEsc.IndexOf("‘") > -1)
        {
            strToEsc = strToEsc.Replace("‘", @" ");
        }
        if (strToEsc.IndexOf("\"") > -1)
        {
            strToEsc = strToEsc.Replace("\"", @" ");
        }
        if (strToEsc.IndexOf(Convert.ToChar(13).ToString()) > -1)
        {
            strToEsc = strToEsc.Replace(Convert.ToChar(13).ToString(), @" ");
        }
        if (strToEsc.IndexOf(",") > -1)
        {
            strToEsc = strToEsc.Replace(",", @" ");
        }

        return strToEsc;
    }

    /// <summary>
    /// Reports whether the main server answers "select 1". A ping runs first, but its reply is
    /// ignored and its errors swallowed, so it only adds delay. The result rests only on the query
    /// returning a row, and any failure reading the result gives false.
    /// </summary>
    public bool chkhimconnect()
    {
        bool chkconnect = false;
        DataSet ds = new DataSet();
        bsql mybsql = new bsql();
        datacenter mybutil = new datacenter();
        // start runs before strHimproServer is read.
        mybutil.start();

        try
        {
            ping_server(mybutil.strHimproServer);

        }
        catch
        { }


        ds = mybsql.BdsHimproServer("select 1 as ichk", "chk");
        try
        {
            // Tables[0] throws when the query produced no table, and the catch turns that into
            // false.
            if (ds.Tables[0].Rows.Count > 0)
            {
                chkconnect = true;
            }
            else
            {
                chkconnect = false;
            }
        }
        catch
        {
            chkconnect = false;
        }
        return chkconnect;

    }

    /// <summary>
    /// Same probe as chkhimconnect, against strServer through BdsServer, with the result read from
    /// the "chk" table.
    /// </summary>
    public bool chkdatacenterconnect21()
    {
        bool chkconnect = false;
        DataSet ds = new DataSet();
        bsql mybsql = new bsql();

        datacenter mybutil = new datacenter();
        mybutil.start();

        try
        {
            ping_server(mybutil.strServer);

        }
        catch
        { }

        ds = mybsql.BdsServer("select 1 as ichk", "chk");

        try
        {
            if (ds.Tables["chk"].Rows.Count > 0)
            {
                chkconnect = true;
            }
            else
            {
                chkconnect = false;
            }
        }
        catch
        {
            chkconnect = false;
        }
        return chkconnect;

    }

    /// <summary>
    /// Same probe against strHDCServer through BdsHDCServer.
    /// </summary>
    public bool chkdatacenterconnectHDC()
    {
        bool chkconnect = false;
        DataSet ds = new DataSet();
        bsql mybsql = new bsql();
        datacenter mybutil = new datacenter();
        mybutil.start();

        try
        {
            ping_server(mybutil.strHDCServer);

        }
        catch
        { }




        ds = mybsql.BdsHDCServer("select 1 as ichk", "chk");
        try
        {
            if (ds.Tables["chk"].Rows.Count > 0)
            {
                chkconnect = true;
            }
            else
            {
                chkconnect = false;
            }
        }
        catch
        {
            chkconnect = false;
        }

        return chkconnect;

    }


    /// <summary>
    /// Same probe against strEpidServer through BdsEpidServer.
    /// </summary>
    public bool chkdatacenterconnectEPID()
    {
        bool chkconnect = false;
        DataSet ds = new DataSet();
        bsql mybsql = new bsql();
        datacenter mybutil = new datacenter();
        mybutil.start();

        try
        {
            ping_server(mybutil.strEpidServer);

        }
        catch
        { }




        ds = mybsql.BdsEpidServer("select 1 as ichk", "chk");
        try
        {
            if (ds.Tables["chk"].Rows.Count > 0)
            {
                chkconnect = true;
            }
            else
            {
                chkconnect = false;
            }
        }
        catch
        {
            chkconnect = false;
        }

        return chkconnect;

    }


    /// <summary>
    /// Folder of the running executable, without a trailing separator.
    /// </summary>
    public string gethimpath()
    {

        string p_strPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
        return p_strPath;

    }

    /// <summary>
    /// Left-pads istr with strFill to exactly iamo characters by prepending iamo copies and keeping
    /// the rightmost iamo. lpad("42","0",5) gives "00042", and longer input is cut from the left:
    /// lpad("123456","0",3) gives "456". If the joined text is shorter than iamo, e.g. with an
    /// empty strFill, Substring throws and "" is returned.
    /// </summary>
    public string lpad(string istr, string strFill, int iamo)
    {
        string iconcat = "", ret = "";
        for (int i = 0; i < iamo; i++) iconcat += strFill;
        try
        {
            string unstr = iconcat + istr;
            ret = unstr.Substring(unstr.Length - iamo, iamo);
        }
        catch
        {

        }

        return ret;
    }

    /// <summary>
    /// Right-pad counterpart: rpad("AB","-",4) gives "AB--", longer input keeps its first iamo
    /// characters, and joined text that is too short gives "".
    /// </summary>
    public string rpad(string istr, string strFill, int iamo)
    {
        string iconcat = "", ret = "";
        for (int i = 0; i < iamo; i++) iconcat += strFill;
        try
        {
            ret = (istr + iconcat).Substring(0, iamo);
        }
        catch
        {

        }

        return ret;
    }

    /// <summary>
    /// Formats a 13-digit ID in groups of 1-4-5-2-1, e.g. "1234567890123" gives
    /// "1-2345-67890-12-3". Input whose second character is already '-' is returned as it is. Input
    /// shorter than 13 characters makes Substring throw and gives "".
    /// </summary>
    public string cidwithdash(string icid)
    {
        string ret = "";
        try
        {
            if (icid.Substring(1, 1) != "-") ret = icid.Substring(0, 1) + "-" + icid.Substring(1, 4) + "-" + icid.Substring(5, 5) + "-" + icid.Substring(10, 2) + "-" + icid.Substring(12, 1);
            else ret = icid;
        }
        catch
        {

        }
        return ret;


    }

    /// <summary>
    /// Removes dashes and underscores only when the second character is '-', i.e. in the
    /// cidwithdash form; other input comes back unchanged. Empty input returns "" at once, and
    /// one-character input gives "" through the catch.
    /// </summary>
    public string cidnodash(string icid)
    {
        string ret = "";
        if (icid == "") return "";
        else
        {
            try
            {

                ret = (icid.Substring(1, 1) == "-") ? icid.Replace("-", "").Replace("_", "") : icid;
            }
            catch
            {

            }

            if (ret == "0000000000000")
            {
                ret = "";
            }
            return ret;
        }


    }

    /// <summary>
    /// Looks up a BMI category code. Ages of 84 months or less use hos.chkbmi_1_7, and older ages
    /// use hos.chkbmi. The first row whose min–max range holds bmi, bounds inclusive, supplies the
    /// code, and no match gives "0". The bmi goes into the SQL as the double's text.
    /// </summary>
    public string bmi2code(int iMage, double bmi)
    {

        string sql_bmi = "";
        DataSet ds = new DataSet();
        if (iMage <= 84)
        {
            sql_bmi = "select no code,min,max from hos.chkbmi_1_7 where " + bmi + ">=min and " + bmi + "<=max ";
        }
        else
        {
            sql_bmi = "select no code,min,max from hos.chkbmi where " + bmi + ">=min and " + bmi + "<=max ";
        }
        string ret = "0";
        ds = new bsql().BdsHimproServer(sql_bmi, "s");
        if (ds.Tables[0].Rows.Count > 0)
        {
            ret = ds.Tables[0].Rows[0]["code"].ToString();
        }

        return ret;
    }

    /// <summary>
    /// Always returns false, whatever the code.
    /// </summary>
    public bool chkpcuclinic(string ipcucode)
    {

        bool ret = false;
        return ret; // กำหนดให้ไม่สนใจ pcucode

    }


    /// <summary>
    /// Sends one ICMP echo and discards the reply; any exception is swallowed, so the only effect
    /// is the wait until the reply or the default timeout.
    /// </summary>
    public void ping_server(string ip)
    {

        try
        {
            System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping();
            myPing.Send(ip);
        }
        catch
        {

        }
    }

    /// <summary>
    /// Returns the HN itself as the person id.
    /// </summary>
    public string hn2pid(string pubpcucode, string ihn)
    {

        return ihn;
    }
    /// <summary>
    /// Looks up the pt.pt row for an HN and returns its p_code. If that is blank, it creates a
    /// pcu.person row with the next p_code (MAX+1), fixed defaults for village, household, family
    /// and typearea, and the patient's details. It then stores the new p_code back into pt.pt.
    /// Returns "" when no patient row exists.
    /// </summary>
    public string hn2pid_old(string pubpcucode, string ihn)
    {
        DataSet ds = new DataSet();
        string imaxpid = "";
        DataSet ds2 = new DataSet();
        string villcode = "00000000";
        ihn = ihn.Trim();
        string sqlpt = "select *,date_format(ptdob,'%Y-%m-%d') birth,date_format(updatedate,'%Y-%m-%d') d_update from pt.pt where hn='" + sqlesc(ihn) + "' ";

        ds2 = new bsql().BdsHimproServer(sqlpt, "pt");

        if (ds2.Tables[0].Rows.Count > 0)
        {

            if (ds2.Tables[0].Rows[0]["p_code"].ToString().Trim() == "")
            {

                // สร้าง pid
                ds = new bsql().BdsHimproServer("select max(p_code)+1 imax from pcu.person limit 1", "max");
                imaxpid = ds.Tables[0].Rows[0]["imax"].ToString();

                sqlpt = "insert into pcu.person(pcucode,p_code,villcode,h_code,family_no,id_card,fname,lname,prename,typearea,birthdate,hn,d_update,occu,sex,mari_stat,nation) ";
                sqlpt = sqlpt + " values('" + sqlesc(pubpcucode) + "','" + sqlesc(imaxpid) + "','" + villcode + "','0','1','" + sqlesc(cidnodash(ds2.Tables[0].Rows[0]["cardid"].ToString())) + "','" + sqlesc(ds2.Tables[0].Rows[0]["ptfname"].ToString()) + "','";
                sqlpt = sqlpt + sqlesc(ds2.Tables[0].Rows[0]["ptlname"].ToString()) + "','" + sqlesc(ds2.Tables[0].Rows[0]["pttitle"].ToString()) + "','4','" + sqlesc(ds2.Tables[0].Rows[0]["birth"].ToString()) + "','" + sqlesc(ds2.Tables[0].Rows[0]["hn"].ToString()) + "','";
                // Sex and marital status take the third character of the value padded with "000",
                // so "001" gives "1".
                sqlpt = sqlpt + sqlesc(ds2.Tables[0].Rows[0]["d_update"].ToString()) + "','" + sqlesc(ds2.Tables[0].Rows[0]["ptoccupat"].ToString()) + "','" + sqlesc((ds2.Tables[0].Rows[0]["ptsex"].ToString() + "000").Substring(2, 1)) + "','" + sqlesc((ds2.Tables[0].Rows[0]["married"].ToString() + "000").Substring(2, 1)) + "','";
                sqlpt = sqlpt + sqlesc(ds2.Tables[0].Rows[0]["ptnation"].ToString()) + "')";

                new bsql().mycmdhimpro(sqlpt); // สั่งรัน

                new bsql().mycmdhimpro("update pt.pt set p_code='" + sqlesc(imaxpid) + "' where hn='" + sqlesc(ds2.Tables[0].Rows[0]["hn"].ToString()) + "' limit 1"); // สั่งรัน


            }
            else
            {
                imaxpid = ds2.Tables[0].Rows[0]["p_code"].ToString();
            }
        }


        return imaxpid;
    }

    /// <summary>
    /// A user's cid by username with dashes removed, or "" when not found.
    /// </summary>
    public string user2cid(string iname)
    {
        string ret = "";
        DataSet myds3 = new bsql().BdsHimproServer("select cid from hosdata.user where username='" + sqlesc(iname) + "' ", "s");
        if (myds3.Tables[0].Rows.Count > 0)
        {
            ret = myds3.Tables[0].Rows[0]["cid"].ToString().Replace("-", "");
        }
        return ret;
    }

    /// <summary>
    /// userid for a username; any failure reading the result gives "".
    /// </summary>
    public string user2userid(string iname)
    {
        string ret = "";
        DataSet myds3 = new bsql().BdsHimproServer("select userid from hosdata.user where username='" + sqlesc(iname) + "' ", "s");
        try
        {
            if (myds3.Tables[0].Rows.Count > 0)
            {
                ret = myds3.Tables[0].Rows[0]["userid"].ToString();
            }
        }
        catch
        {

        }

        return ret;
    }


    /// <summary>
    /// Writes a gzip-compressed tar of a directory tree: the file stream feeds the gzip stream,
    /// which feeds the tar archive, and AddDirectoryFilesToTar fills the archive before it is
    /// closed.
    /// </summary>
    private void CreateTarGZ(string tgzFilename, string sourceDirectory)
    {
        Stream outStream = File.Create(tgzFilename);
        Stream gzoStream = new GZipOutputStream(outStream);
        TarArchive tarArchive = TarArchive.CreateOutputTarArchive(gzoStream);

        // Note that the RootPath is currently case sensitive and must be forward slashes e.g. "c:/temp"
        // and must not end with a slash, otherwise cuts off first char of filename
        tarArchive.RootPath = sourceDirectory.Replace('\\', '/');
        if (tarArchive.RootPath.EndsWith("/"))
            tarArchive.RootPath = tarArchive.RootPath.Remove(tarArchive.RootPath.Length - 1);

        AddDirectoryFilesToTar(tarArchive, sourceDirectory, true);

        tarArchive.Close();
    }

    /// <summary>
    /// Works depth-first: one entry for the directory itself, then each file, then each
    /// subdirectory in turn. Passing false for the directory entry keeps its contents from being
    /// added a second time.
    /// </summary>
    private void AddDirectoryFilesToTar(TarArchive tarArchive, string sourceDirectory, bool recurse)
    {
        // Optionally, write an entry for the directory itself.
        // Specify false for recursion here if we will add the directory's files individually.
        TarEntry tarEntry = TarEntry.CreateEntryFromFile(sourceDirectory);
        tarArchive.WriteEntry(tarEntry, false);

        // Write each file to the tar.
        string[] filenames = Directory.GetFiles(sourceDirectory);
        foreach (string filename in filenames)
        {
            tarEntry = TarEntry.CreateEntryFromFile(filename);
            tarArchive.WriteEntry(tarEntry, true);
        }

        if (recurse)
        {
            string[] directories = Directory.GetDirectories(sourceDirectory);
            foreach (string directory in directories)
                AddDirectoryFilesToTar(tarArchive, directory, recurse);
        }
    }

    /// <summary>
    /// Unpacks a .tar.gz into destFolder, then closes the archive, the gzip stream and the file
    /// stream, in that order.
    /// </summary>
    public void ExtractTGZ(string gzArchiveName, string destFolder)
    {
        Stream inStream = File.OpenRead(gzArchiveName);
        Stream gzipStream = new GZipInputStream(inStream);

        TarArchive tarArchive = TarArchive.CreateInputTarArchive(gzipStream);
        tarArchive.ExtractContents(destFolder);
        tarArchive.Close();

        gzipStream.Close();
        inStream.Close();
    }

    /// <summary>
    /// Same occupation-name lookup as codetonameoccu without trimming; returns "" when not found.
    /// </summary>
    public string codetooccupat(string icode)
    {
        string ret = "";
        DataSet myds3 = new bsql().BdsHimproServer("select name from hos.occupations where occupa='" + sqlesc(icode) + "' ", "s");
        if (myds3.Tables[0].Rows.Count > 0)
        {
            ret = myds3.Tables[0].Rows[0]["name"].ToString();
        }
        return ret;
    }

    /// <summary>
    /// True for Saturdays and Sundays, and for any date listed in hos.vacation with not_vac "0". A
    /// listed date with another not_vac value never clears the weekend result.
    /// </summary>
    public bool chkdatevacation(DateTime idate)
    {
        bool ret = false;
        if (idate.DayOfWeek == DayOfWeek.Saturday || idate.DayOfWeek == DayOfWeek.Sunday) ret = true;
        DataSet myds3 = new bsql().BdsHimproServer("select not_vac from hos.vacation where vacation='" + (new butil1()).ToMysqlDate(idate) + "' ", "v");
        if (myds3.Tables[0].Rows.Count > 0)
        {
            if (myds3.Tables[0].Rows[0]["not_vac"].ToString() == "0") ret = true;
        }

        return ret;
    }


    /// <summary>
    /// True outside 08:00–15:59. Underscores and colons are removed, the first two characters give
    /// the hour, and hours below 8 or above 15 count as out of hours: "07:59" and "16:00" give
    /// true, "15:59" false. Fewer than two characters left, as with a blank "__:__", makes
    /// Substring throw.
    /// </summary>
    public bool chktimeout(string itime)
    {
        bool ret = false;
        itime = itime.Replace("_", "").Replace(":", "");
        int i = (new butil1()).strtoint(itime.Substring(0, 2));
        if (i < 8 || i > 15) ret = true;



        return ret;

    }

    /// <summary>
    /// visitinout for a code from hos.codeinout, defaulting to "1" when the code is unknown or its
    /// value is empty.
    /// </summary>
    public string chkcodeinouthos(string icode)
    {
        string ret = "1";
        DataSet myds3 = new bsql().BdsHimproServer("select visitinout from hos.codeinout where code='" + sqlesc(icode) + "' ", "s");
        if (myds3.Tables[0].Rows.Count > 0)
        {
            if (myds3.Tables[0].Rows[0]["visitinout"].ToString() != "") ret = myds3.Tables[0].Rows[0]["visitinout"].ToString();
        }
        return ret;

    }

    /// <summary>
    /// Maps an upper-cased insclasses code, through its welcode, to a four-digit code; several
    /// welcodes share a result. An unknown code or welcode gives "9100".
    /// </summary>
    public string ptClass2stdcode43(string istrinsclass)
    {
        istrinsclass = istrinsclass.ToUpper();
        DataSet ds = new bsql().BdsHimproServer("select welcode from hos.insclasses where code='" + sqlesc(istrinsclass) + "'", "s");
        string istrsclassout = "9100";
        if (ds.Tables[0].Rows.Count > 0)
        {
            istrinsclass = ds.Tables[0].Rows[0]["welcode"].ToString();
            if (istrinsclass == "HIP") istrsclassout = "0100";
            if (istrinsclass == "WEL") istrsclassout = "0100";
            if (istrinsclass == "UC") istrsclassout = "0100";
            if (istrinsclass == "BFC") istrsclassout = "1900";
            if (istrinsclass == "FRG") istrsclassout = "8400";
            if (istrinsclass == "OFC") istrsclassout = "1100";
            if (istrinsclass == "SSS") istrsclassout = "4200";
            if (istrinsclass == "SFC") istrsclassout = "4200";
            if (istrinsclass == "SOF") istrsclassout = "4200";
            if (istrinsclass == "INS") istrsclassout = "6100";
            if (istrinsclass == "NRD") istrsclassout = "8400";
            if (istrinsclass == "SSI") istrsclassout = "4200";
            if (istrinsclass == "VOF") istrsclassout = "0100";
        }

        return istrsclassout;
    }

    /// <summary>
    /// Zips a folder tree into outputPathAndFile at compression level 1, setting a password only
    /// when one is given. Entry names keep the folder's own name, and empty folders become entries
    /// ending in '/'. Each file is read whole into memory before being written.
    /// </summary>
    public void ZipFiles(string inputFolderPath, string outputPathAndFile, string password)
    {

        if (new datacenter().GetLinux())
        {
            inputFolderPath = inputFolderPath.Replace("\\", "/");
            outputPathAndFile = outputPathAndFile.Replace("\\", "/");

        }



        ArrayList ar = GenerateFileList(inputFolderPath); // generate file list
        // Entry names start after the parent path and its separator. For input C:\data\out the
        // parent is C:\data (7 characters), so 8 characters are cut and C:\data\out\a.txt is
        // stored as out\a.txt.
        var TrimLength = (Directory.GetParent(inputFolderPath)).ToString().Length;
        // find number of chars to remove     // from orginal file path
        TrimLength += 1; //remove '\'
        FileStream ostream;
        byte[] obuffer;
        string outPathAndFile = outputPathAndFile;
        ZipOutputStream oZipStream = new ZipOutputStream(File.Create(outPathAndFile)); // create zip stream
        if (password != null && password != String.Empty)
            oZipStream.Password = password;
        oZipStream.SetLevel(1);
        ZipEntry oZipEntry;
        foreach (string Fil in ar) // for each file, generate a zipentry
        {
            oZipEntry = new ZipEntry(Fil.Remove(0, TrimLength));
            oZipStream.PutNextEntry(oZipEntry);

            // Directory markers from GenerateFileList get an entry with no data.
            if (!Fil.EndsWith(@"/")) // if a file ends with '/' its a directory
            {
                ostream = File.OpenRead(Fil);
                obuffer = new byte[ostream.Length];
                ostream.Read(obuffer, 0, obuffer.Length);
                oZipStream.Write(obuffer, 0, obuffer.Length);
                ostream.Close();
            }
        }
        oZipStream.Finish();
        oZipStream.Close();
    }


    /// <summary>
    /// Collects every file under Dir recursively. A folder with neither files nor subfolders is
    /// added as its path plus "/", while a folder that only has subfolders gets no entry of its
    /// own.
    /// </summary>
    private static ArrayList GenerateFileList(string Dir)
    {
        ArrayList fils = new ArrayList();

        bool Empty = true;
        foreach (string file in Directory.GetFiles(Dir)) // add each file in directory
        {
            fils.Add(file);
            Empty = false;
        }

        if (Empty)
        {
            if (Directory.GetDirectories(Dir).Length == 0)
            // if directory is completely empty, add it
            {
                fils.Add(Dir + "/");
            }
        }

        foreach (string dirs in Directory.GetDirectories(Dir)) // recursive
        {
            foreach (object obj in GenerateFileList(dirs))
            {
                fils.Add(obj);
            }
        }

        return fils; // return file list
    }

    /// <summary>
    /// Extracts a zip into outputFolder, skipping directory entries and any entry whose name
    /// contains ".ini". Any exception ends the extraction silently, and the zip is deleted only
    /// when the whole loop completes and deleteZipFile is true.
    /// </summary>
    public void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
    {
        try
        {


            if (new datacenter().GetLinux())
            {

                zipPathAndFile = zipPathAndFile.Replace("\\", "/");
                outputFolder = outputFolder.Replace("\\", "/");

            }



            ZipInputStream zipStream = new ZipInputStream(File.OpenRead(zipPathAndFile));
            if (password != null && password != String.Empty)
                zipStream.Password = password;
            ZipEntry ent;
            string fileName = string.Empty;
            while ((ent = zipStream.GetNextEntry()) != null)
            {

                String outputPath = outputFolder;
                string ofileName = Path.GetFileName(ent.Name);
                if (outputPath != "")
                {
                    Directory.CreateDirectory(outputPath);
                }

                if (ofileName != String.Empty)
                {
                    if (ent.Name.IndexOf(".ini") < 0)
                    {

                        string fullPath = "";

                        if (!new datacenter().GetLinux())
                        {
                            fullPath = outputPath + "\\" + ent.Name;
                            // On Windows, a space right after a backslash is removed from the
                            // joined path.
                            fullPath = fullPath.Replace("\\ ", "\\");
                        }
                        else
                        {
                            fullPath = outputPath + "/" + ent.Name.Replace("\\", "/");
                        }
                        // Entries whose resolved path datacenter.IsInsideFolder rejects are
                        // skipped before any folder or file is created.
                        if (!datacenter.IsInsideFolder(outputPath, fullPath)) continue;

                        string ofullPath = Path.GetDirectoryName(fullPath);
                        if (new datacenter().GetLinux())
                            ofullPath.Replace("\\", "/");
                        if (!Directory.Exists(ofullPath))
                            Directory.CreateDirectory(ofullPath);

                        FileStream ostreamWriter = File.Create(fullPath);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        // Copies the current entry in 2048-byte chunks until Read returns 0, which
                        // marks the end of that entry.
                        while (true)
                        {
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                ostreamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        ostreamWriter.Close();
                    }
                }
            }
            zipStream.Close();
            if (deleteZipFile) File.Delete(zipPathAndFile);
        }
        catch
        {
        }

    }

    /// <summary>
    /// Builds a SELECT list that returns blank strings under the table's column names: columns a
    /// and b give "select ' ' a,' ' b". A non-empty icol is put first in upper case, so "x" gives
    /// "select ' ' X,' ' a,' ' b". With no columns and an empty icol, Substring(1) throws.
    /// </summary>
    public string dt2sql_select(DataTable dt, string icol)
    {
        string it = "";
        for (int ic = 0; ic < dt.Columns.Count; ic++)
        {

            it = it + ",' ' " + dt.Columns[ic].ColumnName.ToString();
        }
        if (icol == "")
            it = "select " + it.Substring(1);
        else
            it = "select ' ' " + icol.ToUpper() + it;// เพิ่มค่าเริ่มต้นให้กับ field ตัวแรก


        return it;
    }

    /// <summary>
    /// Copies only the column names into a new, empty table whose columns are all strings.
    /// </summary>
    public DataTable dt2_dt_structure(DataTable dt)
    {
        DataTable ot = new DataTable();

        for (int ic = 0; ic < dt.Columns.Count; ic++)
        {
            ot.Columns.Add(dt.Columns[ic].ColumnName, typeof(string));
        }

        return ot;
    }

    /// <summary>
    /// Resolves a title name to a code from hos.titles, ignoring dots. When no numeric code comes
    /// back, it picks one from age, sex and status instead. Under 15 gives "001" for sex "1" and
    /// "002" otherwise; older males get "003", and others get "004" when iStatus is "1", else
    /// "005".
    /// </summary>
    public string name2codetitle(string iname, string isex, string iage, string iStatus)
    {
        string o;
        iname = iname.Replace(".", "");
        int i = strtoint(iage);
        DataSet myds3 = new bsql().BdsHimproServer("select code from hos.titles where replace(name,'.','') = '" + sqlesc(iname) + "' ", "s");
        if (myds3.Tables[0].Rows.Count > 0) o = myds3.Tables[0].Rows[0]["code"].ToString(); else o = iname;
        string noskip = "0,1,2,3,4,5,6,7,8,9";
        // The fallback applies when the result is empty, starts with "T", or does not start with a
        // digit, which covers a failed lookup where o still holds the name. The empty test comes
        // first, so Substring is never called on "".
        if ((o == "" || o.Substring(0, 1) == "T") || noskip.IndexOf(o.Substring(0, 1), 0) == -1)
        {
            if (i < 15)
            {
                if (isex == "1") o = "001"; else o = "002";
            }// เด็กต้้องบังคับ นาย  

            else
            {
                if (isex == "1")// ชาย
                {
                    o = "003";
                }
                else
                {
                    if (iStatus == "1") o = "004"; else o = "005";
                }
            }

        }
        if (o == "" && isex == "1") o = "003";
        if (o == "" && isex == "2") o = "004";

        return o;
    }

    /// <summary>
    /// Deletes a folder tree bottom-up. Attributes are reset to Normal so that read-only files can
    /// be deleted, and subfolders are removed recursively. The final non-recursive Directory.Delete
    /// succeeds because the folder is empty by then.
    /// </summary>
    public void DeleteDirectory(string target_dir)
    {
        string[] files = Directory.GetFiles(target_dir);
        string[] dirs = Directory.GetDirectories(target_dir);

        foreach (string file in files)
        {
            File.SetAttributes(file, FileAttributes.Normal);
            File.Delete(file);
        }

        foreach (string dir in dirs)
        {
            DeleteDirectory(dir);
        }

        Directory.Delete(target_dir, false);
    }

    /// <summary>
    /// Divides by 1024 until the value is below 1024 or the unit is GB, then prints up to two
    /// decimals. 1536 gives "1.5 KB", and 5e12 stays in GB as "4656.61 GB"; negative sizes stay in
    /// bytes.
    /// </summary>
    public string fileSize(double intFileLen)
    {
        string strLen;

        string[] sizes = { "B", "KB", "MB", "GB" };
        double len = intFileLen;
        int order = 0;

        while (len >= 1024 && order + 1 < sizes.Length)
        {
            order++;
            len = len / 1024;
        }
        strLen = String.Format("{0:0.##} {1}", len, sizes[order]);

        return strLen;
    }

    /// <summary>
    /// Copies typearea and h_code from pcu.person into hosdata.f18_person for the same pid and
    /// resets send56 to 0. The person is matched numerically through MySQL's +0, so "00123" finds
    /// p_code 123. Nothing happens when the person is unknown or typearea is empty, and update
    /// errors are swallowed.
    /// </summary>
    public void chg_typearea(string pid)
    {
        DataSet myds3 = new bsql().BdsHimproServer("select typearea,h_code hid from pcu.person where p_code=('" + sqlesc(pid.Trim()) + "'+0)", "p");
        if (myds3.Tables[0].Rows.Count > 0)
        {
            if (myds3.Tables[0].Rows[0]["typearea"].ToString() != "")
            {
                try
                {
                    new bsql().mycmdhimpro("update hosdata.f18_person set typearea='" + sqlesc(myds3.Tables[0].Rows[0]["typearea"].ToString()) + "',send56=0,hid='" + sqlesc(myds3.Tables[0].Rows[0]["hid"].ToString()) + "'  where pid='" + sqlesc(pid.Trim()) + "' ");
                }
                catch
                {

                }

            }


        }



    }

    /// <summary>
    /// Days between two MySQL dates as DATEDIFF computes them, first minus second: "2024-03-05" and
    /// "2024-03-01" give 4. A NULL result from an invalid date arrives as "" and becomes 0 through
    /// strtoint.
    /// </summary>
    public int datediff(string mySqlDate1, string mySqlDate2)
    {
        int rett = 0;

        DataSet myds3 = new bsql().BdsHimproServer("SELECT DATEDIFF('" + sqlesc(mySqlDate1) + "','" + sqlesc(mySqlDate2) + "') AS DiffDate", "s");
        if (myds3.Tables[0].Rows.Count > 0)
        {
            rett = strtoint(myds3.Tables[0].Rows[0]["DiffDate"].ToString());

        }

        return rett;
    }


    /// <summary>
    /// True when the count of hosdata.f18_person rows whose pid differs from hn is zero.
    /// </summary>
    public bool chksamepid_hn_person()
    {
        bool iret = false;
        DataSet myds3 = new bsql().BdsHimproServer("select count(pid) amo from hosdata.f18_person where pid<>hn ", "s");
        if (strtonum(myds3.Tables[0].Rows[0]["amo"].ToString()) == 0)
        {
            iret = true;
        }
        return iret;


    }

    /// <summary>
    /// True when hosdata.f18_chronic is empty, or when its highest pid (ORDER BY pid DESC) exists
    /// as an hn in pt.pt; only that one row is checked.
    /// </summary>
    public bool chksamepid_hn_chronic()
    {
        bool iret = false;
        DataSet myds = new bsql().BdsHimproServer("select * from hosdata.f18_chronic limit 1", "s");
        if (myds.Tables[0].Rows.Count != 0)
        {
            DataSet myds3 = new bsql().BdsHimproServer("select count(hn) amo from pt.pt where hn =(select pid from hosdata.f18_chronic order by pid desc limit 1)   ", "s");
            if (strtonum(myds3.Tables[0].Rows[0]["amo"].ToString()) != 0)
            {
                iret = true;
            }

        }
        else
        {
            iret = true;
        }

        return iret;
    }


    /// <summary>
    /// Turns text into UTF-8 bytes and then Base64; decode64 reverses it and throws FormatException
    /// on input that is not valid Base64.
    /// </summary>
    public string encode64(string text) // ENCODE
    {


        byte[] bytesToEncode = Encoding.UTF8.GetBytes(text);
        string encodedText = Convert.ToBase64String(bytesToEncode);

        return encodedText;
    }
    public string decode64(string text) // DECODE
    {

        byte[] decodedBytes = Convert.FromBase64String(text);
        string decodedText = Encoding.UTF8.GetString(decodedBytes);

        return decodedText;
    }

    /// <summary>
    /// Kills the current process at once, so no code after the call runs.
    /// </summary>
    public void killSeft()
    {

        try
        {
            int i = System.Diagnostics.Process.GetCurrentProcess().Id;
            Process myprocById = Process.GetProcessById(i);
            myprocById.Kill();
        }
        catch
        {

        }

    }

    public int GetProcessID()
    {
        int idprocess = 0;
        try
        {
            idprocess = System.Diagnostics.Process.GetCurrentProcess().Id;

        }
        catch
        {
        }
        return idprocess;
    }

    /// <summary>
    /// When the pcucode is "00000", writes an error text file through datacenter.CreateTextFile and
    /// then ends the process.
    /// </summary>
    public void kill_ifpcucode_0(string strpcucode)
    {

        if (strpcucode == "00000")
        {
            datacenter mybutil = new datacenter();
            DateTime idate = (DateTime)DateTime.Now.Date;
            mybutil.CreateTextFile(idate.ToString("YYYY-MM-DD HH:MM:SS") + " Err_pcucode", "HOSPCODE=00000", "", true);
            killSeft();

        }

    }

    /// <summary>
    /// deathdate for a cid from provisdb.cid_death as text, or "" when not listed.
    /// </summary>
    public string cid2date_death(string str_cid)
    {
        string datedeath = "";

        DataSet ds;
        ds = new bsql().BdsHimproServer("select deathdate from provisdb.cid_death where cid ='" + sqlesc(str_cid) + "' ", "s");

        try
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                datedeath = ds.Tables[0].Rows[0]["deathdate"].ToString(); ;
            }

        }
        catch
        {
        }
        return datedeath;
    }

    /// <summary>
    /// Loads a report file into a StiReport and shows it through Show(true). Load and display
    /// errors are swallowed, so a bad path shows nothing.
    /// </summary>
    public void printreport(string ireport)
    {
        //https://www.stimulsoft.com/en/documentation/online/programming-manual/index.html?create_and_print_reports_on_mysql_example.htm
        //https://www.stimulsoft.com/en/documentation/online/cloud/recipes/recipe-list-all-report-sources-of-a-category.htm#!C_level6

        try
        {

            StiReport report = new StiReport();
            report.Load(ireport);
            report.Show(true);
        }
        catch
        {

        }

    }

    /// <summary>
    /// Loads a report file and opens it in the report designer; errors are swallowed.
    /// </summary>
    public void designreport(string ireport)
    {
        //https://www.stimulsoft.com/en/documentation/online/programming-manual/index.html?create_and_print_reports_on_mysql_example.htm
        //https://www.stimulsoft.com/en/documentation/online/cloud/recipes/recipe-list-all-report-sources-of-a-category.htm#!C_level6

        try
        {

            StiReport report = new StiReport();
            report.Load(ireport);
            report.Design();
        }
        catch
        {

        }

    }

    /// <summary>
    /// Parses a hex colour, with or without '#', into an int, e.g. "#FF0000" gives 16711680.
    /// Unparseable or null input falls back to F8F8FF when itype is "B" and to 0 otherwise. Eight
    /// hex digits parse as a negative value, e.g. "FFFFFFFF" gives -1.
    /// </summary>
    public int ToColorRgb(string icolor, string itype)
    {

        string hexOutput = "";
        if (itype == "B") hexOutput = "#F8F8FF"; else hexOutput = "#000000";
        int ret = int.Parse(hexOutput.Replace("#", ""), System.Globalization.NumberStyles.HexNumber);
        try
        {
            ret = int.Parse(icolor.Replace("#", ""), System.Globalization.NumberStyles.HexNumber);
        }
        catch
        {

        }
        return ret;

    }
}
