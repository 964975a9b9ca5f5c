/*
 * Loads shared lookup tables into the static DataSets of bglobal and opens report files for
 * viewing or design. Any exception from report loading, viewing or design is swallowed.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

    public class bpub1
    {
        static public string LoginName = "";
        static public string appNameRun = "";

        public void runconfighos()
        {
            // The empty DataSet made here is replaced at once by the first query's result.
            DataSet dt_hos = new DataSet();
            // The local clock's year is appended without quotes. The query runs again each time
            // runconfighos is called, so later calls read the year current at that time.
            dt_hos = new bsql().BdsHimproServer("select * from hosdata.docno where code='HN' and year=" + System.DateTime.Now.Year.ToString(), "docno");
            bglobal.ds_ConfigHos = dt_hos;
            // Reassigning dt_hos does not change ds_ConfigHos, which keeps its own reference to
            // the earlier result.
            dt_hos = new bsql().BdsHimproServer("select * from hos.roomno", "roomno");
            bglobal.ds_RoomNo = dt_hos;
            dt_hos = new bsql().BdsHimproServer("select * from hos.codeinhos", "codeinhos");
            bglobal.ds_CodeinHos = dt_hos;
            dt_hos = new bsql().BdsHimproServer("select * from hos.titles", "titles");
            bglobal.ds_Title = dt_hos;
        }
        /// <summary>
        /// Loads the report file at ireport and shows it modally; the empty catch means a missing
        /// or unreadable file yields no message.
        /// </summary>
        public void printreport(string ireport)
        {
            try
            {
                Stimulsoft.Report.StiReport srep = new Stimulsoft.Report.StiReport();
                srep.Load(ireport);
                srep.Show(true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same loading as printreport, but opens the report designer, and errors are silenced the
        /// same way.
        /// </summary>
        public void designreport(string ireport)
        {
            try
            {
                Stimulsoft.Report.StiReport srep = new Stimulsoft.Report.StiReport();
                srep.Load(ireport);
                srep.Design();
            }
            catch
            {
            }
        }   
    }
