/*
 * Holds process-wide state in static fields and properties, so any form or helper can read and
 * write it without passing objects around. Every property simply wraps its private static field,
 * with no checks or locking. Strings start empty, numbers at zero and flags false, while the
 * DataSets, frxname and PathDash stay null until something assigns them. The hospital lookup
 * tables are filled here by bpub1.runconfighos.
 */
using System.Windows.Forms;
using System.Data;

class bglobal
{
    /// <summary>
    /// Backing field for MySql2Net; it starts at 0 until assigned.
    /// </summary>
    static private int inet;
    static public string rep_online_version = "";
    static public int intAmo = 0;
    static public string strFileName = "";
    static public string strZipName = "";
    static public int int_chk_over = 0;
    static public int intCurrentId = 0;

    static public int MySql2Net
    {
        get { return inet; }
        set { inet = value; }
    }
    /// <summary>
    /// Stays null until a caller assigns it, so readers of ds_Pub1 must allow for null.
    /// </summary>
    static private DataSet dsPub;
    static public DataSet ds_Pub1
    {
        get { return dsPub; }
        set { dsPub = value; }
    }
    static private DataSet dsPub2;
    static public DataSet ds_Pub2
    {
        get { return dsPub2; }
        set { dsPub2 = value; }
    }
    static private DataSet dsConfigHos;
    /// <summary>
    /// Set by runconfighos to the docno rows for code HN and the current year, so it can be null or
    /// an empty table before that runs.
    /// </summary>
    static public DataSet ds_ConfigHos
    {
        get { return dsConfigHos; }
        set { dsConfigHos = value; }
    }
    /// <summary>
    /// Backing field for chkconnect; it stays false until code sets it.
    /// </summary>
    static private bool chk = false;
    static public bool chkconnect
    {
        get { return chk; }
        set { chk = value; }
    }
    static public bool chkMainOn = false;
    static private string  idata = "";
    static public string pubData2Dc
    {
        get { return idata; }
        set { idata = value; }
    }
    static private string ipcucode = "";
    static public string pubhoscode
    {
        get { return ipcucode; }
        set { ipcucode = value; }
    }
    static private string  iserver = "";
    static public string pubserver
    {
        get { return iserver; }
        set { iserver = value; }
    }
    static private string ilabculturecode = "";
    static public string tblabculturecode
    {
        get { return ilabculturecode; }
        set { ilabculturecode = value; }
    }
    static private DataSet dsRoomNo;
    /// <summary>
    /// Filled by runconfighos from hos.roomno; until then it is null.
    /// </summary>
    static public DataSet ds_RoomNo
    {
        get { return dsRoomNo; }
        set { dsRoomNo = value; }
    }
    static private DataSet dsCodeinHos;
    static public DataSet ds_CodeinHos
    {
        get { return dsCodeinHos; }
        set { dsCodeinHos = value; }
    }
    static private DataSet dsTitle;
    static public DataSet ds_Title
    {
        get { return dsTitle; }
        set { dsTitle = value; }
    }
    static private string strfrx;
    static public string frxname
    {
        get { return strfrx; }
        set { strfrx = value; }
    }
    static private string strPathDash;
    static public string PathDash
    {
        get { return strPathDash; }
        set { strPathDash = value; }
    }
    /// <summary>
    /// Backing field for chkSleep; with no assignment it reads 0.
    /// </summary>
    static private int intSleep;
    static public int chkSleep
    {
        get { return intSleep; }
        set { intSleep = value; }
    }
}
