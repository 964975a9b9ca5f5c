/*
 * Builds MySQL connection strings for several servers and wraps them in query, command, bulk-load
 * and table-rebuild helpers. Each connect method creates a fresh datacenter, calls its start(),
 * may ping its server through butil1 while the instance flag bchk is still false, and then
 * assembles the string from the datacenter's host, user, password and port fields. The Bds*,
 * mycmd*, FileToDatabase* and other helpers build a new connection from that string on every call.
 * Query helpers return a DataSet that is empty on most errors, command helpers return 1 or 0, and
 * the *DsMoreTable helpers add a table to a DataSet the caller supplies. Because bchk and
 * intchkping are instance fields, ping throttling only spans calls made on the same bsql object.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.IO;

public class bsql
{
    /// <summary>
    /// Most connect methods set this true after their first ping, so later calls on this instance
    /// skip pinging. sqlconnect reads it but never sets it, so a bsql used only for the main server
    /// pings on every call.
    /// </summary>
    bool bchk = false;
    /// <summary>
    /// Counts connect calls on this instance across all connect methods. Only sqlrepconnect reads
    /// it, to decide when to set bchk.
    /// </summary>
    int intchkping = 0;
    /// <summary>
    /// Builds the main-server string with the utf8 charset and the database name from datacenter.
    /// Failures in the ping or in start() are swallowed, so the string is built from whatever the
    /// datacenter fields hold.
    /// </summary>
    public string sqlconnect()
    {
        string strconnection = "";
        datacenter bDataCenter = new datacenter();
        try
        {
            intchkping++;
            // The ping runs before start() is called, so it uses strServer as it stands right
            // after the datacenter is constructed.
            if (bchk == false)
            {
                butil1 buPP = new butil1();
                buPP.ping_server(bDataCenter.strServer);
            }
        }
        catch { }
        try
        {
            bDataCenter.start();
        }
        catch { }
        try
        {
            // Pooling=false makes every Open create a new physical connection. Allow User
            // Variables and Allow Batch let callers send @variables and several statements in one
            // command. Connect Timeout is given in seconds.
            strconnection =
            "Server=" + bDataCenter.strServer +
            ";User Id=" + bDataCenter.strUser +
            "; Password=" + bDataCenter.strPass +
            "; Database=" + bDataCenter.strDataBase +
            "; Pooling=false;Port=" + bDataCenter.strPort + ";charset=utf8;use procedure bodies=False;Connect Timeout=12000;allow zero datetime = true;pooling=false;functions return string=yes;Allow User Variables=True;Allow Batch=True; ";
        }
        catch
        {
        }
        return strconnection;
    }
    /// <summary>
    /// Builds the Himpro-server string with the fixed database hos and the tis620 charset.
    /// </summary>
    public string sqlhimproconnect()
    {
        string strconnection = "";
        datacenter bDataCenter = new datacenter();
        try
        {
            bDataCenter.start();
        }
        catch { }

        try
        {
            intchkping++;
            if (bchk == false)
            {
                butil1 buPP = new butil1();
                buPP.ping_server(bDataCenter.strHimproServer);
            }
            // Skipped when ping_server throws, so a failing ping leaves bchk false and the next
            // call pings again.
            bchk = true;
        }
        catch { }
        try
        {
            strconnection =
            "Server=" + bDataCenter.strHimproServer +
            ";User Id=" + bDataCenter.strHimproUser +
            "; Password=" + bDataCenter.strHimproPass +
            "; Database=hos; Pooling=false;Port=" + bDataCenter.strHimproPort + ";charset=tis620;use procedure bodies=False;Connect Timeout=12000;allow zero datetime = true;pooling=false;functions return string=yes;Allow User Variables=True;Allow Batch=True; ";
        }
        catch { }
        return strconnection;
    }
    /// <summary>
    /// Uses the strFtp* host, user and password with strFtpMyPort, and the fixed database himpro.
    /// </summary>
    public string sql149connect()
    {
        string strconnection = "";
        datacenter bDataCenter = new datacenter();
        try
        {
            bDataCenter.start();
        }
        catch { }
        try
        {
            intchkping++;
            if (bchk == false)
            {
                butil1 buPP = new butil1();
                buPP.ping_server(bDataCenter.strFtpServer);
            }
            bchk = true;
        }
        catch { }
        try
        {
            strconnection =
            "Server=" + bDataCenter.strFtpServer +
            ";User Id=" + bDataCenter.strFtpUser +
            "; Password=" + bDataCenter.strFtpPass +
            "; Database=himpro; Pooling=false;Port=" + bDataCenter.strFtpMyPort + ";charset=tis620;use procedure bodies=False;Connect Timeout=12000;allow zero datetime = true;pooling=false;functions return string=yes;Allow User Variables=True;Allow Batch=True; ";
        }
        catch { }
        return strconnection;
    }
    /// <summary>
    /// Builds the Epid-server string with the fixed database jepidem and the tis620 charset.
    /// </summary>
    public string sqlepidconnect()
    {
        string strconnection = "";
        datacenter bDataCenter = new datacenter();
        try
        {
            bDataCenter.start();
        }
        catch { }

        try
        {
            intchkping++;
            if (bchk == false)
            {
                butil1 buPP = new butil1();
                buPP.ping_server(bDataCenter.strEpidServer);
            }
            bchk = true;
        }
        catch { }
        try
        {
            strconnection =
            "Server=" + bDataCenter.strEpidServer +
            ";User Id=" + bDataCenter.strEpidUser +
            "; Password=" + bDataCenter.strEpidPass +
            "; Database=jepidem; Pooling=false;Port=" + bDataCenter.strEpidPort + ";charset=tis620;use procedure bodies=False;Connect Timeout=12000;allow zero datetime = true;pooling=false;functions return string=yes;Allow User Variables=True;Allow Batch=True; ";
        }
        catch { }
        return strconnection;
    }
    /// <summary>
    /// Builds the HDC-server string with the fixed database hdc and the utf8 charset.
    /// </summary>
    public string sqlHDCconnect()
    {
        string strconnection = "";
        datacenter bDataCenter = new datacenter();
        try
        {
            bDataCenter.start();
        }
        catch { }
        try
        {
            intchkping++;
            if (bchk == false)
            {
                butil1 buPP = new butil1();
                buPP.ping_server(bDataCenter.strHDCServer);
            }
            bchk = true;
        }
        catch { }
        try
        {
            strconnection =
            "Server=" + bDataCenter.strHDCServer +
            ";User Id=" + bDataCenter.strHDCUser +
            "; Password=" + bDataCenter.strHDCPass +        
            "; Database=hdc; Pooling=false;Port=" + bDataCenter.strHDCPort + ";charset=utf8;use procedure bodies=False;Connect Timeout=12000;allow zero datetime = true;pooling=false;functions return string=yes;Allow User Variables=True;Allow Batch=True; ";
        }
        catch { }
        return strconnection;
    }
    /// <summary>
    /// Connects to strRepServer but reuses the Himpro user, password and port, with the database
    /// mysql.
    /// </summary>
    public string sqlrepconnect()
    {
        string strconnection = "";
        datacenter bDataCenter = new datacenter();
        try
        {
            // start() runs only when the fresh datacenter has no rep host yet. If the host is
            // already filled, the other fields keep their constructed values.
            if (bDataCenter.strRepServer == "")
            {
                bDataCenter.start();
            }
        }
        catch { }
        try
        {
            intchkping++;
            if (bchk == false)
            {
                butil1 buPP = new butil1();
                buPP.ping_server(bDataCenter.strRepServer);
            }
            // Unlike the other connect methods, this one keeps pinging until the instance has made
            // three connect calls of any kind. For example, a fresh bsql pings on calls 1, 2 and 3
            // and stops from call 4 onward, unless another method set bchk earlier.
            if (intchkping >= 3) bchk = true;
        }
        catch { }
        try
        {
            strconnection =
            "Server=" + bDataCenter.strRepServer +
            ";User Id=" + bDataCenter.strHimproUser +
            "; Password=" + bDataCenter.strHimproPass +
            "; Database=mysql; Pooling=false;Port=" + bDataCenter.strHimproPort + ";charset=tis620;use procedure bodies=False;Connect Timeout=12000;allow zero datetime = true;pooling=false;functions return string=yes;Allow User Variables=True;Allow Batch=True; ";
        }
        catch { }
        return strconnection;
    }
    /// <summary>
    /// Runs a query on the 149 server and returns its rows as table iRsName. An empty iSQL or any
    /// error yields an empty DataSet, and the error message is written to Err_Server149.err.
    /// </summary>
    public DataSet Bds149Server(string iSQL, string iRsName)
    {
        DataSet ds = new DataSet();
        if (iSQL != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sql149connect());
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                // The limit is 28800 seconds, eight hours, per command.
                cmd.CommandTimeout = 28800;
                // Switches the session character set to tis620 before the caller's query runs, so
                // text is read in that encoding.
                cmd.CommandText = "SET NAMES tis620;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = iSQL;
                cmd.Connection = conn;
                MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
                myDA.Fill(ds, iRsName);
                try
                {
                    myDA.Dispose();
                    myDA = null;
                    conn.Close();
                    conn = null;
                }
                catch (Exception ex)
                {
                    new datacenter().CreateTextFile("Err_Server149.err", "Err  : " + ex.Message.ToString(), "", false);
                }
            }
            catch (Exception ex)
            {
                new datacenter().CreateTextFile("Err_Server149.err", "Err : " + ex.Message.ToString(), "", false);
            }
        }
        return ds;
    }
    /// <summary>
    /// Follows the same flow as Bds149Server on the main server and logs to Err_Server21.err. The
    /// SET NAMES tis620 below overrides the utf8 charset from sqlconnect for this session.
    /// </summary>
    public DataSet BdsServer(string iSQL, string iRsName)
    {
        DataSet ds = new DataSet();
        if (iSQL != "")
        {
            try
            {


                MySqlConnection conn = new MySqlConnection(sqlconnect());

                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 28800;
                cmd.CommandText = "SET NAMES tis620;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = iSQL;
                cmd.Connection = conn;
                MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
                myDA.Fill(ds, iRsName);
                try
                {
                    myDA.Dispose();
                    myDA = null;
                    conn.Close();
                    conn = null;
                }
                catch (Exception ex)
                {
                    new datacenter().CreateTextFile("Err_Server21.err", "Err  : " + ex.Message.ToString(), "", false);
                }
            }
            catch (Exception ex)
            {
                new datacenter().CreateTextFile("Err_Server21.err", "Err : " + ex.Message.ToString(), "", false);
            }
        }
        return ds;
    }
    /// <summary>
    /// Fills an extra table named iRsName into the caller's DataSet from the main server. Opening
    /// the connection is not guarded, so connection errors reach the caller. Errors from the query
    /// itself are swallowed and leave ds unchanged.
    /// </summary>
    public void BdsDsMoreTable(string iSQL, string iRsName, DataSet ds)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(sqlconnect());

        conn.Open();

        MySqlCommand cmd = new MySqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = iSQL;
        cmd.Connection = conn;
        MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
        try
        {
            myDA.Fill(ds, iRsName);
        }
        catch
        {

        }
        try
        {
            conn.Close();
        }
        catch
        {

        }
        try
        {
            conn = null;
            cmd = null;
        }
        catch { };
        try
        {
            myDA.Dispose();
            myDA = null;
        }
        catch { };

        try
        {
            cmd.Dispose();
            myDA.Dispose();
        }
        catch { }
        try
        {
            conn.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// Runs a query on the HDC server with no SET NAMES, so the utf8 charset from the connection
    /// string applies. Every error is swallowed silently and an empty DataSet comes back.
    /// </summary>
    public DataSet BdsHDCServer(string iSQL, string iRsName)
    {
        DataSet ds = new DataSet();
        if (iSQL != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sqlHDCconnect());
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                MySqlCommand cmd = new MySqlCommand();

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = iSQL;
                cmd.Connection = conn;
                MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
                myDA.Fill(ds, iRsName);
                try
                {
                    myDA.Dispose();
                    myDA = null;
                    conn.Close();
                    conn = null;
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        return ds;
    }
    /// <summary>
    /// Adds table iRsName to the caller's DataSet from the HDC server. Open failures propagate to
    /// the caller; query failures are ignored.
    /// </summary>
    public void BdsHDCDsMoreTable(string iSQL, string iRsName, DataSet ds)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(sqlHDCconnect());

        conn.Open();

        MySqlCommand cmd = new MySqlCommand();

        cmd.CommandType = CommandType.Text;
        cmd.CommandText = iSQL;
        cmd.Connection = conn;
        MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
        try
        {
            myDA.Fill(ds, iRsName);
        }
        catch
        {

        }
        try
        {
            conn.Close();
        }
        catch
        {

        }
        try
        {
            conn = null;
            cmd = null;
        }
        catch { };
        try
        {
            myDA.Dispose();
            myDA = null;
        }
        catch { };

        try
        {
            cmd.Dispose();
            myDA.Dispose();
        }
        catch { }
        try
        {
            conn.Dispose();
        }
        catch { }
    }
    /// <summary>
    /// Runs a query on the Epid server. Like BdsHDCServer, it returns an empty DataSet on empty
    /// input or any error and logs nothing.
    /// </summary>
    public DataSet BdsEpidServer(string iSQL, string iRsName)
    {
        DataSet ds = new DataSet();
        if (iSQL != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sqlepidconnect());
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                MySqlCommand cmd = new MySqlCommand();

                cmd.CommandType = CommandType.Text;
                cmd.CommandText = iSQL;
                cmd.Connection = conn;
                MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
                myDA.Fill(ds, iRsName);
                try
                {
                    myDA.Dispose();
                    myDA = null;
                    conn.Close();
                    conn = null;
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
        return ds;
    }
    /// <summary>
    /// Adds table iRsName to the caller's DataSet from the Epid server. Open failures propagate to
    /// the caller; query failures are ignored.
    /// </summary>
    public void BdsEpidDsMoreTable(string iSQL, string iRsName, DataSet ds)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(sqlepidconnect());

        conn.Open();
        MySqlCommand cmd = new MySqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = iSQL;

        cmd.Connection = conn;
        MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
        try
        {
            myDA.Fill(ds, iRsName);
        }
        catch { }
        try
        {
            conn.Close();
        }
        catch { }
        try
        {
            conn = null;
            cmd = null;
        }
        catch { }
        try
        {
            myDA.Dispose();
            myDA = null;
        }
        catch { };
        try
        {
            cmd.Dispose();
            myDA.Dispose();
        }
        catch { }
        try
        {
            conn.Dispose();
        }
        catch { }

    }
    /// <summary>
    /// Returns a SQL select-list fragment, not a date. iDate is pasted verbatim as a column name or
    /// SQL expression into each day(), month() and year() call, and the result carries the alias
    /// thaidate.
    /// </summary>
    public String ToSqlThaiDate(String iDate)
    {
        String strDate;
        // For example, a value of 2020-03-05 yields day 5, the third month's abbreviation and
        // 2563, joined with spaces.
        strDate = "concat(day(" + iDate + "),' ',";
        strDate = strDate + "if(month(" + iDate + ")=1,'มค.',if(month(" + iDate + ")=2,'กพ.',if(month(" + iDate + ")=3,'มีค.',";
        strDate = strDate + " if(month(" + iDate + ")=4,'เมย.',if(month(" + iDate + ")=5,'พค.',";
        strDate = strDate + " if(month(" + iDate + ")=6,'มิย.',if(month(" + iDate + ")=7,'กค.',";
        strDate = strDate + " if(month(" + iDate + ")=8,'สค.',if(month(" + iDate + ")=9,'กย.',";
        strDate = strDate + " if(month(" + iDate + ")=10,'ตค.',if(month(" + iDate + ")=11,'พย.',";
        // The twelve nested if() calls fall through to '' when no month matches. 543 is added to
        // the year before it is cast to text.
        strDate = strDate + " if(month(" + iDate + ")=12,'ธค.','')))))))))))),cast(year(" + iDate + ")+543 as char))  as thaidate";
        return strDate;
    }
    /// <summary>
    /// Executes a non-query on the 149 server. Returns 1 on success and 0 for an empty command; on
    /// other errors it returns 0 unless the error text marks the error as acceptable.
    /// </summary>
    public int mycmd149server(string isql)
    {
        if (isql != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sql149connect());

                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = isql;
                cmd.CommandTimeout = 1500;
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                return 1;
            }
            catch (Exception ex)
            {
                int ichk = 0;
                // Error messages starting with "Duplicate" or "Delete", in any case, count as
                // success. For example, "Duplicate entry '5' for key 'PRIMARY'" returns 1, so a
                // repeated insert is treated as done.
                if (ex.Message.Substring(0, 9).ToUpper() == "DUPLICATE")
                {
                    ichk = 1;
                }
                if (ex.Message.Substring(0, 6).ToUpper() == "DELETE")
                {
                    ichk = 1;
                }
                return ichk;
            }
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Same contract as mycmd149server, run on the main server.
    /// </summary>
    public int mycmdserver(string isql)
    {
        if (isql != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sqlconnect());
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = isql;
                cmd.CommandTimeout = 1500;
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                return 1;
            }
            catch (Exception ex)
            {
                int ichk = 0;
                if (ex.Message.Substring(0, 9).ToUpper() == "DUPLICATE")
                {
                    ichk = 1;
                }
                if (ex.Message.Substring(0, 6).ToUpper() == "DELETE")
                {
                    ichk = 1;
                }
                return ichk;
            }
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Executes a non-query on the Himpro server. Returns 1 on success and 0 for an empty command
    /// or any error, with no special handling of duplicates.
    /// </summary>
    public int mycmdhimpro(string isql)
    {
        if (isql != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sqlhimproconnect());
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = isql;
                cmd.Connection = conn;
                // The timeout follows the global MySql2Net setting: 500 seconds when it is 1,
                // otherwise 1000.
                if (bglobal.MySql2Net == 1)
                {
                    cmd.CommandTimeout = 500;
                }
                else
                {
                    cmd.CommandTimeout = 1000;
                }
                cmd.ExecuteNonQuery();
                conn.Close();
                cmd.Dispose();
                cmd = null;
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Same contract as mycmd149server, run on the HDC server.
    /// </summary>
    public int mycmdHDCserver(string isql)
    {
        if (isql != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sqlHDCconnect());
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 1500;
                cmd.CommandText = isql;
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                return 1;
            }
            catch (Exception ex)
            {
                int ichk = 0;
                if (ex.Message.Substring(0, 9).ToUpper() == "DUPLICATE")
                {
                    ichk = 1;
                }
                if (ex.Message.Substring(0, 6).ToUpper() == "DELETE")
                {
                    ichk = 1;
                }
                return ichk;
            }
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Same contract as mycmd149server, run on the Epid server.
    /// </summary>
    public int mycmdEpidserver(string isql)
    {
        if (isql != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sqlepidconnect());
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 1500;
                cmd.CommandText = isql;
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
                cmd.Dispose();
                return 1;
            }
            catch (Exception ex)
            {
                int ichk = 0;
                if (ex.Message.Substring(0, 9).ToUpper() == "DUPLICATE")
                {
                    ichk = 1;
                }
                if (ex.Message.Substring(0, 6).ToUpper() == "DELETE")
                {
                    ichk = 1;
                }
                return ichk;
            }
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Runs a query on the Himpro server with optional parameters. Whenever it returns, the DataSet
    /// holds at least one table, so callers can index Tables[0] or the result name without
    /// checking.
    /// </summary>
    public DataSet BdsHimproServer(string iSQL, string iRsName, params MySqlParameter[] iParams)
    {
        // An empty result name falls back to "s", which is also the name the placeholder table
        // then gets.
        if (iRsName == "")
            iRsName = "s";
        MySqlConnection conn;
        conn = new MySqlConnection(sqlhimproconnect());
        DataSet ds = new DataSet();
        if (iSQL != "")
        {
            if (conn.State == ConnectionState.Closed)
            {
                // An open failure is ignored here; the first ExecuteNonQuery below then throws and
                // the error is logged.
                try
                {
                    conn.Open();
                }
                catch { }
            }
            try
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;
                // Both branches give 1200 seconds.
                if (bglobal.MySql2Net == 1)
                {
                    cmd.CommandTimeout = 1200;
                }
                else
                {
                    cmd.CommandTimeout = 1200;
                }
                // These two statements set the server-wide init_connect variable, so the second
                // replaces the first and only SET NAMES tis620 remains for new connections. The
                // account needs the right to set global variables; otherwise the whole query step
                // fails and is logged.
                cmd.CommandText = "SET GLOBAL init_connect='SET collation_connection = tis620_thai_ci' ";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "SET GLOBAL init_connect='SET NAMES tis620' ";
                cmd.ExecuteNonQuery();

                datacenter bd = new datacenter();
                bd.start();
                // intSetChar620 from datacenter decides whether this session itself also switches
                // to tis620.
                if (bd.intSetChar620 == 1)
                {
                    cmd.CommandText = "SET NAMES tis620";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = iSQL;
                // Parameters are bound by name, so iSQL must refer to them by the names given in
                // each MySqlParameter.
                cmd.Parameters.AddRange(iParams);
                MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);

                myDA.Fill(ds, iRsName);
                conn.Close();
                cmd.Dispose();
                cmd = null;
            }
            catch (Exception ex)
            {
                // The error is written to Err_him with a timestamp.
                new datacenter().CreateTextFile("Err_him", DateTime.Now.ToString() + " : err " + ex.Message, "", true);
            }
        }
        // On an empty iSQL or any failure the DataSet has no tables, so a placeholder table named
        // iRsName is added. It has one string column, "data", and no rows.
        if (ds.Tables.Count == 0)
        {
            ds.Tables.Add(new DataTable());
            ds.Tables[0].TableName = iRsName;
            ds.Tables[0].Columns.Add("data", typeof(string));
        }
        return ds;
    }
    /// <summary>
    /// Adds table iRsName to the caller's DataSet from the Himpro server with no error handling.
    /// Any open or query failure is thrown to the caller.
    /// </summary>
    public void BdsHimproDsMoreTable(string iSQL, string iRsName, DataSet ds)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(sqlhimproconnect());
        conn.Open();
        MySqlCommand cmd = new MySqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = iSQL;
        cmd.Connection = conn;
        MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
        myDA.Fill(ds, iRsName);
        conn.Close();
        conn.Dispose();
        cmd.Dispose();
        conn = null;
        cmd = null;
        myDA.Dispose();
        myDA = null;
    }
    /// <summary>
    /// Executes a non-query on the rep server. Returns 1 on success, and 0 on empty input or any
    /// error.
    /// </summary>
    public int mycmdrep(string isql)
    {
        if (isql != "")
        {
            try
            {
                MySqlConnection conn = new MySqlConnection(sqlrepconnect());

                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = isql;
                cmd.Connection = conn;
                if (bglobal.MySql2Net == 1)
                {
                    cmd.CommandTimeout = 500;
                }
                else
                {
                    cmd.CommandTimeout = 1000;
                }
                cmd.ExecuteNonQuery();
                conn.Close();
                cmd.Dispose();
                cmd = null;
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Runs a query on the rep server. Errors are swallowed and may leave the DataSet empty, and no
    /// placeholder table is added.
    /// </summary>
    public DataSet BdsRepServer(string iSQL, string iRsName)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(sqlrepconnect());
        DataSet ds = new DataSet();
        if (iSQL != "")
        {
            if (conn.State == ConnectionState.Closed)
            {
                try
                {
                    conn.Open();
                }
                catch { }
            }
            try
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = iSQL;
                cmd.Connection = conn;
                // The timeout is 500 seconds when MySql2Net is 1, otherwise 5000.
                if (bglobal.MySql2Net == 1)
                {
                    cmd.CommandTimeout = 500;
                }
                else
                {
                    cmd.CommandTimeout = 5000;
                }
                MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);

                myDA.Fill(ds, iRsName);
                conn.Close();
                conn = null;
                conn.Dispose(); cmd.Dispose();
                cmd = null;
                myDA.Dispose();
                myDA = null;
            }
            catch
            {
            }
        }
        return ds;
    }
    public void BdsRepDsMoreTable(string iSQL, string iRsName, DataSet ds)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(sqlrepconnect());
        conn.Open();
        MySqlCommand cmd = new MySqlCommand();
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = iSQL;
        cmd.Connection = conn;
        MySqlDataAdapter myDA = new MySqlDataAdapter(cmd);
        try
        {
            myDA.Fill(ds, iRsName);
        }
        catch { }
        try
        {
            conn.Close();
        }
        catch { }
        try
        {
            conn.Dispose(); cmd.Dispose();
            conn = null;
            cmd = null;
        }
        catch { };
        try
        {
            myDA.Dispose();
            myDA = null;
        }
        catch { };
    }
    /// <summary>
    /// Builds a select list for strTableName in which every DateTime column is cast to char under
    /// its own name. The type HIMPRO reads the schema from the Himpro server; any other value reads
    /// it from the main server.
    /// </summary>
    public string ToFiledNameSql(string strTableName, string strTypeServer)
    {
        DataSet ds = new DataSet();
        // The condition 1>2 is never true, so the query returns the column metadata with no rows.
        string strsql = "select * from " + strTableName + " where 1>2 ";

        if (strTypeServer == "HIMPRO")
        {
            ds = BdsHimproServer(strsql, "chk");
        }
        else
        {
            ds = BdsServer(strsql, "chk");
        }
        DataTable dtb = ds.Tables["chk"];
        String strField = "";
        String strFieldbf = "";
        for (int i = 0; i < dtb.Columns.Count; i++)
        {
            // Compares type names, so only columns typed System.DateTime are cast. For example,
            // columns id (int) and vstdate (DateTime) give "id,cast(vstdate as char) vstdate".
            if (dtb.Columns[i].DataType.ToString() == DateTime.Now.GetType().ToString())
            {
                strFieldbf = "cast(" + dtb.Columns[i].ColumnName + " as char) " + dtb.Columns[i].ColumnName + "";
            }
            else
            {
                strFieldbf = dtb.Columns[i].ColumnName;
            }
            strField = strField + "," + strFieldbf;
        }
        // Drops the leading comma; a table with no columns gives "". On the HIMPRO path a failed
        // query still yields BdsHimproServer's placeholder table, so the result is then "data".
        if (strField.Length > 1)
        {
            strField = strField.Substring(1);
        }
        else
        {
            strField = "";
        }
        return strField;
    }

    /// <summary>
    /// Bulk-loads a file into strTable on the main server, skipping its first line as a header.
    /// LOCAL means the client reads the file at strFilePath. There is no try block, so any failure
    /// is thrown to the caller, and a return of 1 means the load ran.
    /// </summary>
    public int FileToDatabaseServer21(string strFilePath, string strTable)
    {
        string strsql = "LOAD DATA LOCAL INFILE '" + strFilePath + "' INTO TABLE " + strTable + " IGNORE 1 LINES";
        int intRecord = 0;
        MySqlConnection msqlConnect = new MySqlConnection(sqlconnect());
        msqlConnect.Open();
        MySqlCommand msqlCommand = new MySqlCommand();
        msqlCommand = new MySqlCommand(strsql, msqlConnect);
        msqlCommand.ExecuteNonQuery();
        msqlConnect.Close();
        intRecord = 1;
        msqlConnect.Close();
        return intRecord;
    }

    /// <summary>
    /// Runs the same bulk load into the HDC server and returns 0 if the load fails. Opening the
    /// connection sits outside the try, so open failures still reach the caller.
    /// </summary>
    public int FileToDatabaseServerHDC(string strFilePath, string strTable)
    {
        int intRecord = 0;
        MySqlConnection msqlConnect = new MySqlConnection(sqlHDCconnect());
        msqlConnect.Open();
        MySqlCommand msqlCommand = new MySqlCommand();
        try
        {
            string strsql = "LOAD DATA LOCAL INFILE '" + strFilePath + "' INTO TABLE " + strTable + " IGNORE 1 LINES";
            msqlCommand = new MySqlCommand(strsql, msqlConnect);
            msqlCommand.ExecuteNonQuery();
            msqlConnect.Close();
            intRecord = 1;

        }
        catch
        {
            msqlConnect.Close();
        }
        return intRecord;
    }

    /// <summary>
    /// Applies str_alter to a copy of itable and swaps the copy in. It creates itable_new like
    /// itable, copies all rows, alters the copy, renames itable to itable_old and the copy to
    /// itable, then drops itable_old. Returns true only if every step succeeds; otherwise it logs
    /// to Err_alter and returns false.
    /// </summary>
    public bool altertable_him(string itable, string str_alter)
    {
        string str_field = "";
        bool b = false;
        string strsql = "";
        string ichange_name = itable + "_new";
        string ichange_name2 = itable + "_old";

        // The column names come from desc, run on a separate bsql instance that keeps its own ping
        // state.
        DataSet dship = new bsql().BdsHimproServer("desc " + itable, "s");
        for (int i = 0; i < dship.Tables[0].Rows.Count; i++)
        {
            str_field = str_field + "," + dship.Tables[0].Rows[i]["field"].ToString();
        }
        // Strips the leading comma. If desc returned no rows, the string is empty and this throws
        // before any connection is opened.
        str_field = str_field.Substring(1);
        MySqlConnection msqlConnect = new MySqlConnection(sqlhimproconnect());
        msqlConnect.Open();
        MySqlCommand msqlCommand = new MySqlCommand();
        msqlCommand.CommandType = CommandType.Text;
        msqlCommand.Connection = msqlConnect;
        try
        {
            strsql = "DROP TABLE IF EXISTS " + ichange_name;
            msqlCommand.CommandText = strsql;
            msqlCommand.ExecuteNonQuery();
            // CREATE TABLE ... LIKE copies the column order, so the column list built from desc
            // lines up with SELECT * from the original.
            strsql = "CREATE TABLE " + ichange_name + " LIKE " + itable;
            msqlCommand.CommandText = strsql;
            msqlCommand.ExecuteNonQuery();
            strsql = "INSERT INTO " + ichange_name + " (" + str_field + ")  SELECT * FROM " + itable;
            msqlCommand.CommandText = strsql;
            msqlCommand.ExecuteNonQuery();

            // Only the copy is altered, so a failing alter leaves itable as it was. itable_new
            // then stays until the next call drops it.
            strsql = "ALTER TABLE " + ichange_name + " " + str_alter + " ";
            msqlCommand.CommandText = strsql;
            msqlCommand.ExecuteNonQuery();

            strsql = "DROP TABLE IF EXISTS " + ichange_name2;
            msqlCommand.CommandText = strsql;
            msqlCommand.ExecuteNonQuery();

            // A single RENAME TABLE statement renames both tables together, so there is no moment
            // when itable is missing.
            strsql = "RENAME TABLE " + itable + " TO " + ichange_name2 + ", " + ichange_name + " TO " + itable + "";
            msqlCommand.CommandText = strsql;
            msqlCommand.ExecuteNonQuery();

            strsql = "DROP TABLE " + ichange_name2;
            msqlCommand.CommandText = strsql;
            msqlCommand.ExecuteNonQuery();
            b = true;
        }
        catch
        {
            new datacenter().CreateTextFile("Err_alter", DateTime.Now.ToString() + " : ไม่สามารถ " + str_alter + " ตาราง " + itable, "", true);
        }
        msqlConnect.Close();
        msqlCommand.Dispose();
        msqlCommand = null;
        return b;
    }
    /// <summary>
    /// Returns true when itable has a column named exactly ifield.
    /// </summary>
    public bool chkfieldfromtablehimpro(string itable, string ifield)
    {
        bool b = false;
        // DESC with a column argument lists only the matching columns. The name is escaped before
        // it is quoted into the statement.
        DataSet dship = new bsql().BdsHimproServer("desc " + itable + " '" + MySqlHelper.EscapeString(ifield ?? "") + "'", "s");
        try
        {
            // The first cell of the first row holds the column name, and the comparison is
            // case-sensitive. When no column matches, Rows[0] throws and the catch leaves the
            // result false.
            if (dship.Tables[0].Rows[0][0].ToString() == ifield)
            {
                b = true;
            }
        }
        catch { }
        return b;
    }
    /// <summary>
    /// Runs a whole SQL file on the Himpro server as a script. Returns 1 on success, or 0 after
    /// logging to Err_import.
    /// </summary>
    public int import2himpro_sql(string ifile_sql)
    {
        int ilast = 0;

        try
        {
            MySqlConnection conn = new MySqlConnection(sqlhimproconnect());
            MySqlScript script = new MySqlScript(conn, File.ReadAllText(ifile_sql));
            // Statements in the file must be separated by $$ rather than semicolons, which lets
            // stored-routine bodies contain semicolons.
            script.Delimiter = "$$";
            script.Execute();
            ilast = 1;
        }
        catch
        {
            new datacenter().CreateTextFile("Err_import", DateTime.Now.ToString() + " : ไม่สามารถนำเข้า " + ifile_sql + " ได้", "", true);
        }
        return ilast;
    }
}
