/*
 * Builds one empty in-memory table for each record type whose rows this form later collects, and
 * can give each table a primary key so that duplicate records are rejected when rows are added.
 * For each type, a query that selects a one-space literal under every column name is sent through
 * bsql().BdsHimproServer. The single row it returns is then removed, so only the column layout is
 * kept. Each result is stored in its own ds_ field shared across the partial class. When checkDup
 * is ticked, selected columns of each table become its primary key, and any error while setting
 * that key is discarded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace chk_update_rep
{
    public partial class file43 : Form
    {
        /// <summary>
        /// Replaces every ds_ field with a fresh DataSet each time it runs, so rows already
        /// collected in those fields are dropped. Keys are set while each table is still empty, so
        /// setting them cannot fail on duplicate data. The checkDup state is read once per table at
        /// call time; changing the box later does not add or remove keys.
        /// </summary>
        void create21table()
        {

            // No real table is read. Each ' ' alias becomes a column named after the alias, so
            // this query defines the twenty address columns through their aliases. The query is
            // sent exactly as written, so names such as ADDRESSTYPE keep their upper case.
            string sql = "select ' ' hospcode,' ' pid,' ' ADDRESSTYPE,' ' HOUSE_ID,' ' HOUSETYPE,' ' ROOMNO,' ' CONDO,' ' HOUSENO,' ' SOISUB,' ' SOIMAIN,' ' ROAD,' ' VILLANAME,' ' VILLAGE,' ' TAMBON,' ' AMPUR,' ' CHANGWAT,' ' TELEPHONE,' ' MOBILE,' ' d_update,' ' cid";
            ds_address = new DataSet();
            ds_address = new bsql().BdsHimproServer(sql, "address");
            // This line requires the query to return at least one row; with an empty result,
            // Rows[0] throws and the method stops before any later table is built.
            DataRow dr = ds_address.Tables[0].Rows[0];
            // Rows.Remove takes the blank row out of the collection entirely rather than marking
            // it deleted, so the table has zero rows and later code starts from a clean schema.
            // The address table gets no primary key in either checkDup state.
            ds_address.Tables[0].Rows.Remove(dr);


            // Newborn layout: eighteen columns, sent with its mixed-case names unchanged.
            sql = "select ' ' hospcode,' ' PID,' ' MPID,' ' GRAVIDA,' ' GA,' ' BDATE,' ' BTIME,' ' BPLACE,' ' BHOSP,' ' BIRTHNO,' ' BTYPE,' ' BDOCTOR,' ' BWEIGHT,' ' ASPHYXIA,' ' VITK,' ' TSH,' ' TSHRESULT,' ' D_UPDATE ";

            ds_newborn = new DataSet();
            ds_newborn = new bsql().BdsHimproServer(sql, "newborn");
            dr = ds_newborn.Tables[0].Rows[0];
            ds_newborn.Tables[0].Rows.Remove(dr);


            // Only when the duplicate check is ticked does this table get a key. Without it,
            // identical newborn rows can all be added side by side.
            if (checkDup.Checked)
            {
                // The array length must equal the number of key columns filled below; a slot left
                // null would make the key assignment throw, and the catch would discard that
                // error.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                // The query produced a column named PID, but the lookup uses "pid".
                // DataColumnCollection's string indexer falls back to a case-insensitive match, so
                // this still finds the PID column, and the same holds for every mixed-case lookup
                // in this method.
                PrimaryKeyColumns[0] = ds_newborn.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_newborn.Tables[0].Columns["hospcode"];

                // If the key cannot be set, the exception is swallowed and the table continues
                // without a key, so later duplicate newborn rows are accepted silently.
                try
                {
                    // Setting PrimaryKey makes pid and hospcode non-nullable and unique as a pair.
                    // For example, after a row with pid 12 and hospcode A is added, adding a
                    // second row with pid 12 and hospcode A throws ConstraintException, while pid
                    // 12 with hospcode B is accepted.
                    ds_newborn.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key


            





            // Dental layout of thirty columns, built from several concatenated string pieces; each
            // piece begins with a space, so the aliases stay separated.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' DATE_SERV,' ' DENTTYPE,' ' SERVPLACE,' ' PTEETH,' ' PCARIES,' ' PFILLING,' ' PEXTRACT,"
                        + " ' ' DTEETH,' ' DCARIES,' ' DFILLING,' ' DEXTRACT,' ' NEED_FLUORIDE,' ' NEED_SCALING,' ' NEED_SEALANT,' ' NEED_PFILLING,"
                        + " ' ' NEED_DFILLING,' ' NEED_PEXTRACT,' ' NEED_DEXTRACT,' ' NPROSTHESIS,' ' PERMANENT_PERMANENT,' ' PERMANENT_PROSTHESIS,"
                        + " ' ' PROSTHESIS_PROSTHESIS,' ' GUM,' ' SCHOOLTYPE,' ' CLASS,' ' PROVIDER,' ' D_UPDATE ";

            ds_dental = new DataSet();
            ds_dental = new bsql().BdsHimproServer(sql, "dental");
            dr = ds_dental.Tables[0].Rows[0];
            ds_dental.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is the patient plus the visit sequence, so each visit holds at most one
                // dental row. A second row for the same pid and seq is rejected even if its
                // DATE_SERV or tooth counts differ.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_dental.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_dental.Tables[0].Columns["seq"];

                try
                {
                    ds_dental.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key


            // Prenatal layout: one row per pregnancy, described by gravida, LMP and EDC plus lab
            // results.
            sql = "select ' ' hospcode,' ' PID,' ' GRAVIDA,' ' LMP,' ' EDC,' ' VDRL_RESULT,' ' HB_RESULT,' ' HIV_RESULT,' ' DATE_HCT,' ' HCT_RESULT,' ' THALASSEMIA,' ' D_UPDATE ";

            ds_prenatal = new DataSet();
            ds_prenatal = new bsql().BdsHimproServer(sql, "prenatal");
            dr = ds_prenatal.Tables[0].Rows[0];
            ds_prenatal.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is pid plus lmp, not gravida. Two rows for pid 7 with different LMP
                // values coexist, but two rows for pid 7 that share the same LMP value collide
                // even if their GRAVIDA differs.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_prenatal.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_prenatal.Tables[0].Columns["lmp"];

                try
                {
                    ds_prenatal.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key


            // Rehabilitation layout. It carries both SEQ and AN, but only SEQ takes part in the
            // key below.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' AN,' ' DATE_ADMIT,' ' DATE_SERV," +
                    " ' ' DATE_START,' ' DATE_FINISH,' ' REHABCODE,' ' AT_DEVICE," +
                    " ' ' AT_NO,' ' REHABPLACE,' ' PROVIDER,' ' D_UPDATE ";

            ds_rehabilitation = new DataSet();
            ds_rehabilitation = new bsql().BdsHimproServer(sql, "rehabilitation");
            dr = ds_rehabilitation.Tables[0].Rows[0];
            ds_rehabilitation.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is pid plus seq. An admission-only row with a blank SEQ still has a
                // value, so it counts toward uniqueness like any other; two such rows for one
                // patient would collide.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_rehabilitation.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_rehabilitation.Tables[0].Columns["seq"];

                try
                {
                    ds_rehabilitation.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key           




            // Special-service layout, keyed below by patient, date and service code rather than by
            // visit sequence.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' DATE_SERV,' ' SERVPLACE,' ' PPSPECIAL,' ' PPSPLACE,' ' PROVIDER,' ' D_UPDATE ";

            ds_specialpp = new DataSet();
            ds_specialpp = new bsql().BdsHimproServer(sql, "specialpp");
            dr = ds_specialpp.Tables[0].Rows[0];
            ds_specialpp.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // Three key columns: a patient can have several PPSPECIAL codes on one date, but
                // the same code twice on the same DATE_SERV is rejected. For example, pid 5 on one
                // date with codes X and Y gives two rows, while a repeated X on that date fails.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_specialpp.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_specialpp.Tables[0].Columns["date_serv"];
                PrimaryKeyColumns[2] = ds_specialpp.Tables[0].Columns["PPSPECIAL"];

                try
                {
                    ds_specialpp.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key           



            // Refer-result layout. It has no PID column, so its key below cannot use pid the way
            // most tables here do.
            sql = "select ' ' hospcode,' ' REFERID_SOURCE,' ' REFERID_PROVINCE,' ' HOSP_SOURCE,' ' REFER_RESULT," +
"' ' DATETIME_IN,' ' PID_IN,' ' AN_IN,' ' REASON,' ' D_UPDATE ";

            ds_refer_result = new DataSet();
            ds_refer_result = new bsql().BdsHimproServer(sql, "refer_result");
            dr = ds_refer_result.Tables[0].Rows[0];
            ds_refer_result.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is the source referral id plus the source hospital, so the same
                // REFERID_SOURCE coming from two different HOSP_SOURCE values is allowed.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_refer_result.Tables[0].Columns["REFERID_SOURCE"];
                PrimaryKeyColumns[1] = ds_refer_result.Tables[0].Columns["HOSP_SOURCE"];

                try
                {
                    ds_refer_result.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key           


        
            // Refer-history layout, twenty-five columns. It has a REFERID, but the key below uses
            // the visit instead.
            sql = "select ' ' hospcode,' ' REFERID,' ' REFERID_PROVINCE,' ' PID,' ' SEQ,' ' AN,' ' REFERID_ORIGIN,' ' HOSPCODE_ORIGIN,"
                        + " ' ' DATETIME_SERV,' ' DATETIME_ADMIT,' ' DATETIME_REFER,' ' CLINIC_REFER,' ' HOSP_DESTINATION,' ' CHIEFCOMP,"
                        + " ' ' PHYSICALEXAM,' ' DIAGFIRST,' ' DIAGLAST,' ' PSTATUS,' ' PTYPE,' ' EMERGENCY,' ' PTYPEDIS,"
                        + " ' ' CAUSEOUT,' ' REQUEST,' ' PROVIDER,' ' D_UPDATE ";

            ds_refer_history = new DataSet();
            ds_refer_history = new bsql().BdsHimproServer(sql, "refer_history");
            dr = ds_refer_history.Tables[0].Rows[0];
            ds_refer_history.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // Keyed on pid plus seq, so one visit can carry only one outgoing referral row
                // here. A second REFERID for the same visit collides.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_refer_history.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_refer_history.Tables[0].Columns["seq"];

                try
                {
                    ds_refer_history.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Procedure-in-referral layout, linked to a referral through REFERID and
            // REFERID_PROVINCE.
            sql = "select ' ' hospcode,' ' REFERID,' ' REFERID_PROVINCE,' ' TIMESTART,' ' TIMEFINISH,' ' PROCEDURENAME,"
                        + " ' ' PROCEDCODE,' ' PDESCRIPTION,' ' PROCEDRESULT,' ' PROVIDER,' ' D_UPDATE ";

            ds_procedure_refer = new DataSet();
            ds_procedure_refer = new bsql().BdsHimproServer(sql, "procedure_refer");
            dr = ds_procedure_refer.Tables[0].Rows[0];
            ds_procedure_refer.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is REFERID, TIMESTART and PROCEDCODE. Repeating a procedure code within
                // one referral is allowed only when its TIMESTART differs. REFERID_PROVINCE is not
                // part of the key, so equal REFERID values under different provinces collide.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_procedure_refer.Tables[0].Columns["REFERID"];
                PrimaryKeyColumns[1] = ds_procedure_refer.Tables[0].Columns["TIMESTART"];
                PrimaryKeyColumns[2] = ds_procedure_refer.Tables[0].Columns["PROCEDCODE"];

                try
                {
                    ds_procedure_refer.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 




            // Investigation-in-referral layout, with a test code plus both its timing and its
            // result value.
            sql = "select ' ' hospcode,' ' REFERID,' ' REFERID_PROVINCE,' ' DATETIME_INVEST,' ' INVESTCODE,' ' INVESTNAME,"
                        + " ' ' DATETIME_REPORT,' ' INVESTVALUE,' ' INVESTRESULT,' ' D_UPDATE ";

            ds_investigation_refer = new DataSet();
            ds_investigation_refer = new bsql().BdsHimproServer(sql, "investigation_refer");
            dr = ds_investigation_refer.Tables[0].Rows[0];
            ds_investigation_refer.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is REFERID, DATETIME_INVEST and INVESTCODE, so the same test repeated at
                // a different time within one referral is kept as a separate row.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_investigation_refer.Tables[0].Columns["REFERID"];
                PrimaryKeyColumns[1] = ds_investigation_refer.Tables[0].Columns["DATETIME_INVEST"];
                PrimaryKeyColumns[2] = ds_investigation_refer.Tables[0].Columns["INVESTCODE"];

                try
                {
                    ds_investigation_refer.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Drug-in-referral layout, identified by the standard drug code DIDSTD.
            sql = "select ' ' hospcode,' ' REFERID,' ' REFERID_PROVINCE,' ' DATETIME_DSTART,' ' DATETIME_DFINISH,' ' DIDSTD,"
                        + " ' ' DNAME,' ' DDESCRIPTION,' ' D_UPDATE ";

            ds_drug_refer = new DataSet();
            ds_drug_refer = new bsql().BdsHimproServer(sql, "drug_refer");
            dr = ds_drug_refer.Tables[0].Rows[0];
            ds_drug_refer.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is REFERID plus DIDSTD, so a drug appears once per referral regardless
                // of its start or finish time. A second course of the same drug in one referral is
                // rejected.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_drug_refer.Tables[0].Columns["REFERID"];
                PrimaryKeyColumns[1] = ds_drug_refer.Tables[0].Columns["DIDSTD"];

                try
                {
                    ds_drug_refer.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Clinical-refer layout with the same tooth columns as the dental table, except that
            // PERMANENT_PERMA, PERMANENT_PROST and PROSTHESIS_PROST use shorter names. Those three
            // columns do not match the dental table by name.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' DATE_SERV,' ' DENTTYPE,' ' SERVPLACE,' ' PTEETH,' ' PCARIES,"
                        + " ' ' PFILLING,' ' PEXTRACT,' ' DTEETH,' ' DCARIES,' ' DFILLING,' ' DEXTRACT,' ' NEED_FLUORIDE,"
                        + " ' ' NEED_SCALING,' ' NEED_SEALANT,' ' NEED_PFILLING,' ' NEED_DFILLING,' ' NEED_PEXTRACT,"
                        + " ' ' NEED_DEXTRACT,' ' NPROSTHESIS,' ' PERMANENT_PERMA,' ' PERMANENT_PROST,' ' PROSTHESIS_PROST,"
                        + " ' ' GUM,' ' SCHOOLTYPE,' ' CLASS,' ' PROVIDER,' ' D_UPDATE ";

            ds_clinical_refer = new DataSet();
            ds_clinical_refer = new bsql().BdsHimproServer(sql, "clinical_refer");
            dr = ds_clinical_refer.Tables[0].Rows[0];
            ds_clinical_refer.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // As with dental, the key is pid plus seq, allowing one row per visit.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_clinical_refer.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_clinical_refer.Tables[0].Columns["seq"];

                try
                {
                    ds_clinical_refer.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Care-refer layout with only five columns. The table name is passed as "care_Refer"
            // with mixed case.
            sql = "select ' ' hospcode,' ' REFERID,' ' REFERID_PROVINCE,' ' CARETYPE,' ' D_UPDATE ";

            ds_care_refer = new DataSet();
            ds_care_refer = new bsql().BdsHimproServer(sql, "care_Refer");
            dr = ds_care_refer.Tables[0].Rows[0];
            ds_care_refer.Tables[0].Rows.Remove(dr);
            if (checkDup.Checked)
            {
                // A one-column key: each REFERID may appear once, so a second care type for the
                // same referral is rejected.
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = ds_care_refer.Tables[0].Columns["REFERID"];


                try
                {
                    ds_care_refer.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 





            // ICF layout, which carries DISABID as well as PID and SEQ.
            sql = "select ' ' hospcode,' ' DISABID,' ' PID,' ' SEQ,' ' DATE_SERV,' ' ICF,' ' QUALIFIER,"
                        + " ' ' PROVIDER,' ' D_UPDATE ";

            ds_icf = new DataSet();
            ds_icf = new bsql().BdsHimproServer(sql, "icf");
            dr = ds_icf.Tables[0].Rows[0];
            ds_icf.Tables[0].Rows.Remove(dr);
            if (checkDup.Checked)
            {
                // The key is pid plus seq. Several ICF codes recorded in one visit therefore
                // collide, because ICF is not part of the key.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_icf.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_icf.Tables[0].Columns["seq"];

                try
                {
                    ds_icf.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Functional-test layout.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' DATE_SERV,' ' FUNCTIONAL_TEST,' ' TESTRESULT,' ' DEPENDENT,"
                        + " ' ' PROVIDER,' ' D_UPDATE ";

            ds_functional = new DataSet();
            ds_functional = new bsql().BdsHimproServer(sql, "functional");
            dr = ds_functional.Tables[0].Rows[0];
            ds_functional.Tables[0].Rows.Remove(dr);



            if (checkDup.Checked)
            {
                // Unlike icf, the test code is part of the key, so one visit can hold several
                // tests but each FUNCTIONAL_TEST code only once.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_functional.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_functional.Tables[0].Columns["seq"];
                PrimaryKeyColumns[2] = ds_functional.Tables[0].Columns["FUNCTIONAL_TEST"];

                try
                {
                    ds_functional.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Community-activity layout, keyed by village (VID) instead of by patient.
            sql = "select ' ' hospcode,' ' VID,' ' DATE_START,' ' DATE_FINISH,' ' COMACTIVITY,"
                        + " ' ' PROVIDER,' ' D_UPDATE ";

            ds_community_activity = new DataSet();
            ds_community_activity = new bsql().BdsHimproServer(sql, "community_activity");
            dr = ds_community_activity.Tables[0].Rows[0];
            ds_community_activity.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is VID, DATE_START and COMACTIVITY: one village can run the same
                // activity again only when it starts on a different date.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_community_activity.Tables[0].Columns["VID"];
                PrimaryKeyColumns[1] = ds_community_activity.Tables[0].Columns["DATE_START"];
                PrimaryKeyColumns[2] = ds_community_activity.Tables[0].Columns["COMACTIVITY"];

                try
                {
                    ds_community_activity.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Inpatient drug layout, seventeen columns.
            sql = "select ' ' hospcode,' ' PID,' ' AN,' ' DATETIME_ADMIT,' ' WARDSTAY,' ' TYPEDRUG,"
                        + " ' ' DIDSTD,' ' DNAME,' ' DATESTART,' ' DATEFINISH,' ' AMOUNT,' ' UNIT,"
                        + " ' ' UNIT_PACKING,' ' DRUGPRICE,' ' DRUGCOST,' ' PROVIDER,' ' D_UPDATE ";

            ds_drug_ipd = new DataSet();
            ds_drug_ipd = new bsql().BdsHimproServer(sql, "drug_ipd");
            dr = ds_drug_ipd.Tables[0].Rows[0];
            ds_drug_ipd.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // Five key columns: patient, admission, drug code, start date and TYPEDRUG. The
                // same drug in one admission is kept twice when it starts on different dates or
                // has a different TYPEDRUG.
                DataColumn[] PrimaryKeyColumns = new DataColumn[5];
                PrimaryKeyColumns[0] = ds_drug_ipd.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_drug_ipd.Tables[0].Columns["an"];
                PrimaryKeyColumns[2] = ds_drug_ipd.Tables[0].Columns["didstd"];
                PrimaryKeyColumns[3] = ds_drug_ipd.Tables[0].Columns["datestart"];
                PrimaryKeyColumns[4] = ds_drug_ipd.Tables[0].Columns["TYPEDRUG"];

                try
                {
                    ds_drug_ipd.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 




            // Community-service layout, one COMSERVICE code per row.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' DATE_SERV,' ' COMSERVICE,' ' PROVIDER,' ' D_UPDATE ";

            ds_community_service = new DataSet();
            ds_community_service = new bsql().BdsHimproServer(sql, "community_service");
            dr = ds_community_service.Tables[0].Rows[0];
            ds_community_service.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // Keyed on pid plus seq, so only one community service per visit is kept; a second
                // code in the same visit is rejected.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_community_service.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_community_service.Tables[0].Columns["seq"];

                try
                {
                    ds_community_service.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Admission layout, thirty-one columns including grouper output such as DRG, RW and
            // ADJRW. The stray space before PAYPRICE is ordinary SQL whitespace and does not
            // change the alias.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' AN,' ' DATETIME_ADMIT,"
                        + " ' ' WARDADMIT,' ' INSTYPE,' ' TYPEIN,' ' REFERINHOSP,' ' CAUSEIN,' ' ADMITWEIGHT,"
                        + " ' ' ADMITHEIGHT,' ' DATETIME_DISCH,' ' WARDDISCH,' ' DISCHSTATUS,' ' DISCHTYPE,"
                        + " ' ' REFEROUTHOSP,' ' CAUSEOUT,' ' COST,' ' PRICE, ' ' PAYPRICE,"
                        + " ' ' ACTUALPAY,' ' PROVIDER,' ' D_UPDATE,' ' DRG,' ' RW,' ' ADJRW,"
                        + " ' ' ERROR,' ' WARNING,' ' ACTLOS,' ' GROUPER_VERSION ";

            ds_admission = new DataSet();
            ds_admission = new bsql().BdsHimproServer(sql, "admission");
            dr = ds_admission.Tables[0].Rows[0];
            ds_admission.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is pid plus an. One patient's admissions stay distinct as long as each
                // has its own AN, and SEQ plays no part.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_admission.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_admission.Tables[0].Columns["an"];

                try
                {
                    ds_admission.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Accident layout, twenty-three columns covering injury circumstances and coma scores.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' DATETIME_SERV,' ' DATETIME_AE,' ' AETYPE,"
                        + " ' ' AEPLACE,' ' TYPEIN_AE,' ' TRAFFIC,' ' VEHICLE,' ' ALCOHOL,"
                        + " ' ' NACROTIC_DRUG,' ' BELT,' ' HELMET,' ' AIRWAY,' ' STOPBLEED,"
                        + " ' ' SPLINT,' ' FLUID,' ' URGENCY,' ' COMA_EYE, ' ' COMA_SPEAK,"
                        + " ' ' COMA_MOVEMENT,' ' D_UPDATE ";

            ds_accident = new DataSet();
            ds_accident = new bsql().BdsHimproServer(sql, "accident");
            dr = ds_accident.Tables[0].Rows[0];
            ds_accident.Tables[0].Rows.Remove(dr);


            // This key uses seq, and an accident row without a SEQ value cannot be stored under a
            // null key. Setting the key makes seq disallow null, while a blank string is still
            // accepted.
            if (checkDup.Checked)
            {
                // The key pairs the patient with the visit, so each visit holds at most one
                // accident row.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_accident.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_accident.Tables[0].Columns["seq"];

                try
                {
                    ds_accident.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Inpatient diagnosis layout.
            sql = "select ' ' hospcode,' ' PID,' ' AN,' ' DATETIME_ADMIT,' ' WARDDIAG,' ' DIAGTYPE,"
                        + " ' ' DIAGCODE,' ' PROVIDER,' ' D_UPDATE ";

            ds_diagnosis_ipd = new DataSet();
            ds_diagnosis_ipd = new bsql().BdsHimproServer(sql, "diagnosis_ipd");
            dr = ds_diagnosis_ipd.Tables[0].Rows[0];
            ds_diagnosis_ipd.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // Four key columns: the same diagnosis code may appear in one admission once per
                // DIAGTYPE. For example, the same code as type 1 and as type 2 gives two rows,
                // while the same code and type twice fails.
                DataColumn[] PrimaryKeyColumns = new DataColumn[4];
                PrimaryKeyColumns[0] = ds_diagnosis_ipd.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_diagnosis_ipd.Tables[0].Columns["an"];
                PrimaryKeyColumns[2] = ds_diagnosis_ipd.Tables[0].Columns["DIAGTYPE"];
                PrimaryKeyColumns[3] = ds_diagnosis_ipd.Tables[0].Columns["DIAGCODE"];

                try
                {
                    ds_diagnosis_ipd.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key     




            // Inpatient procedure layout.
            sql = "select ' ' hospcode,' ' PID,' ' AN,' ' DATETIME_ADMIT,' ' WARDSTAY,' ' PROCEDCODE,"
                        + " ' ' TIMESTART,' ' TIMEFINISH,' ' SERVICEPRICE,' ' PROVIDER,' ' D_UPDATE ";

            ds_procedure_ipd = new DataSet();
            ds_procedure_ipd = new bsql().BdsHimproServer(sql, "procedure_ipd");
            dr = ds_procedure_ipd.Tables[0].Rows[0];
            ds_procedure_ipd.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is patient, admission and procedure code. A procedure repeated in one
                // admission collides even when its TIMESTART differs, because the time is not in
                // the key.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_procedure_ipd.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_procedure_ipd.Tables[0].Columns["an"];
                PrimaryKeyColumns[2] = ds_procedure_ipd.Tables[0].Columns["PROCEDCODE"];

                try
                {
                    ds_procedure_ipd.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key    





            // Inpatient charge layout, with cost, price and amount paid per charge line.
            sql = "select ' ' hospcode,' ' PID,' ' AN,' ' DATETIME_ADMIT,' ' WARDSTAY,' ' CHARGEITEM,"
                        + " ' ' CHARGELIST,' ' QUANTITY,' ' INSTYPE,' ' COST,' ' PRICE,"
                        + " ' ' PAYPRICE,' ' D_UPDATE ";

            ds_charge_ipd = new DataSet();
            ds_charge_ipd = new bsql().BdsHimproServer(sql, "charge_ipd");
            dr = ds_charge_ipd.Tables[0].Rows[0];
            ds_charge_ipd.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is patient, admission, CHARGEITEM and CHARGELIST. INSTYPE is left out,
                // unlike the outpatient charge key below.
                DataColumn[] PrimaryKeyColumns = new DataColumn[4];
                PrimaryKeyColumns[0] = ds_charge_ipd.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_charge_ipd.Tables[0].Columns["an"];
                PrimaryKeyColumns[2] = ds_charge_ipd.Tables[0].Columns["CHARGEITEM"];
                PrimaryKeyColumns[3] = ds_charge_ipd.Tables[0].Columns["CHARGELIST"];

                try
                {
                    ds_charge_ipd.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 







            // Outpatient charge layout, matching the inpatient charge layout but keyed by visit
            // (SEQ) and CLINIC instead of admission.
            sql = "select ' ' hospcode,' ' PID,' ' SEQ,' ' DATE_SERV,' ' CLINIC,' ' CHARGEITEM,"
                        + " ' ' CHARGELIST,' ' QUANTITY,' ' INSTYPE,' ' COST,' ' PRICE,"
                        + " ' ' PAYPRICE,' ' D_UPDATE ";

            ds_charge_opd = new DataSet();
            ds_charge_opd = new bsql().BdsHimproServer(sql, "charge_opd");
            dr = ds_charge_opd.Tables[0].Rows[0];
            ds_charge_opd.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // Six key columns, the widest key in this method. The same charge item in one
                // visit is kept separately per clinic and per INSTYPE, so splitting a charge
                // across two insurance types stores both lines.
                DataColumn[] PrimaryKeyColumns = new DataColumn[6];
                PrimaryKeyColumns[0] = ds_charge_opd.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_charge_opd.Tables[0].Columns["seq"];
                PrimaryKeyColumns[2] = ds_charge_opd.Tables[0].Columns["clinic"];
                PrimaryKeyColumns[3] = ds_charge_opd.Tables[0].Columns["CHARGEITEM"];
                PrimaryKeyColumns[4] = ds_charge_opd.Tables[0].Columns["CHARGELIST"];
                PrimaryKeyColumns[5] = ds_charge_opd.Tables[0].Columns["INSTYPE"];

                try
                {
                    ds_charge_opd.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Drug-allergy layout.
            sql = "select ' ' hospcode,' ' PID,' ' DATERECORD,' ' DRUGALLERGY,' ' DNAME,"
                        + " ' ' TYPEDX,' ' ALEVEL,' ' SYMPTOM,' ' INFORMANT,' ' INFORMHOSP,' ' D_UPDATE ";

            ds_drugallergy = new DataSet();
            ds_drugallergy = new bsql().BdsHimproServer(sql, "drugallergy");
            dr = ds_drugallergy.Tables[0].Rows[0];
            ds_drugallergy.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is pid plus dname, so it matches on the drug name text rather than a
                // code. The same allergy recorded under two spellings gives two rows.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_drugallergy.Tables[0].Columns["pid"];
                PrimaryKeyColumns[1] = ds_drugallergy.Tables[0].Columns["dname"];

                try
                {
                    ds_drugallergy.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Disability registration layout.
            sql = "select ' ' hospcode,' ' DISABID,' ' PID,' ' DISABTYPE,' ' DISABCAUSE,' ' DIAGCODE,"
                        + " ' ' DATE_DETECT,' ' DATE_DISAB,' ' D_UPDATE ";

            ds_disability = new DataSet();
            ds_disability = new bsql().BdsHimproServer(sql, "disability");
            dr = ds_disability.Tables[0].Rows[0];
            ds_disability.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is DISABID alone, so a disability id is unique across all patients in
                // this table.
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = ds_disability.Tables[0].Columns["DISABID"];


                try
                {
                    ds_disability.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Provider (staff) layout, one row per provider code.
            sql = "select ' ' hospcode,' ' PROVIDER,' ' REGISTERNO,' ' COUNCIL,' ' CID,' ' PRENAME,"
                        + " ' ' NAME,' ' LNAME,' ' SEX,' ' BIRTH,' ' PROVIDERTYPE,' ' STARTDATE,"
                        + " ' ' OUTDATE,' ' MOVEFROM,' ' MOVETO,' ' D_UPDATE ";

            ds_provider = new DataSet();
            ds_provider = new bsql().BdsHimproServer(sql, "provider");
            dr = ds_provider.Tables[0].Rows[0];
            ds_provider.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // Keyed on PROVIDER only; two rows with the same provider code collide even if
                // their CID or dates differ.
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = ds_provider.Tables[0].Columns["PROVIDER"];


                try
                {
                    ds_provider.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 




            // Labor layout.
            sql = "select ' ' hospcode,' ' pid,' ' GRAVIDA,' ' LMP,' ' EDC,' ' BDATE,' ' BRESULT,"
                        + " ' ' BPLACE,' ' BHOSP,' ' BTYPE,' ' BDOCTOR,' ' LBORN,' ' SBORN,' ' D_UPDATE,"
                        + " ' ' cid ";

            ds_labor = new DataSet();
            ds_labor = new bsql().BdsHimproServer(sql, "labor");
            dr = ds_labor.Tables[0].Rows[0];
            ds_labor.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is pid alone, so only one labor row per patient is kept even though
                // GRAVIDA would distinguish separate deliveries.
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = ds_labor.Tables[0].Columns["pid"];


                try
                {
                    ds_labor.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Village survey layout, thirty-six columns of counts, coordinates and risk type.
            sql = "select ' ' hospcode,' ' vid,' ' NTRADITIONAL,' ' NMONK,' ' NRELIGIONLEADER,' ' NBROADCAST,' ' NRADIO,"
                        + " ' ' NPCHC,' ' NCLINIC,' ' NDRUGSTORE,' ' NCHILDCENTER,' ' NPSCHOOL,' ' NSSCHOOL,' ' NTEMPLE,"
                        + " ' ' NRELIGIOUSPLACE,' ' NMARKET,' ' NSHOP,' ' NFOODSHOP,' ' NSTALL,' ' NRAINTANK,' ' NCHICKENFARM,"
                        + " ' ' NPIGFARM,' ' WASTEWATER,' ' GARBAGE,' ' NFACTORY,' ' LATITUDE,' ' LONGITUDE,' ' OUTDATE,"
                        + " ' ' NUMACTUALLY,' ' RISKTYPE,' ' NUMSTATELESS,' ' NEXERCISECLUB,' ' NOLDERLYCLUB,' ' NDISABLECLUB,"
                        + " ' ' NNUMBERONECLUB,' ' d_update";

            ds_village = new DataSet();
            ds_village = new bsql().BdsHimproServer(sql, "village");
            dr = ds_village.Tables[0].Rows[0];
            ds_village.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is vid alone, giving one row per village.
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = ds_village.Tables[0].Columns["vid"];


                try
                {
                    ds_village.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Person layout. From this table on, each query is lowered before it is sent.
            sql = "select ' ' hospcode,' ' cid,' ' pid,' ' hid,' ' prename,' ' name,' ' lname,' ' hn,"
                       + " ' ' sex,' ' birth,' ' mstatus,' ' occupation_old,' ' occupation_new,' ' race,"
                       + " ' ' nation,' ' religion,' ' education,' ' fstatus,' ' father,' ' mother,"
                       + " ' ' COUPLE,' ' vstatus,' ' MOVEIN,' ' discharge,' ' ddischarge,' ' abogroup,"
                       + " ' ' rhgroup,' ' labor,' ' passport,' ' typearea,' ' d_update,' ' TELEPHONE,' ' MOBILE   ";

            ds_person = new DataSet();
            // sql.ToLower() lowercases the whole query, aliases included, so columns such as
            // COUPLE, MOVEIN and TELEPHONE come out as couple, movein and telephone. Code that
            // reads these columns by exact case would see the lower-case names.
            ds_person = new bsql().BdsHimproServer(sql.ToLower(), "person");
            dr = ds_person.Tables[0].Rows[0];
            ds_person.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                // The key is cid alone, not pid, so two persons with different pid values but the
                // same cid collide.
                PrimaryKeyColumns[0] = ds_person.Tables[0].Columns["cid"];


                try
                {
                    ds_person.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Outpatient diagnosis layout. The double space after select is ordinary SQL
            // whitespace.
            sql = "select  ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' diagtype,' ' diagcode,"
                     + " ' ' clinic,' ' provider,' ' d_update,' ' cid ";

            ds_diagnosis_opd = new DataSet();
            ds_diagnosis_opd = new bsql().BdsHimproServer(sql.ToLower(), "diagnosis_opd");
            dr = ds_diagnosis_opd.Tables[0].Rows[0];
            ds_diagnosis_opd.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // From here most keys start with hospcode. With hospcode, pid, seq, diagcode and
                // clinic as the key, the same code in one visit is kept once per clinic, and
                // DIAGTYPE is ignored, so the same code with two diagnosis types collides.
                DataColumn[] PrimaryKeyColumns = new DataColumn[5];
                PrimaryKeyColumns[0] = ds_diagnosis_opd.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_diagnosis_opd.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_diagnosis_opd.Tables[0].Columns["seq"];
                PrimaryKeyColumns[3] = ds_diagnosis_opd.Tables[0].Columns["diagcode"];
                PrimaryKeyColumns[4] = ds_diagnosis_opd.Tables[0].Columns["clinic"];

                try
                {
                    ds_diagnosis_opd.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 




            // Service (visit) layout, thirty-one columns.
            sql = "select ' ' hospcode,' ' pid,' ' hn,' ' seq,' ' date_serv,' ' time_serv,"
                        + " ' ' location,' ' intime,' ' instype,' ' insid,' ' main,"
                        + " ' ' typein,' ' REFERINHOSP,' ' causein,' ' chiefcomp,' ' servplace,"
                        + " ' ' btemp,' ' sbp,' ' dbp,' ' pr,' ' rr,' ' typeout,"
                        + " ' ' referouthosp,' ' causeout,' ' cost,' ' price,' ' PAYPRICE,"
                        + " ' ' ACTUALPAY,' ' D_UPDATE,' ' hsub,' ' cid  ";

            ds_service = new DataSet();
            ds_service = new bsql().BdsHimproServer(sql.ToLower(), "service");
            dr = ds_service.Tables[0].Rows[0];
            ds_service.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid and seq, giving one service row per visit at each
                // hospital code.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_service.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_service.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_service.Tables[0].Columns["seq"];

                try
                {
                    ds_service.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key


            // Appointment layout. It gets no key, so duplicate appointments are always kept
            // whatever checkDup says.
            sql = "select ' ' hospcode,' ' pid,' ' an,' ' seq,' ' date_serv,' ' clinic,"
                      + " ' ' apdate,' ' APTYPE,' ' APDIAG,' ' provider,' ' d_update ";

            ds_appoint = new DataSet();
            ds_appoint = new bsql().BdsHimproServer(sql.ToLower(), "appoint");
            dr = ds_appoint.Tables[0].Rows[0];
            ds_appoint.Tables[0].Rows.Remove(dr);


            // Surveillance layout, including illness location and outcome columns.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' an,' ' DATETIME_ADMIT,' ' SYNDROME,"
                       + " ' ' DIAGCODE,' ' CODE506,' ' DIAGCODELAST,' ' CODE506LAST,' ' ILLDATE,' ' ILLHOUSE,"
                       + " ' ' ILLVILLAGE,' ' ILLTAMBON,' ' ILLamphur,' ' ILLCHANGWAT,' ' LATITUDE,' ' LONGITUDE,"
                       + " ' ' PTSTATUS,' ' DATE_DEATH,' ' COMPLICATION,' ' ORGANISM,' ' PROVIDER,' ' d_update,' ' cid ";

            ds_surveil = new DataSet();
            ds_surveil = new bsql().BdsHimproServer(sql.ToLower(), "surveil");
            dr = ds_surveil.Tables[0].Rows[0];
            ds_surveil.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid, code506 and illdate: the same reportable disease for
                // one patient is kept once per illness date, whatever the visit seq.
                DataColumn[] PrimaryKeyColumns = new DataColumn[4];
                PrimaryKeyColumns[0] = ds_surveil.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_surveil.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_surveil.Tables[0].Columns["code506"];
                PrimaryKeyColumns[3] = ds_surveil.Tables[0].Columns["illdate"];

                try
                {
                    ds_surveil.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Outpatient drug layout. The space before the comma after seq does not affect the
            // alias.
            sql = "select ' ' hospcode,' ' pid,' ' seq ,' ' date_serv,' ' clinic,' ' didstd,"
                   + " ' ' dname,' ' amount,' ' unit,' ' unit_packing,' ' drugprice,' ' drugcost,"
                   + " ' ' provider,' ' d_update,' ' cid ";

            ds_drug = new DataSet();
            ds_drug = new bsql().BdsHimproServer(sql.ToLower(), "drug");
            dr = ds_drug.Tables[0].Rows[0];
            ds_drug.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid, seq, didstd and clinic, so the same drug in one visit
                // is kept once per clinic.
                DataColumn[] PrimaryKeyColumns = new DataColumn[5];
                PrimaryKeyColumns[0] = ds_drug.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_drug.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_drug.Tables[0].Columns["seq"];
                PrimaryKeyColumns[3] = ds_drug.Tables[0].Columns["didstd"];
                PrimaryKeyColumns[4] = ds_drug.Tables[0].Columns["clinic"];

                try
                {
                    ds_drug.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 





            // Outpatient procedure layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' clinic,' ' procedcode,"
                      + " ' ' serviceprice,' ' provider,' ' d_update,' ' cid ";

            ds_proced = new DataSet();
            ds_proced = new bsql().BdsHimproServer(sql.ToLower(), "proced");
            dr = ds_proced.Tables[0].Rows[0];
            ds_proced.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // Same five-part shape as the drug key, with procedcode in place of didstd.
                DataColumn[] PrimaryKeyColumns = new DataColumn[5];
                PrimaryKeyColumns[0] = ds_proced.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_proced.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_proced.Tables[0].Columns["seq"];
                PrimaryKeyColumns[3] = ds_proced.Tables[0].Columns["procedcode"];
                PrimaryKeyColumns[4] = ds_proced.Tables[0].Columns["clinic"];

                try
                {
                    ds_proced.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key




            // Women (family-planning status) layout, one row per woman.
            sql = "select ' ' hospcode,' ' pid,' ' fptype,' ' NOFPCAUSE,' ' TOTALSON,' ' NUMBERSON,"
                       + " ' ' ABORTION,' ' STILLBIRTH,' ' d_update,' ' cid ";

            ds_women = new DataSet();
            ds_women = new bsql().BdsHimproServer(sql.ToLower(), "women");
            dr = ds_women.Tables[0].Rows[0];
            ds_women.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode plus pid, so each patient appears once per hospital code.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_women.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_women.Tables[0].Columns["pid"];


                try
                {
                    ds_women.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Vaccination layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' VACCINETYPE,' ' VACCINEPLACE,"
                      + " ' ' PROVIDER,' ' d_update,' ' cid ";

            ds_epi = new DataSet();
            ds_epi = new bsql().BdsHimproServer(sql.ToLower(), "epi");
            dr = ds_epi.Tables[0].Rows[0];
            ds_epi.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid and vaccinetype, with no date or seq, so each vaccine
                // type can be recorded only once per patient. A repeat dose of the same type on
                // another visit is rejected.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_epi.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_epi.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_epi.Tables[0].Columns["vaccinetype"];


                try
                {
                    ds_epi.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Nutrition layout with weight, height, head circumference and development fields.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' NUTRITIONPLACE,' ' weight,"
                      + " ' ' height,' ' HEADCIRCUM,' ' CHILDDEVELOP,' ' FOOD,' ' BOTTLE,' ' provider,"
                      + " ' ' d_update,' ' cid ";

            ds_nutri = new DataSet();
            ds_nutri = new bsql().BdsHimproServer(sql.ToLower(), "nutri");
            dr = ds_nutri.Tables[0].Rows[0];
            ds_nutri.Tables[0].Rows.Remove(dr);




            if (checkDup.Checked)
            {
                // The key is hospcode plus pid only, so a patient can have a single nutrition row.
                // A second measurement on a later visit collides.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_nutri.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_nutri.Tables[0].Columns["pid"];


                try
                {
                    ds_nutri.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 

            // Antenatal visit layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' gravida,' ' ancno,"
                      + " ' ' ga,' ' ANCRESULT,' ' ANCPLACE,' ' PROVIDER,' ' d_update,' ' cid ";

            ds_anc = new DataSet();
            ds_anc = new bsql().BdsHimproServer(sql.ToLower(), "anc");
            dr = ds_anc.Tables[0].Rows[0];
            ds_anc.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid and seq, giving one antenatal row per visit.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_anc.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_anc.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_anc.Tables[0].Columns["seq"];


                try
                {
                    ds_anc.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Newborn-care layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' BDATE,' ' BCARE,' ' BCPLACE,"
                      + " ' ' BCARERESULT,' ' FOOD,' ' provider,' ' d_update,' ' cid ";

            ds_newborncare = new DataSet();
            ds_newborncare = new bsql().BdsHimproServer(sql.ToLower(), "newborncare");
            dr = ds_newborncare.Tables[0].Rows[0];
            ds_newborncare.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid and bcare. The visit is not in the key, so the same
                // care entry on two visits collides.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_newborncare.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_newborncare.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_newborncare.Tables[0].Columns["bcare"];


                try
                {
                    ds_newborncare.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 

            // Postnatal-care layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' gravida,' ' bdate,' ' ppcare,"
                       + " ' ' PPPLACE,' ' PPRESULT,' ' PROVIDER,' ' d_update,' ' cid ";

            ds_postnatal = new DataSet();
            ds_postnatal = new bsql().BdsHimproServer(sql.ToLower(), "postnatal");
            dr = ds_postnatal.Tables[0].Rows[0];
            ds_postnatal.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid, gravida and ppcare, so care entries are kept per
                // pregnancy: the same ppcare value for gravida 1 and gravida 2 gives two rows.
                DataColumn[] PrimaryKeyColumns = new DataColumn[4];
                PrimaryKeyColumns[0] = ds_postnatal.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_postnatal.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_postnatal.Tables[0].Columns["gravida"];
                PrimaryKeyColumns[3] = ds_postnatal.Tables[0].Columns["ppcare"];


                try
                {
                    ds_postnatal.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // NCD screening layout, with two blood pressure readings and blood sugar fields.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' servplace,' ' smoke,"
                      + " ' ' alcohol,' ' dmfamily,' ' htfamily,' ' weight,' ' height,' ' waist_cm,"
                      + " ' ' sbp_1,' ' dbp_1,' ' sbp_2,' ' dbp_2,' ' bslevel,' ' bstest,' ' SCREENPLACE,"
                      + " ' ' provider,' ' d_update,' ' cid ";

            ds_ncdscreen = new DataSet();
            ds_ncdscreen = new bsql().BdsHimproServer(sql.ToLower(), "ncdscreen");
            dr = ds_ncdscreen.Tables[0].Rows[0];
            ds_ncdscreen.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode plus pid, so only one screening per patient is kept
                // regardless of date.
                DataColumn[] PrimaryKeyColumns = new DataColumn[2];
                PrimaryKeyColumns[0] = ds_ncdscreen.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_ncdscreen.Tables[0].Columns["pid"];


                try
                {
                    ds_ncdscreen.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Chronic follow-up layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' weight,' ' height,"
                      + " ' ' waist_cm,' ' sbp,' ' dbp,' ' foot,' ' retina,' ' provider,"
                      + " ' ' d_update,' ' cid ";

            ds_chronicfu = new DataSet();
            ds_chronicfu = new bsql().BdsHimproServer(sql.ToLower(), "chronicfu");
            dr = ds_chronicfu.Tables[0].Rows[0];
            ds_chronicfu.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid and date_serv, giving one follow-up per patient per
                // service date.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_chronicfu.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_chronicfu.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_chronicfu.Tables[0].Columns["date_serv"];


                try
                {
                    ds_chronicfu.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Lab follow-up layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' labtest,' ' labresult,"
                    + " ' ' d_update,' ' cid ";

            ds_labfu = new DataSet();
            ds_labfu = new bsql().BdsHimproServer(sql.ToLower(), "labfu");
            dr = ds_labfu.Tables[0].Rows[0];
            ds_labfu.Tables[0].Rows.Remove(dr);
            if (checkDup.Checked)
            {
                // The key adds labtest to the date key, so several different tests on one date are
                // kept, but the same test twice on that date is rejected.
                DataColumn[] PrimaryKeyColumns = new DataColumn[4];
                PrimaryKeyColumns[0] = ds_labfu.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_labfu.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_labfu.Tables[0].Columns["date_serv"];
                PrimaryKeyColumns[3] = ds_labfu.Tables[0].Columns["labtest"];

                try
                {
                    ds_labfu.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 


            // Insurance card layout, with old and new insurance type columns.
            sql = "select ' ' hospcode,' ' pid,' ' INSTYPE_OLD,' ' INSTYPE_NEW,' ' insid,' ' startdate,"
                      + " ' ' expiredate,' ' main,' ' sub,' ' d_update ";

            ds_card = new DataSet();
            ds_card = new bsql().BdsHimproServer(sql.ToLower(), "card");
            dr = ds_card.Tables[0].Rows[0];
            ds_card.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is pid alone, giving one card row per patient.
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = ds_card.Tables[0].Columns["pid"];


                try
                {
                    ds_card.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key


            // Home (household) layout, thirty-seven columns of location and sanitation fields.
            sql = "select ' ' hospcode,' ' hid,' ' house_id,' ' housetype,' ' roomno,' ' CONDO,"
                    + " ' ' house,' ' SOISUB,' ' SOIMAIN,' ' road,' ' VILLANAME,' ' village,"
                    + " ' ' tambon,' ' amphur,' ' changwat,' ' TELEPHONE,' ' LATITUDE,' ' LONGITUDE,"
                    + " ' ' nfamily,' ' locatype,' ' vhvid,' ' headid,' ' toilet,' ' water,"
                    + " ' ' WATERTYPE,' ' garbage,' ' HOUSING,' ' DURABILITY,' ' CLEANLINESS,"
                    + " ' ' VENTILATION,' ' light,' ' watertm,' ' mfood,' ' BCONTROL,' ' ACONTROL,"
                    + " ' ' CHEMICAL,' ' OUTDATE,' ' d_update ";

            ds_home = new DataSet();
            ds_home = new bsql().BdsHimproServer(sql.ToLower(), "home");
            // As with address and appoint, no key follows, so duplicate home rows are never
            // rejected.
            dr = ds_home.Tables[0].Rows[0];
            ds_home.Tables[0].Rows.Remove(dr);

            // Death layout, with four cause-of-death columns plus the summary cdeath.
            sql = "select ' ' hospcode,' ' pid,' ' HOSPDEATH,' ' AN,' ' seq,' ' DDEATH,"
                       + " ' ' CDEATH_A,' ' CDEATH_B,' ' CDEATH_C,' ' CDEATH_D,' ' ODISEASE,"
                       + " ' ' cdeath,' ' PREGDEATH,' ' pdeath,' ' PROVIDER,' ' d_update,' ' cid ";

            ds_death = new DataSet();
            ds_death = new bsql().BdsHimproServer(sql.ToLower(), "death");
            dr = ds_death.Tables[0].Rows[0];
            ds_death.Tables[0].Rows.Remove(dr);


            if (checkDup.Checked)
            {
                // The key is pid alone, giving at most one death row per patient.
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = ds_death.Tables[0].Columns["pid"];


                try
                {
                    ds_death.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key


            // Family-planning service layout.
            sql = "select ' ' hospcode,' ' pid,' ' seq,' ' date_serv,' ' fptype,' ' fpplace,"
                    + " ' ' provider,' ' d_update,' ' cid ";

            ds_fp = new DataSet();
            ds_fp = new bsql().BdsHimproServer(sql.ToLower(), "fp");
            dr = ds_fp.Tables[0].Rows[0];
            ds_fp.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid and date_serv, so two fptype values on the same date
                // collide.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_fp.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_fp.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_fp.Tables[0].Columns["date_serv"];

                try
                {
                    ds_fp.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key 



            // Chronic disease register layout.
            sql = "select ' ' hospcode,' ' pid,' ' date_diag,' ' chronic,' ' HOSP_DX,' ' HOSP_RX,"
            + " ' ' date_disch,' ' typedisch,' ' d_update,' ' cid ";




            ds_chronic = new DataSet();
            ds_chronic = new bsql().BdsHimproServer(sql.ToLower(), "chronic");
            dr = ds_chronic.Tables[0].Rows[0];
            ds_chronic.Tables[0].Rows.Remove(dr);

            if (checkDup.Checked)
            {
                // The key is hospcode, pid and chronic, so each chronic diagnosis code appears
                // once per patient at each hospital code, whatever its diagnosis date.
                DataColumn[] PrimaryKeyColumns = new DataColumn[3];
                PrimaryKeyColumns[0] = ds_chronic.Tables[0].Columns["hospcode"];
                PrimaryKeyColumns[1] = ds_chronic.Tables[0].Columns["pid"];
                PrimaryKeyColumns[2] = ds_chronic.Tables[0].Columns["chronic"];

                try
                {
                    ds_chronic.Tables[0].PrimaryKey = PrimaryKeyColumns;

                }
                catch (Exception ex) { }

            }  // unique key


        }


    }
}
