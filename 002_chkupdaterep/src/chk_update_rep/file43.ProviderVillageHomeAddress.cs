/*
 * Exports provider, village, home, address and per-visit charge data from the database server into
 * local DataSet tables, one worker thread per export. Each start_ method creates a progress
 * delegate and then a thread that runs the matching run_ method. That run_ method runs its query
 * and stores the row count in an intAmo_ field. It then builds one output row per source row, or
 * per charge group, adds it to a ds_ table and, when chk_send2hdc is checked, also saves it to the
 * matching hdc table. After rows the worker calls Invoke so the show_ method updates the label and
 * progress bar on the UI thread, then it sends the full count and aborts its own thread. The
 * intAmo_ fields, ds_ tables, strPcuCode and the strDate1 to strDate2 range are shared with the
 * rest of the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using MySql.Data.MySqlClient;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace chk_update_rep
{
    public partial class file43 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on the UI thread through dlg_provider and shows progress against intAmo_provider,
        /// which run_provider sets before its first call. With 1234 of 5000 done the text reads
        /// "1,234 / 5,000". Once i equals the total it reads "= 5,000", and a run that found no
        /// rows shows "= 0".
        /// </summary>
        private void show_provider(int i)
        {
            if (i != intAmo_provider)
            {
                txt_provider.Text = i.ToString("#,##0") + " / " + intAmo_provider.ToString("#,##0");
            }
            else
            {
                txt_provider.Text = "= " + i.ToString("#,##0");
            }
            // Maximum is set before Value because a ProgressBar throws when Value lies outside
            // Minimum..Maximum. The guard skips any count above the total for the same reason.
            p_provider.Maximum = intAmo_provider;
            if (i <= intAmo_provider) p_provider.Value = i;
        }
        /// <summary>
        /// Reads every row of hosdata.user, maps each into the first table of ds_provider,
        /// optionally sends it to hdc.provider, and reports progress. The provider type is the
        /// std_code of the first hos.userposition row whose posCode equals the user's position, so
        /// a user with no match gets an empty PROVIDERTYPE.
        /// </summary>
        private void run_provider()
        {
            // The dates are cast to text so the loop can strip their separators itself. d_update
            // comes from the database clock as 14 digits, year through seconds, so every row of
            // one run shares nearly the same stamp.
            string strSQL = "select a.userid,a.prename,a.username,cast(a.dob as char) as birth,a.sex,a.regist_no as REGISTERNO,"
            + "cast(a.movein as char) as startdate,cast(a.moveout as char) as outdate,date_format(now(),'%Y%m%d%H%i%S') d_update,a.cid ,"
            + "a.fname,a.lname,(select std_code from hos.userposition where posCode=a.position limit 1) as std_code "
            + "from hosdata.user a ;";
            // The query text is passed to datacenter.CreateTextFile under a fixed name before the
            // query runs.
            new datacenter().CreateTextFile("1provider.txt", strSQL, "", true);
            int i = 0;
            DataSet theDs = new bsql().BdsHimproServer(strSQL, "provider");
            // intAmo_provider must be set before the first progress callback, since show_provider
            // reads it for both the text and the bar's maximum.
            intAmo_provider = theDs.Tables["provider"].Rows.Count;


            // With no rows the loop is skipped, but the final progress call below still runs.
            if (theDs.Tables["provider"].Rows.Count != 0)
            {
                for (int j = 0; j < intAmo_provider; j++)
                {
                    try
                    {
                        // Each column copy below has its own try, so one bad or absent column
                        // leaves only that field unset while the row is still kept.
                        DataRow newrow = ds_provider.Tables[0].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        newrow["provider"] = theDs.Tables[0].Rows[j]["userid"].ToString();
                        try { newrow["prename"] = theDs.Tables[0].Rows[j]["prename"].ToString(); }
                        catch { }
                        try { newrow["REGISTERNO"] = theDs.Tables[0].Rows[j]["REGISTERNO"].ToString(); }
                        catch { }
                        try { newrow["CID"] = theDs.Tables[0].Rows[j]["CID"].ToString(); }
                        catch { }
                        try { newrow["sex"] = theDs.Tables[0].Rows[j]["sex"].ToString(); }
                        catch { }
                        // A zero date is emptied first and the dashes are dropped after, so
                        // YYYY-MM-DD becomes YYYYMMDD. Reversing the two steps would leave
                        // 00000000 instead of an empty value.
                        try { newrow["startdate"] = theDs.Tables[0].Rows[j]["startdate"].ToString().Replace("0000-00-00", "").Replace("-", ""); }
                        catch { }
                        try { newrow["outdate"] = theDs.Tables[0].Rows[j]["outdate"].ToString().Replace("0000-00-00", "").Replace("-", ""); }
                        catch { }
                        try { newrow["name"] = theDs.Tables[0].Rows[j]["fname"].ToString(); }
                        catch { }
                        try { newrow["lname"] = theDs.Tables[0].Rows[j]["lname"].ToString(); }
                        catch { }
                        try
                        {
                            // When fname is empty the name comes from username, split at its first
                            // space: "Ann Lee" gives name "Ann" and lname " Lee", because
                            // Substring(ix) keeps the space. With no space, or a space at position
                            // 0, the whole username goes to name and lname keeps whatever was
                            // copied above.
                            if (newrow["name"].ToString() == "")
                            {
                                string na = theDs.Tables[0].Rows[j]["username"].ToString();
                                int ix = na.IndexOf(" ");
                                if (ix > 0)
                                {
                                    newrow["name"] = theDs.Tables[0].Rows[j]["username"].ToString().Substring(0, ix);
                                    newrow["lname"] = theDs.Tables[0].Rows[j]["username"].ToString().Substring(ix);
                                }
                                else
                                {
                                    newrow["name"] = na;
                                }
                            }
                        }
                        catch { }
                        try
                        {
                            // std_code from the subquery becomes PROVIDERTYPE. A NULL result reads
                            // as an empty string because DBNull.ToString returns "".
                            newrow["PROVIDERTYPE"] = theDs.Tables[0].Rows[j]["std_code"].ToString();
                        }
                        catch { }
                        // birth gets the same zero-date and dash handling as startdate and
                        // outdate.
                        try { newrow["birth"] = theDs.Tables[0].Rows[j]["birth"].ToString().Replace("0000-00-00", "").Replace("-", ""); }
                        catch { }
                        // Unlike the fields above, this copy has no inner try, so a failure here
                        // drops the whole row through the outer catch.
                        newrow["d_update"] = theDs.Tables[0].Rows[j]["d_update"].ToString();
                        try
                        {
                            // The send shares a try with Rows.Add, so a row the local table
                            // rejects is not sent either. The village, home, address and charge
                            // exports send even when Add fails.
                            ds_provider.Tables[0].Rows.Add(newrow);
                            if (chk_send2hdc.Checked)
                            {
                                // Clone copies only the schema, so ndt holds just this one row
                                // when it goes to savetoHimpro. That makes one save call per row.
                                DataTable ndt = ds_provider.Tables[0].Clone();
                                ndt.ImportRow(newrow);
                                new datacenter().savetoHimpro(ndt, "hdc.provider", "3", "1", 1);
                            }
                        }
                        catch { }
                    }
                    catch { }
                    // i counts every attempted row, skipped ones included, so the bar still
                    // reaches the total when rows fail.
                    i++;
                    // Invoke runs show_provider on the UI thread and waits for it. Any error
                    // there, such as one raised once the form has closed, is swallowed and the
                    // loop goes on.
                    try { this.Invoke(dlg_provider, new object[] { i }); }
                    catch { }
                    // Sleeping one millisecond yields the processor between rows.
                    System.Threading.Thread.Sleep(1);
                }
            }

            // A last call with the full count switches the display to the "= total" form, even
            // when the table was empty.
            try { this.Invoke(dlg_provider, new object[] { intAmo_provider }); }
            catch { }
            // The worker ends by aborting its own thread, so this stays the final step.
            t_provider.Abort();

        }

        /// <summary>
        /// dlg_village is created before the thread starts because run_village invokes it for every
        /// row. Errors while creating or starting the thread are swallowed, which leaves the
        /// village display unchanged.
        /// </summary>
        private void start_village()
        {
            dlg_village = new DelegateSub(show_village);
            try
            {
                t_village = new Thread(new ThreadStart(run_village));
            }
            catch { }
            try
            {
                t_village.Start();
            }
            catch { }
        }
        /// <summary>
        /// Uses the same display rule as show_provider, measured against intAmo_village: partial
        /// counts as "done / total", the finished count as "= total".
        /// </summary>
        private void show_village(int i)
        {
            if (i != intAmo_village)
            {
                txt_village.Text = i.ToString("#,##0") + " / " + intAmo_village.ToString("#,##0");
            }
            else
            {
                txt_village.Text = "= " + i.ToString("#,##0");
            }
            p_village.Maximum = intAmo_village;
            if (i <= intAmo_village) p_village.Value = i;
        }
        /// <summary>
        /// Copies every hos.village row into ds_village and adds per-village counts of schools and
        /// temples. Two extra queries run for each village, so the village count sets the number of
        /// round trips.
        /// </summary>
        private void run_village()
        {
            string strSQL = " select * from hos.village ";
            new datacenter().CreateTextFile("1village.txt", strSQL, "", true);
            int i = 0;
            DataSet theDs = new bsql().BdsHimproServer(strSQL, "village");
            // This is the total that show_village displays and uses for the bar's maximum.
            intAmo_village = theDs.Tables["village"].Rows.Count;
            if (theDs.Tables["village"].Rows.Count != 0)
            {

                for (int j = 0; j < intAmo_village; j++)
                {
                    try
                    {
                        // The whole row is built inside one try, so a failed school or temple
                        // query skips that village but still advances the counter.
                        DataRow newrow = ds_village.Tables["village"].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        newrow["vid"] = theDs.Tables[0].Rows[j]["villid"].ToString();
                        // Removing dashes, colons and spaces from the ToMysqlDatetime text leaves
                        // only its digits. Each village is stamped with the time of its own
                        // export, not with a value read from the database.
                        newrow["d_update"] = new butil1().ToMysqlDatetime(DateTime.Now).Replace("-", "").Replace(":", "").Replace(" ", "");
                        // Schools are counted by sc_max_class: SM1 rows go into p6 for NPSCHOOL
                        // and SM2 rows into m3 for NSSCHOOL. An aggregate without GROUP BY returns
                        // one row even when the village has no schools, so Rows[0] exists; its
                        // sums are then NULL and reach strtoint as empty text.
                        DataSet theDss = new bsql().BdsHimproServer("select sum(if(sc_max_class='SM1',1,0)) as p6,sum(if(sc_max_class='SM2',1,0)) as m3  from pcu.school where villcode='" + newrow["vid"].ToString() + "'", "s");
                        newrow["NPSCHOOL"] = new butil1().strtoint(theDss.Tables[0].Rows[0]["p6"].ToString());
                        newrow["NSSCHOOL"] = new butil1().strtoint(theDss.Tables[0].Rows[0]["m3"].ToString());
                        // count(*) returns 0, not NULL, when a village has no temples.
                        DataSet theDst = new bsql().BdsHimproServer("select count(*) tp from pcu.temple where villcode='" + newrow["vid"].ToString() + "'", "s");
                        newrow["NTEMPLE"] = new butil1().strtoint(theDst.Tables[0].Rows[0]["tp"].ToString());
                        // Add has its own try here, so the row is still sent to hdc.village when
                        // the local table rejects it.
                        try
                        {
                            ds_village.Tables[0].Rows.Add(newrow);
                        }
                        catch { }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable ndt = ds_village.Tables[0].Clone();
                            ndt.ImportRow(newrow);
                            new datacenter().savetoHimpro(ndt, "hdc.village", "3", "1", 1);
                        }
                    }
                    catch { }
                    i++;
                    try { this.Invoke(dlg_village, new object[] { i }); }
                    catch { }
                    System.Threading.Thread.Sleep(1);

                }
            }
            try { this.Invoke(dlg_village, new object[] { intAmo_village }); }
            catch { }
            t_village.Abort();
            // end village
        }
        /// <summary>
        /// Sets up the home export the same way start_village does: the delegate first, then the
        /// thread.
        /// </summary>
        private void start_home()
        {
            dlg_home = new DelegateSub(show_home);
            try
            {
                t_home = new Thread(new ThreadStart(run_home));
            }
            catch { }
            try
            {
                t_home.Start();
            }
            catch { }
        }
        /// <summary>
        /// Shows home progress against intAmo_home, with the same text and bar rules as the other
        /// show_ methods.
        /// </summary>
        private void show_home(int i)
        {
            if (i != intAmo_home)
            {
                txt_home.Text = i.ToString("#,##0") + " / " + intAmo_home.ToString("#,##0");
            }
            else
            {
                txt_home.Text = "= " + i.ToString("#,##0");
            }
            p_home.Maximum = intAmo_home;
            if (i <= intAmo_home) p_home.Value = i;
        }
        /// <summary>
        /// Exports pcu.house rows whose update date falls within the chosen range into ds_home, and
        /// optionally into hdc.home, one row at a time.
        /// </summary>
        private void run_home()
        {
            // villcode holds changwat, amphur, tambon and moo, two digits each.
            string strSQL = "select a.*,left(a.villcode,2) a_changwat,mid(a.villcode,3,2) a_amphur,mid(a.villcode,5,2) a_tambon,mid(a.villcode,7,2) a_village,concat(year(a.outdate),date_format(a.outdate,'%m%d')) a_outdate,concat(year(a.d_update),date_format(a.d_update,'%m%d%H%i%S')) a_d_update from pcu.house a where date(a.d_update) between @date1 and @date2 ";
            new datacenter().CreateTextFile("1home.txt", strSQL, "", true);
            int i = 0;
            // The range is bound as @date1 and @date2 rather than placed in the SQL text. Because
            // date() drops the time of day from d_update, a house updated late on the end date
            // still matches when the bounds are plain dates.
            DataSet theDs = new bsql().BdsHimproServer(strSQL, "home", new MySqlParameter("@date1", strDate1), new MySqlParameter("@date2", strDate2));
            // This is the total that show_home displays and uses for the bar's maximum.
            intAmo_home = theDs.Tables["home"].Rows.Count;
            if (theDs.Tables["home"].Rows.Count != 0)
            {

                for (int j = 0; j < intAmo_home; j++)
                {
                    try
                    {
                        // Every field copy shares one try, so a single column missing from the
                        // result skips the whole house rather than one field.
                        DataRow newrow = ds_home.Tables["home"].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        // hid is taken from h_code. The area fields use the slices the query cut
                        // from villcode, so villcode 12345678 gives changwat 12, amphur 34, tambon
                        // 56 and village 78.
                        newrow["hid"] = theDs.Tables[0].Rows[j]["h_code"].ToString();
                        newrow["house_id"] = theDs.Tables[0].Rows[j]["house_id"].ToString();
                        newrow["housetype"] = theDs.Tables[0].Rows[j]["housetype"].ToString();
                        newrow["roomno"] = theDs.Tables[0].Rows[j]["roomno"].ToString();
                        newrow["condo"] = theDs.Tables[0].Rows[j]["condo"].ToString();
                        newrow["house"] = theDs.Tables[0].Rows[j]["house"].ToString();
                        newrow["soisub"] = theDs.Tables[0].Rows[j]["soisub"].ToString();
                        newrow["soimain"] = theDs.Tables[0].Rows[j]["soimain"].ToString();
                        newrow["road"] = theDs.Tables[0].Rows[j]["road"].ToString();
                        newrow["villaname"] = theDs.Tables[0].Rows[j]["villaname"].ToString();
                        newrow["village"] = theDs.Tables[0].Rows[j]["a_village"].ToString();
                        newrow["tambon"] = theDs.Tables[0].Rows[j]["a_tambon"].ToString();
                        newrow["amphur"] = theDs.Tables[0].Rows[j]["a_amphur"].ToString();
                        newrow["changwat"] = theDs.Tables[0].Rows[j]["a_changwat"].ToString();
                        newrow["telephone"] = theDs.Tables[0].Rows[j]["telephone"].ToString();
                        newrow["latitude"] = theDs.Tables[0].Rows[j]["latitude"].ToString();
                        newrow["longitude"] = theDs.Tables[0].Rows[j]["longitude"].ToString();
                        newrow["nfamily"] = theDs.Tables[0].Rows[j]["nfamily"].ToString();
                        newrow["locatype"] = theDs.Tables[0].Rows[j]["locatype"].ToString();
                        newrow["vhvid"] = theDs.Tables[0].Rows[j]["vhvid"].ToString();
                        newrow["headid"] = theDs.Tables[0].Rows[j]["headid"].ToString();
                        newrow["toilet"] = theDs.Tables[0].Rows[j]["toilet"].ToString();
                        newrow["water"] = theDs.Tables[0].Rows[j]["water"].ToString();
                        newrow["watertype"] = theDs.Tables[0].Rows[j]["watertype"].ToString();
                        newrow["garbage"] = theDs.Tables[0].Rows[j]["garbage"].ToString();
                        newrow["housing"] = theDs.Tables[0].Rows[j]["housing"].ToString();
                        newrow["durability"] = theDs.Tables[0].Rows[j]["durability"].ToString();
                        newrow["cleanliness"] = theDs.Tables[0].Rows[j]["cleanliness"].ToString();
                        newrow["ventilation"] = theDs.Tables[0].Rows[j]["ventilation"].ToString();
                        newrow["light"] = theDs.Tables[0].Rows[j]["light"].ToString();
                        newrow["watertm"] = theDs.Tables[0].Rows[j]["watertm"].ToString();
                        newrow["mfood"] = theDs.Tables[0].Rows[j]["mfood"].ToString();
                        newrow["bcontrol"] = theDs.Tables[0].Rows[j]["bcontrol"].ToString();
                        newrow["acontrol"] = theDs.Tables[0].Rows[j]["acontrol"].ToString();
                        newrow["chemical"] = theDs.Tables[0].Rows[j]["chemical"].ToString();
                        // The query builds a_outdate as YYYYMMDD and a_d_update as YYYYMMDDHHMMSS.
                        // A NULL date yields DBNull, whose ToString is empty.
                        newrow["outdate"] = theDs.Tables[0].Rows[j]["a_outdate"].ToString();
                        newrow["d_update"] = theDs.Tables[0].Rows[j]["a_d_update"].ToString();
                        try
                        {
                            ds_home.Tables[0].Rows.Add(newrow);
                        }
                        catch { }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable ndt = ds_home.Tables[0].Clone();
                            ndt.ImportRow(newrow);
                            new datacenter().savetoHimpro(ndt, "hdc.home", "3", "1", 1);
                        }
                    }
                    catch { }
                    i++;
                    try { this.Invoke(dlg_home, new object[] { i }); }
                    catch { }
                    System.Threading.Thread.Sleep(1);

                }
            }
            try { this.Invoke(dlg_home, new object[] { intAmo_home }); }
            catch { }
            t_home.Abort();
        }
        /// <summary>
        /// Starts the address export the same way: the delegate first, then the thread running
        /// run_address.
        /// </summary>
        private void start_address()
        {
            dlg_address = new DelegateSub(show_address);
            try
            {
                t_address = new Thread(new ThreadStart(run_address));
            }
            catch { }
            try
            {
                t_address.Start();
            }
            catch { }
        }
        /// <summary>
        /// Shows address progress against intAmo_address, with the same rules as the other show_
        /// methods.
        /// </summary>
        private void show_address(int i)
        {
            if (i != intAmo_address)
            {
                txt_address.Text = i.ToString("#,##0") + " / " + intAmo_address.ToString("#,##0");
            }
            else
            {
                txt_address.Text = "= " + i.ToString("#,##0");
            }
            p_address.Maximum = intAmo_address;
            if (i <= intAmo_address) p_address.Value = i;
        }
        /// <summary>
        /// Builds one address row of type 1 for each patient with a visit in the range. The union
        /// in the subquery removes duplicate hn values, so a patient with many visits still yields
        /// a single row, and hn values starting with x are excluded.
        /// </summary>
        private void run_address()
        {
            // The address of each person with an opd or pcu visit in the range: house number and
            // area codes from pt.pt, the moo and the house details from the person's pcu.house.
            string strSQL = "select a.hn,a.cardid,a.ptaddress,a.pttambon,a.ptamphur,a.ptprovince,mid(p.villcode,7,2) a_village,b.house_id,b.housetype,b.roomno,b.condo,b.soisub,b.soimain,b.road,b.villaname,b.telephone,concat(year(a.date_update),date_format(a.date_update,'%m%d%H%i%S')) a_d_update " +
                " from pt.pt a left join pcu.person p on a.hn=p.p_code left join pcu.house b on p.villcode=b.villcode and p.h_code=b.h_code " +
                " where a.hn in(select hn from opd.opd where regdate between @date1 and @date2 union select hn from pcu.pcu where regdate between @date1 and @date2) and left(a.hn,1)<>'x' ";
            new datacenter().CreateTextFile("1address.txt", strSQL, "", true);
            int i = 0;
            // The left joins keep patients who have no pcu.person or pcu.house match. Their house
            // fields arrive as NULL and become empty text in the row.
            DataSet theDs = new bsql().BdsHimproServer(strSQL, "address", new MySqlParameter("@date1", strDate1), new MySqlParameter("@date2", strDate2));
            intAmo_address = theDs.Tables["address"].Rows.Count;
            if (theDs.Tables["address"].Rows.Count != 0)
            {

                for (int j = 0; j < intAmo_address; j++)
                {
                    try
                    {
                        // All copies share one try, so a failure drops that patient's address but
                        // still advances the counter.
                        DataRow newrow = ds_address.Tables["address"].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        newrow["pid"] = theDs.Tables[0].Rows[j]["hn"].ToString();
                        // Dashes and underscores are removed from cardid, so "12-34_5" becomes
                        // "12345".
                        newrow["cid"] = theDs.Tables[0].Rows[j]["cardid"].ToString().Replace("-", "").Replace("_", "");
                        // 1: the address of the house registration.
                        newrow["ADDRESSTYPE"] = "1";
                        newrow["HOUSE_ID"] = theDs.Tables[0].Rows[j]["house_id"].ToString();
                        newrow["HOUSETYPE"] = theDs.Tables[0].Rows[j]["housetype"].ToString();
                        newrow["ROOMNO"] = theDs.Tables[0].Rows[j]["roomno"].ToString();
                        newrow["CONDO"] = theDs.Tables[0].Rows[j]["condo"].ToString();
                        newrow["HOUSENO"] = theDs.Tables[0].Rows[j]["ptaddress"].ToString();
                        newrow["SOISUB"] = theDs.Tables[0].Rows[j]["soisub"].ToString();
                        newrow["SOIMAIN"] = theDs.Tables[0].Rows[j]["soimain"].ToString();
                        newrow["ROAD"] = theDs.Tables[0].Rows[j]["road"].ToString();
                        newrow["VILLANAME"] = theDs.Tables[0].Rows[j]["villaname"].ToString();
                        // VILLAGE is characters 7 and 8 of the person's villcode. It is empty when
                        // the patient has no pcu.person match.
                        newrow["VILLAGE"] = theDs.Tables[0].Rows[j]["a_village"].ToString();
                        newrow["TAMBON"] = theDs.Tables[0].Rows[j]["pttambon"].ToString();
                        newrow["AMPUR"] = theDs.Tables[0].Rows[j]["ptamphur"].ToString();
                        newrow["CHANGWAT"] = theDs.Tables[0].Rows[j]["ptprovince"].ToString();
                        newrow["TELEPHONE"] = theDs.Tables[0].Rows[j]["telephone"].ToString();
                        newrow["d_update"] = theDs.Tables[0].Rows[j]["a_d_update"].ToString();
                        // When date_update is NULL the query's concat is NULL, so the current time
                        // is used instead, reduced to digits as in the village export.
                        if (newrow["d_update"].ToString() == "") newrow["d_update"] = new butil1().ToMysqlDatetime(DateTime.Now).Replace("-", "").Replace(":", "").Replace(" ", "");
                        try
                        {
                            ds_address.Tables[0].Rows.Add(newrow);
                        }
                        catch { }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable ndt = ds_address.Tables[0].Clone();
                            ndt.ImportRow(newrow);
                            new datacenter().savetoHimpro(ndt, "hdc.address", "3", "1", 1);
                        }
                    }
                    catch { }
                    i++;
                    try { this.Invoke(dlg_address, new object[] { i }); }
                    catch { }
                    System.Threading.Thread.Sleep(1);

                }
            }
            try { this.Invoke(dlg_address, new object[] { intAmo_address }); }
            catch { }
            t_address.Abort();
        }
        /// <summary>
        /// Creates dlg_charge_opd before starting the thread that runs run_charge_opd. Errors while
        /// creating or starting the thread are swallowed.
        /// </summary>
        private void start_charge_opd()
        {
            dlg_charge_opd = new DelegateSub(show_charge_opd);
            try
            {
                t_charge_opd = new Thread(new ThreadStart(run_charge_opd));
            }
            catch { }
            try
            {
                t_charge_opd.Start();
            }
            catch { }
        }
        /// <summary>
        /// Shows charge progress against intAmo_charge_opd, which counts visits rather than charge
        /// rows.
        /// </summary>
        private void show_charge_opd(int i)
        {
            if (i != intAmo_charge_opd)
            {
                txt_charge_opd.Text = i.ToString("#,##0") + " / " + intAmo_charge_opd.ToString("#,##0");
            }
            else
            {
                txt_charge_opd.Text = "= " + i.ToString("#,##0");
            }
            p_charge_opd.Maximum = intAmo_charge_opd;
            if (i <= intAmo_charge_opd) p_charge_opd.Value = i;
        }
        /// <summary>
        /// Builds charge rows for each visit in the range. For each visit, a second query totals
        /// the ordered dental, drug, lab, x-ray and other items by charge code, and each code
        /// becomes one row in ds_charge_opd.
        /// </summary>
        private void run_charge_opd()
        {
            try
            {
                // When sending, rows already in hdc.charge_opd for this hospcode and range are
                // deleted first, so a rerun replaces the range instead of adding to it. The delete
                // must come before the per-row saves below, and a failure here is swallowed while
                // the export continues.
                if (chk_send2hdc.Checked)
                {
                    new bsql().mycmdhimpro("delete from hdc.charge_opd where hospcode='" + sqlstr(strPcuCode) + "' and date_serv between '" + strDate1 + "' and '" + strDate2 + "' ");
                }
            }
            catch { }
            // The first half of the union takes every opd.opd visit in the range, and the second
            // only pcu.pcu visits whose pcucode is strPcuCode. s_regdate is the visit date as
            // YYYY-MM-DD; it matches the order tables and later gives DATE_SERV.
            string strSQL = "select p.typearea,a.result,a.timereg,a.sign,a.temper,a.pulse,a.respiration,a.hpressure,a.lpressure,a.doctor,a.frequency,a.hn,"
                   + "a.oldnew,a.cardid,a.comein,a.clinic,a.ptclass,a.noptclass,a.typevisit,a.hospmain,"
                   + "concat(year(a.regdate),date_format(a.regdate,'%m%d%H%m%s')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) s_regdate,b.pqueue seq,"
                   + "d.sendtohos,d.reftype,e.hos,e.reftype inreftype," + new butil1().ToDataDate("a.regdate") + ",c.p_code "
                   + " from opd.opd a left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn "
            + "left join hosdata.sendrefer d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency and d.seq=1 "
            + " left join hosdata.referin e on a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency "
            + "left join pcu.person p on c.p_code=p.p_code "
            + " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' union "
            + "select p.typearea,a.result,a.timereg,a.sign,a.temper,a.pulse,a.respiration,a.hpressure,a.lpressure,a.doctor,a.frequency,a.hn,"
                   + "a.oldnew,a.cardid,a.comein,a.clinic,a.ptclass,a.noptclass,a.typevisit,a.hospmain,"
                   + "concat(year(a.regdate),date_format(a.regdate,'%m%d%H%m%s')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) s_regdate,b.pqueue seq,"
                   + "d.sendtohos,d.reftype,e.hos,e.reftype inreftype," + new butil1().ToDataDate("a.regdate") + ",c.p_code "
            + " from pcu.pcu a left join pcu.pcu_seq b using(regdate,hn,frequency)  left join pt.pt c on a.hn=c.hn "
            + "left join hosdata.sendrefer d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency and d.seq=1 "
            + " left join hosdata.referin e on a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency "
            + " left join pcu.person p on c.p_code=p.p_code"
            + " where a.pcucode='" + strPcuCode + "' and a.regdate between '" + strDate1 + "' and '" + strDate2 + "' "
            + " and left(a.hn,1)<>'x' ";
            new datacenter().CreateTextFile("1charge_opd.txt", strSQL, "", false);
            DataSet ds = new bsql().BdsHimproServer(strSQL, "charge_opd");

            // This is the count of visits, not of the charge rows they produce.
            intAmo_charge_opd = ds.Tables[0].Rows.Count;
            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < intAmo_charge_opd; i++)
                {
                    try
                    {
                        // hn, the visit date and frequency together pick out one visit's order
                        // lines in the per-visit query.
                        string pid = ds.Tables[0].Rows[i]["hn"].ToString();
                        string rdate = ds.Tables[0].Rows[i]["s_regdate"].ToString();
                        string freqq = ds.Tables[0].Rows[i]["frequency"].ToString();
                        DataSet theDs = new DataSet();
                        try
                        {
                            // Order lines are grouped by price group, with a missing group counted
                            // as 00, and each group's nhso_group comes from hos.pricegroup. Its
                            // first character gives the code: a digit from 1 to 9 stays as is, A
                            // to G become 10 to 16, and anything else, including 0 or NULL,
                            // becomes S. The sums are then regrouped by that code.
                            string sql = " select sum(gg.isum) as isum,nhso_group,code from (select bb.*,if(left(nhso_group,1)+0>0,left(nhso_group,1),if(left(nhso_group,1)='A','10',if(left(nhso_group,1)='B','11',if(left(nhso_group,1)='C','12',if(left(nhso_group,1)='D','13',if(left(nhso_group,1)='E','14',if(left(nhso_group,1)='F','15',if(left(nhso_group,1)='G','16','S')))))))) as code from ";
                            sql += " (select sum(price) as isum,sum(amount) as iamo,if(pricegroup is not null and trim(pricegroup)<>'',pricegroup,'00') pricegroup,pricegroup.DrgGroup,pricegroup.nhso_group from  ";
                            sql += " (select 'DENT' datatype,a.codedent code,a.price,a.amount,a.to_grprice,b.pricegroup from opd.dent_order_opd a left join hos.dentallist b on a.codedent=b.Code  where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + " union ";
                            sql += " select 'DRUG' datatype,a.codedrug code,a.price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup  from ";
                            sql += " opd.drug_order_opd a left join hos.itemlist b on a.codedrug=b.itemcode where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + " union ";
                            sql += " select 'LAB' datatype,a.codelab code,a.price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup  from ";
                            sql += " opd.lab_order_opd a left join hos.lablist b on a.codelab=b.code where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + "  union ";
                            sql += " select 'XRAY' datatype,a.codexray code,a. price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from opd.xray_order_opd a left join hos.xraylist b on a.codexray=b.code ";
                            sql += " where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + " union select 'OTHER' datatype,a.codeother code,a.price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from ";
                            sql += " opd.other_order_opd a left join hos.otherlist b on a.codeother=b.code where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + ") as bb left join hos.pricegroup on bb.pricegroup=pricegroup.code group by pricegroup) as bb) as gg group by code ";
                            theDs = new bsql().BdsHimproServer(sql, "s");
                            new datacenter().CreateTextFile("1charge_opd_sum1.txt", sql, "", false);
                            // The pcu order tables are read only when the opd ones give nothing
                            // for the visit. A visit with items in both sets of tables is
                            // therefore charged from the opd side alone.
                            if (theDs.Tables[0].Rows.Count == 0)
                            {
                                sql = " select sum(gg.isum) as isum,nhso_group,code from (select bb.*,if(left(nhso_group,1)+0>0,left(nhso_group,1),if(left(nhso_group,1)='A','10',if(left(nhso_group,1)='B','11',if(left(nhso_group,1)='C','12',if(left(nhso_group,1)='D','13',if(left(nhso_group,1)='E','14',if(left(nhso_group,1)='F','15',if(left(nhso_group,1)='G','16','S')))))))) as code from ";
                                sql += " (select sum(price) as isum,sum(amount) as iamo,if(pricegroup is not null and trim(pricegroup)<>'',pricegroup,'00') pricegroup,pricegroup.DrgGroup,pricegroup.nhso_group from  ";
                                sql += " (select 'DENT' datatype,a.codedent code,a.price,a.amount,a.to_grprice,b.pricegroup from pcu.dent_order_pcu a left join hos.dentallist b on a.codedent=b.Code  where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + " union ";
                                sql += " select 'DRUG' datatype,a.codedrug code,a.price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup  from ";
                                sql += " pcu.drug_order_pcu a left join hos.itemlist b on a.codedrug=b.itemcode where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + " union ";
                                sql += " select 'LAB' datatype,a.codelab code,a.price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup  from ";
                                sql += " pcu.lab_order_pcu a left join hos.lablist b on a.codelab=b.code where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + "  union ";
                                sql += " select 'XRAY' datatype,a.codexray code,a. price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from pcu.xray_order_pcu a left join hos.xraylist b on a.codexray=b.code ";
                                sql += " where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + " union select 'OTHER' datatype,a.codeother code,a.price,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from ";
                                sql += " pcu.other_order_pcu a left join hos.otherlist b on a.codeother=b.code where regdate ='" + rdate + "' and hn='" + pid + "' and frequency=" + freqq + ") as bb left join hos.pricegroup on bb.pricegroup=pricegroup.code group by pricegroup) as bb) as gg group by code ";
                                theDs = new bsql().BdsHimproServer(sql, "s");
                                new datacenter().CreateTextFile("1charge_opd_sum2.txt", sql, "", false);
                            }
                            for (int o = 0; o < theDs.Tables[0].Rows.Count; o++)
                            {
                                // Each code group becomes one row that carries the visit's hn, seq
                                // and date.
                                DataRow newrow = ds_charge_opd.Tables[0].NewRow();
                                newrow["hospcode"] = strPcuCode;
                                newrow["pid"] = ds.Tables[0].Rows[i]["hn"].ToString();
                                newrow["seq"] = ds.Tables[0].Rows[i]["seq"].ToString();
                                newrow["DATE_SERV"] = ds.Tables[0].Rows[i]["s_regdate"].ToString().Replace("0000-00-00", "").Replace("-", ""); ;
                                // strChkClinic chooses the clinic code. With 0 the visit's clinic
                                // is padded by rpad, prefixed with 0, and 00000 is replaced by
                                // 00100. With 1 or 2 a fixed code is used, and any other value
                                // leaves clinic unset.
                                if (strChkClinic == "0")
                                {
                                    newrow["clinic"] = "0" + new butil1().rpad(ds.Tables[0].Rows[i]["clinic"].ToString(), "0", 4);
                                    if (newrow["clinic"].ToString() == "00000") newrow["clinic"] = "00100";
                                }
                                else if (strChkClinic == "1")
                                {
                                    newrow["clinic"] = "01500";
                                }
                                else if (strChkClinic == "2")
                                {
                                    newrow["clinic"] = "00000";
                                }
                                // A one-character code gains a leading zero, so 3 becomes 03.
                                // After that, any code that strtoint reads as 0 or as above 18 is
                                // replaced by 16, while a G group's 16 passes unchanged.
                                string c = theDs.Tables[0].Rows[o]["code"].ToString().Trim();
                                if (c.Length == 1) c = "0" + c;
                                newrow["CHARGEITEM"] = c;
                                if (new butil1().strtoint(newrow["CHARGEITEM"].ToString()) > 18 || new butil1().strtoint(newrow["CHARGEITEM"].ToString()) == 0) newrow["CHARGEITEM"] = "16";
                                // COST is 70 percent of the summed price: an isum of 250 gives a
                                // price of 250.00 and a cost of 175.00.
                                double sm = new butil1().strtonum(theDs.Tables[0].Rows[o]["isum"].ToString());
                                newrow["price"] = sm.ToString("0.00");
                                double smp = sm - ((sm * 30) / 100);
                                newrow["COST"] = smp.ToString("0.00");
                                // The remaining charge fields are fixed: nothing paid, CHARGELIST
                                // 000000 and a quantity of 1 for each code row.
                                newrow["payprice"] = "0.00";
                                newrow["CHARGELIST"] = "000000";
                                newrow["QUANTITY"] = "1";
                                newrow["INSTYPE"] = new butil1().ptClass2stdcode43(ds.Tables[0].Rows[i]["ptclass"].ToString());
                                // d_update is the query's a_regdate with its dashes removed.
                                newrow["d_update"] = ds.Tables[0].Rows[i]["a_regdate"].ToString().Replace("0000-00-00", "").Replace("-", ""); ;
                                try
                                {
                                    ds_charge_opd.Tables[0].Rows.Add(newrow);
                                }
                                catch { }
                                if (chk_send2hdc.Checked)
                                {
                                    DataTable ndt = ds_charge_opd.Tables[0].Clone();
                                    ndt.ImportRow(newrow);
                                    // Each charge row is saved on its own, after the delete above
                                    // has cleared the range.
                                    new datacenter().savetoHimpro(ndt, "hdc.charge_opd", "3", "1", 1);
                                }

                                // The progress value is the 0-based visit index, sent once per
                                // charge row. A visit with no charges sends nothing, so the bar
                                // can lag until the final call.
                                try { this.Invoke(dlg_charge_opd, new object[] { i }); }
                                catch { }
                            }

                        }
                        catch { }
                    }
                    catch { }
                }

            }
            // The final call with the visit total moves the display to "= total".
            try { this.Invoke(dlg_charge_opd, new object[] { intAmo_charge_opd }); }
            catch { }
            t_charge_opd.Abort();
        }


        /// <summary>
        /// Clears every CheckBox placed directly on the form except chkChronicAll, checkDup and
        /// check_zip, comparing the names in upper case so letter case does not matter.
        /// this.Controls holds only direct children, so check boxes inside panels or group boxes
        /// are not changed.
        /// </summary>
        private void btn_NoSelect_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                if (ctrl is System.Windows.Forms.CheckBox)
                {
                    System.Windows.Forms.CheckBox chkCtrl = ctrl as System.Windows.Forms.CheckBox;
                    if (chkCtrl.Name.ToUpper() != "chkChronicAll".ToUpper() && chkCtrl.Name.ToUpper() != "checkDup".ToUpper() && chkCtrl.Name.ToUpper() != "check_zip".ToUpper()) chkCtrl.Checked = false;
                }
            }
        }

        /// <summary>
        /// Uses the same traversal and exclusions as btn_NoSelect_Click, but ticks the boxes
        /// instead of clearing them.
        /// </summary>
        private void btn_Select_Click(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                if (ctrl is System.Windows.Forms.CheckBox)
                {
                    System.Windows.Forms.CheckBox chkCtrl = ctrl as System.Windows.Forms.CheckBox;
                    if (chkCtrl.Name.ToUpper() != "chkChronicAll".ToUpper() && chkCtrl.Name.ToUpper() != "checkDup".ToUpper() && chkCtrl.Name.ToUpper() != "check_zip".ToUpper()) chkCtrl.Checked = true;
                }
            }
        }


        private void mskDate1_Validated(object sender, System.EventArgs e)
        {
            txtDate2.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate2.Text));
        }

        /// <summary>
        /// After mskDate2 passes validation, its text is converted with butil1.ToEdate and the
        /// ToTdateStr form of that value is written to txtDate2.
        /// </summary>
        private void mskDate2_Validated(object sender, System.EventArgs e)
        {
            txtDate2.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate2.Text));
        }

        private void txtDate2_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void check_person_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The choice in cbo_amopop can be changed only while chk_pop is checked.
        /// </summary>
        private void chk_pop_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_pop.Checked) cbo_amopop.Enabled = true; else cbo_amopop.Enabled = false;
        }



        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, not during
        /// finalization, and then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
