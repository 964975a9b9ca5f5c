/*
 * Polls fifty text boxes on each tick of timer_chkFinish, treating text that begins with "=" as
 * the marker that a data category is ready, and writes each ready category's DataSet to a
 * fixed-name text file under strDataPath. The ds_ fields carry state from one tick to the next. A
 * written DataSet is set to null, so it is not written again, while one whose write failed stays
 * in place and is tried again on the next tick. Once all 42 categories that gate the finish are
 * ready, the handler stops the timer and re-enables btnQuery. It then stamps txt_end, optionally
 * zips the output folder, and shows either the collected write errors or a completion message.
 */
using System;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Stimulsoft.Report;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace chk_update_rep
{
    public partial class file43 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Nothing carries from one tick to the next except the ds_ fields and the controls. Every
        /// flag, and strWriteErr, is rebuilt from scratch each time, so a box that turns to "="
        /// between ticks is picked up on the following tick without any extra bookkeeping.
        /// </summary>
        private void timer_chkFinish_Tick(object sender, EventArgs e)
        {
            // The != "" test must stay first because && short-circuits, so Substring(0, 1) never
            // runs on an empty string, where it would throw ArgumentOutOfRangeException. For
            // example, "" gives false without calling Substring, "=120" gives true, and "120"
            // gives false. Only the first character is checked, so "=" alone also counts as ready.
            bool isDRUG_REFER = (txt_drug_refer.Text != "" && txt_drug_refer.Text.Substring(0, 1) == "=");
            bool isCLINICAL_REFER = (txt_clinical_refer.Text != "" && txt_clinical_refer.Text.Substring(0, 1) == "=");
            bool isCARE_REFER = (txt_care_refer.Text != "" && txt_care_refer.Text.Substring(0, 1) == "=");
            bool isICF = (txt_icf.Text != "" && txt_icf.Text.Substring(0, 1) == "=");
            bool isFUNCTIONAL = (txt_functional.Text != "" && txt_functional.Text.Substring(0, 1) == "=");
            bool isDENTAL = (txt_dental.Text != "" && txt_dental.Text.Substring(0, 1) == "=");
            // isACTIVITY and isSERVICE_C below read the community activity and community service
            // boxes; their names do not follow the txt_ box names, so match them by the box they
            // read.
            bool isACTIVITY = (txt_community_activity.Text != "" && txt_community_activity.Text.Substring(0, 1) == "=");
            bool isSERVICE_C = (txt_community_service.Text != "" && txt_community_service.Text.Substring(0, 1) == "=");
            bool isACCIDENT = (txt_accident.Text != "" && txt_accident.Text.Substring(0, 1) == "=");
            bool isPROCEDURE_IPD = (txt_procedure_ipd.Text != "" && txt_procedure_ipd.Text.Substring(0, 1) == "=");
            bool isDRUG_IPD = (txt_drug_ipd.Text != "" && txt_drug_ipd.Text.Substring(0, 1) == "=");
            bool isDIAGNOSIS_IPD = (txt_diagnosis_ipd.Text != "" && txt_diagnosis_ipd.Text.Substring(0, 1) == "=");
            bool isCHARGE_IPD = (txt_charge_ipd.Text != "" && txt_charge_ipd.Text.Substring(0, 1) == "=");
            bool isPERSON = (txt_person.Text != "" && txt_person.Text.Substring(0, 1) == "=");
            bool isSERVICE = (txt_service.Text != "" && txt_service.Text.Substring(0, 1) == "=");
            bool isDIAGNOSIS_OPD = (txt_diagnosis_opd.Text != "" && txt_diagnosis_opd.Text.Substring(0, 1) == "=");
            bool isAPPOINT = (txt_appoint.Text != "" && txt_appoint.Text.Substring(0, 1) == "=");
            bool isSURVEIL = (txt_surveil.Text != "" && txt_surveil.Text.Substring(0, 1) == "=");
            bool isDRUG = (txt_drug.Text != "" && txt_drug.Text.Substring(0, 1) == "=");
            bool isPROCEDURE = (txt_proced.Text != "" && txt_proced.Text.Substring(0, 1) == "=");
            bool isEPI = (txt_epi.Text != "" && txt_epi.Text.Substring(0, 1) == "=");
            bool isNUTRI = (txt_nutri.Text != "" && txt_nutri.Text.Substring(0, 1) == "=");
            bool isANC = (txt_anc.Text != "" && txt_anc.Text.Substring(0, 1) == "=");
            bool isNEWBORNCARE = (txt_newborncare.Text != "" && txt_newborncare.Text.Substring(0, 1) == "=");
            bool isPOSTNATAL = (txt_postnatal.Text != "" && txt_postnatal.Text.Substring(0, 1) == "=");
            bool isNCDSCREEN = (txt_ncdscreen.Text != "" && txt_ncdscreen.Text.Substring(0, 1) == "=");
            bool isCHRONICFU = (txt_chronicfu.Text != "" && txt_chronicfu.Text.Substring(0, 1) == "=");
            bool isLABFU = (txt_labfu.Text != "" && txt_labfu.Text.Substring(0, 1) == "=");
            bool isCARD = (txt_card.Text != "" && txt_card.Text.Substring(0, 1) == "=");
            bool isHOME = (txt_home.Text != "" && txt_home.Text.Substring(0, 1) == "=");
            bool isDEATH = (txt_death.Text != "" && txt_death.Text.Substring(0, 1) == "=");
            bool isFP = (txt_fp.Text != "" && txt_fp.Text.Substring(0, 1) == "=");
            bool isCHRONIC = (txt_chronic.Text != "" && txt_chronic.Text.Substring(0, 1) == "=");
            bool isWOMEN = (txt_women.Text != "" && txt_women.Text.Substring(0, 1) == "=");
            bool isADDRESS = (txt_address.Text != "" && txt_address.Text.Substring(0, 1) == "=");
            bool isNEWBORN = (txt_newborn.Text != "" && txt_newborn.Text.Substring(0, 1) == "=");
            bool isLABOR = (txt_labor.Text != "" && txt_labor.Text.Substring(0, 1) == "=");
            bool isDISABILITY = (txt_disability.Text != "" && txt_disability.Text.Substring(0, 1) == "=");
            bool isDRUGALLEGY = (txt_drugallergy.Text != "" && txt_drugallergy.Text.Substring(0, 1) == "=");
            bool isADMISSION = (txt_admission.Text != "" && txt_admission.Text.Substring(0, 1) == "=");
            bool isINVESTIGATION_REFER = (txt_investigation_refer.Text != "" && txt_investigation_refer.Text.Substring(0, 1) == "=");
            bool isPROCEDURE_REFER = (txt_procedure_refer.Text != "" && txt_procedure_refer.Text.Substring(0, 1) == "=");
            bool isREFER_HISTORY = (txt_refer_history.Text != "" && txt_refer_history.Text.Substring(0, 1) == "=");
            bool isREFER_RESULT = (txt_refer_result.Text != "" && txt_refer_result.Text.Substring(0, 1) == "=");
            bool isSPECIALPP = (txt_specialpp.Text != "" && txt_specialpp.Text.Substring(0, 1) == "=");
            bool isREHABIL = (txt_rehabilitation.Text != "" && txt_rehabilitation.Text.Substring(0, 1) == "=");
            bool isPRENATAL = (txt_prenatal.Text != "" && txt_prenatal.Text.Substring(0, 1) == "=");
            bool isPROVIDER = (txt_provider.Text != "" && txt_provider.Text.Substring(0, 1) == "=");
            bool isVILLAGE = (txt_village.Text != "" && txt_village.Text.Substring(0, 1) == "=");
            // Fifty flags are computed here, one per box. Only 42 of them take part in the finish
            // condition further down; the other eight still control whether their own file is
            // written.
            bool isCHARGE_OPD = (txt_charge_opd.Text != "" && txt_charge_opd.Text.Substring(0, 1) == "=");

            // Every category below follows the same pattern: when the flag is set, write its first
            // or named DataTable to strDataPath plus the separator plus a fixed file name, inside
            // a try. A written DataSet is set to null, so the Dispose after it and every later
            // tick throw and are passed over. Any other exception, such as Tables[0] on a DataSet
            // with no tables, leaves the DataSet as it is and adds the file to strWriteErr, which
            // the finish step shows in place of its success message.
            string strWriteErr = "";
            // strWriteErr is a local that starts empty on every tick. A DataSet left non-null
            // after a failed write is tried again next tick, and its message is added again if it
            // fails again. The report shown at the end therefore lists only the failures seen on
            // the tick that finishes, in the order of these blocks.
            if (isCHARGE_OPD)
            {
                try
                {
                    // If datatotext43 throws, control jumps to the catch before the assignment on
                    // the next line. The field therefore stays non-null, which is how the catch
                    // tells a real write failure apart from an already-written category.
                    new butil1().datatotext43(ds_charge_opd.Tables[0], strDataPath + bglobal.PathDash + "CHARGE_OPD.txt");
                    ds_charge_opd = null; ds_charge_opd.Dispose();
                }
                catch (Exception ex) { if (ds_charge_opd != null) strWriteErr += "CHARGE_OPD.txt: " + ex.Message + Environment.NewLine; }
            }
            // isVILLAGE is not part of the finish condition, so VILLAGE.txt is written whenever
            // its box shows "=". The finish step does not wait for it, and once the timer stops, a
            // later "=" in that box is not handled here.
            if (isVILLAGE)
            {
                try
                {
                    new butil1().datatotext43(ds_village.Tables[0], strDataPath + bglobal.PathDash + "VILLAGE.txt");
                    ds_village = null; ds_village.Dispose();
                }
                catch (Exception ex) { if (ds_village != null) strWriteErr += "VILLAGE.txt: " + ex.Message + Environment.NewLine; }
            }
            // PROVIDER is one of the 42 gating categories, so the finish step cannot run until
            // this box shows "=".
            if (isPROVIDER)
            {
                try
                {
                    new butil1().datatotext43(ds_provider.Tables[0], strDataPath + bglobal.PathDash + "PROVIDER.txt");
                    ds_provider = null; ds_provider.Dispose();
                }
                catch (Exception ex) { if (ds_provider != null) strWriteErr += "PROVIDER.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isPRENATAL)
            {
                try
                {
                    new butil1().datatotext43(ds_prenatal.Tables[0], strDataPath + bglobal.PathDash + "PRENATAL.txt");
                    ds_prenatal = null; ds_prenatal.Dispose();
                }
                catch (Exception ex) { if (ds_prenatal != null) strWriteErr += "PRENATAL.txt: " + ex.Message + Environment.NewLine; }
            }
            // isREHABIL reads txt_rehabilitation and is outside the finish condition, like
            // VILLAGE, so the run can finish before REHABILITATION.txt is written.
            if (isREHABIL)
            {
                try
                {
                    // The field, box and file use the full word rehabilitation while the flag is
                    // shortened to isREHABIL; the file name is REHABILITATION.txt.
                    new butil1().datatotext43(ds_rehabilitation.Tables[0], strDataPath + bglobal.PathDash + "REHABILITATION.txt");
                    ds_rehabilitation = null; ds_rehabilitation.Dispose();
                }
                catch (Exception ex) { if (ds_rehabilitation != null) strWriteErr += "REHABILITATION.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isSPECIALPP)
            {
                try
                {
                    new butil1().datatotext43(ds_specialpp.Tables[0], strDataPath + bglobal.PathDash + "SPECIALPP.txt");
                    ds_specialpp = null; ds_specialpp.Dispose();
                }
                catch (Exception ex) { if (ds_specialpp != null) strWriteErr += "SPECIALPP.txt: " + ex.Message + Environment.NewLine; }
            }
            // REFER_RESULT and REFER_HISTORY, the next block, are both outside the finish
            // condition, so their files are written only if their boxes show "=" before the gating
            // categories are all ready.
            if (isREFER_RESULT)
            {
                try
                {
                    new butil1().datatotext43(ds_refer_result.Tables[0], strDataPath + bglobal.PathDash + "REFER_RESULT.txt");
                    ds_refer_result = null; ds_refer_result.Dispose();
                }
                catch (Exception ex) { if (ds_refer_result != null) strWriteErr += "REFER_RESULT.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isREFER_HISTORY)
            {
                try
                {
                    new butil1().datatotext43(ds_refer_history.Tables[0], strDataPath + bglobal.PathDash + "REFER_HISTORY.txt");
                    ds_refer_history = null; ds_refer_history.Dispose();
                }
                catch (Exception ex) { if (ds_refer_history != null) strWriteErr += "REFER_HISTORY.txt: " + ex.Message + Environment.NewLine; }
            }

            // PROCEDURE_REFER and INVESTIGATION_REFER, next, do gate the finish, unlike the
            // neighbouring refer categories above and below.
            if (isPROCEDURE_REFER)
            {
                try
                {
                    new butil1().datatotext43(ds_procedure_refer.Tables[0], strDataPath + bglobal.PathDash + "PROCEDURE_REFER.txt");
                    ds_procedure_refer = null; ds_procedure_refer.Dispose();
                }
                catch (Exception ex) { if (ds_procedure_refer != null) strWriteErr += "PROCEDURE_REFER.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isINVESTIGATION_REFER)
            {
                try
                {
                    new butil1().datatotext43(ds_investigation_refer.Tables[0], strDataPath + bglobal.PathDash + "INVESTIGATION_REFER.txt");
                    ds_investigation_refer = null; ds_investigation_refer.Dispose();
                }
                catch (Exception ex) { if (ds_investigation_refer != null) strWriteErr += "INVESTIGATION_REFER.txt: " + ex.Message + Environment.NewLine; }
            }
            // DRUG_REFER, CLINICAL_REFER and CARE_REFER, the three blocks starting here, are
            // outside the finish condition and can still be pending when the run finishes.
            if (isDRUG_REFER)
            {
                try
                {
                    new butil1().datatotext43(ds_drug_refer.Tables[0], strDataPath + bglobal.PathDash + "DRUG_REFER.txt");
                    ds_drug_refer = null; ds_drug_refer.Dispose();
                }
                catch (Exception ex) { if (ds_drug_refer != null) strWriteErr += "DRUG_REFER.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isCLINICAL_REFER)
            {
                try
                {
                    // This file name is lower case, unlike every other one, so both the file on
                    // disk and the line added to strWriteErr read clinical_refer.txt.
                    new butil1().datatotext43(ds_clinical_refer.Tables[0], strDataPath + bglobal.PathDash + "clinical_refer.txt");
                    ds_clinical_refer = null; ds_clinical_refer.Dispose();
                }
                catch (Exception ex) { if (ds_clinical_refer != null) strWriteErr += "clinical_refer.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isCARE_REFER)
            {
                try
                {
                    new butil1().datatotext43(ds_care_refer.Tables[0], strDataPath + bglobal.PathDash + "CARE_REFER.txt");
                    ds_care_refer = null; ds_care_refer.Dispose();
                }
                catch (Exception ex) { if (ds_care_refer != null) strWriteErr += "CARE_REFER.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isICF)
            {
                try
                {
                    new butil1().datatotext43(ds_icf.Tables[0], strDataPath + bglobal.PathDash + "ICF.txt");
                    ds_icf = null; ds_icf.Dispose();
                }
                catch (Exception ex) { if (ds_icf != null) strWriteErr += "ICF.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isFUNCTIONAL)
            {
                try
                {
                    new butil1().datatotext43(ds_functional.Tables[0], strDataPath + bglobal.PathDash + "FUNCTIONAL.txt");
                    ds_functional = null; ds_functional.Dispose();
                }
                catch (Exception ex) { if (ds_functional != null) strWriteErr += "FUNCTIONAL.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isDENTAL)
            {
                try
                {
                    new butil1().datatotext43(ds_dental.Tables[0], strDataPath + bglobal.PathDash + "DENTAL.txt");
                    ds_dental = null; ds_dental.Dispose();
                }
                catch (Exception ex) { if (ds_dental != null) strWriteErr += "DENTAL.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isACTIVITY)
            {
                try
                {
                    // The activity flag writes ds_community_activity to COMMUNITY_ACTIVITY.txt;
                    // the file name follows the field, not the shorter flag name.
                    new butil1().datatotext43(ds_community_activity.Tables[0], strDataPath + bglobal.PathDash + "COMMUNITY_ACTIVITY.txt");
                    ds_community_activity = null; ds_community_activity.Dispose();
                }
                catch (Exception ex) { if (ds_community_activity != null) strWriteErr += "COMMUNITY_ACTIVITY.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isSERVICE_C)
            {
                try
                {
                    // isSERVICE_C writes ds_community_service to COMMUNITY_SERVICE.txt. It is a
                    // separate category from isSERVICE, which writes ds_service to SERVICE.txt
                    // further down.
                    new butil1().datatotext43(ds_community_service.Tables[0], strDataPath + bglobal.PathDash + "COMMUNITY_SERVICE.txt");
                    ds_community_service = null; ds_community_service.Dispose();
                }
                catch (Exception ex) { if (ds_community_service != null) strWriteErr += "COMMUNITY_SERVICE.txt: " + ex.Message + Environment.NewLine; }
            }
            // ACCIDENT is the last of the eight categories outside the finish condition; the run
            // may finish without ACCIDENT.txt.
            if (isACCIDENT)
            {
                try
                {
                    new butil1().datatotext43(ds_accident.Tables[0], strDataPath + bglobal.PathDash + "ACCIDENT.txt");
                    ds_accident = null; ds_accident.Dispose();
                }
                catch (Exception ex) { if (ds_accident != null) strWriteErr += "ACCIDENT.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isPROCEDURE_IPD)
            {
                try
                {
                    new butil1().datatotext43(ds_procedure_ipd.Tables[0], strDataPath + bglobal.PathDash + "PROCEDURE_IPD.txt");
                    ds_procedure_ipd = null; ds_procedure_ipd.Dispose();
                }
                catch (Exception ex) { if (ds_procedure_ipd != null) strWriteErr += "PROCEDURE_IPD.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isDRUG_IPD)
            {
                try
                {
                    new butil1().datatotext43(ds_drug_ipd.Tables[0], strDataPath + bglobal.PathDash + "DRUG_IPD.txt");
                    ds_drug_ipd = null; ds_drug_ipd.Dispose();
                }
                catch (Exception ex) { if (ds_drug_ipd != null) strWriteErr += "DRUG_IPD.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isDIAGNOSIS_IPD)
            {
                try
                {
                    new butil1().datatotext43(ds_diagnosis_ipd.Tables[0], strDataPath + bglobal.PathDash + "DIAGNOSIS_IPD.txt");
                    ds_diagnosis_ipd = null; ds_diagnosis_ipd.Dispose();
                }
                catch (Exception ex) { if (ds_diagnosis_ipd != null) strWriteErr += "DIAGNOSIS_IPD.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isCHARGE_IPD)
            {
                try
                {
                    new butil1().datatotext43(ds_charge_ipd.Tables[0], strDataPath + bglobal.PathDash + "CHARGE_IPD.txt");
                    ds_charge_ipd = null; ds_charge_ipd.Dispose();
                }
                catch (Exception ex) { if (ds_charge_ipd != null) strWriteErr += "CHARGE_IPD.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isADMISSION)
            {
                try
                {
                    new butil1().datatotext43(ds_admission.Tables[0], strDataPath + bglobal.PathDash + "ADMISSION.txt");
                    ds_admission = null; ds_admission.Dispose();
                }
                catch (Exception ex) { if (ds_admission != null) strWriteErr += "ADMISSION.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isDRUGALLEGY)
            {
                try
                {
                    // The field, box and file all use the spelling DRUGALLERGY, while the flag is
                    // spelled isDRUGALLEGY; both refer to the same category.
                    new butil1().datatotext43(ds_drugallergy.Tables[0], strDataPath + bglobal.PathDash + "DRUGALLERGY.txt");
                    ds_drugallergy = null; ds_drugallergy.Dispose();
                }
                catch (Exception ex) { if (ds_drugallergy != null) strWriteErr += "DRUGALLERGY.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isDISABILITY)
            {
                try
                {
                    new butil1().datatotext43(ds_disability.Tables[0], strDataPath + bglobal.PathDash + "DISABILITY.txt");
                    ds_disability = null; ds_disability.Dispose();
                }
                catch (Exception ex) { if (ds_disability != null) strWriteErr += "DISABILITY.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isLABOR)
            {
                try
                {
                    new butil1().datatotext43(ds_labor.Tables[0], strDataPath + bglobal.PathDash + "LABOR.txt");
                    ds_labor = null; ds_labor.Dispose();
                }
                catch (Exception ex) { if (ds_labor != null) strWriteErr += "LABOR.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isNEWBORN)
            {
                try
                {
                    new butil1().datatotext43(ds_newborn.Tables[0], strDataPath + bglobal.PathDash + "NEWBORN.txt");
                    ds_newborn = null; ds_newborn.Dispose();
                }
                catch (Exception ex) { if (ds_newborn != null) strWriteErr += "NEWBORN.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isPERSON)
            {
                try
                {
                    // From here on, tables are fetched by name instead of by position, so the
                    // DataSet must hold a table called "person". The string indexer of
                    // DataTableCollection returns null rather than throwing when the name is
                    // missing, so whether that is reported depends on what datatotext43 does with
                    // a null table.
                    new butil1().datatotext43(ds_person.Tables["person"], strDataPath + bglobal.PathDash + "PERSON.txt");
                    ds_person = null; ds_person.Dispose();
                }
                catch (Exception ex) { if (ds_person != null) strWriteErr += "PERSON.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isSERVICE)
            {
                try
                {
                    // The table name "service" must match the name under which ds_service holds
                    // its table; a different name leads to the null lookup described for PERSON.
                    new butil1().datatotext43(ds_service.Tables["service"], strDataPath + bglobal.PathDash + "SERVICE.txt");
                    ds_service = null; ds_service.Dispose();
                }
                catch (Exception ex) { if (ds_service != null) strWriteErr += "SERVICE.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isADDRESS)
            {
                try
                {
                    // The rename must come before the write so the written table carries an AMPHUR
                    // column. It renames through Tables[0] while the write uses Tables["address"],
                    // so it reaches the file only when the first table is the address table. If
                    // AMPUR is absent, the column indexer returns null and this line throws, and
                    // ADDRESS.txt is added to strWriteErr. That also happens on each tick after a
                    // rename that succeeded but whose write then failed.
                    ds_address.Tables[0].Columns["AMPUR"].ColumnName = "AMPHUR";
                    new butil1().datatotext43(ds_address.Tables["address"], strDataPath + bglobal.PathDash + "ADDRESS.txt");
                    ds_address = null; ds_address.Dispose();
                }
                catch (Exception ex) { if (ds_address != null) strWriteErr += "ADDRESS.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isDIAGNOSIS_OPD)
            {
                try
                {
                    // The field name, the table name "diagnosis_opd" and the file name
                    // DIAGNOSIS_OPD.txt all agree here; the next blocks diverge.
                    new butil1().datatotext43(ds_diagnosis_opd.Tables["diagnosis_opd"], strDataPath + bglobal.PathDash + "DIAGNOSIS_OPD.txt");
                    ds_diagnosis_opd = null; ds_diagnosis_opd.Dispose();
                }
                catch (Exception ex) { if (ds_diagnosis_opd != null) strWriteErr += "DIAGNOSIS_OPD.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isAPPOINT)
            {
                try
                {
                    // The table is named "appoint" but the file is APPOINTMENT.txt. The full name
                    // is used both on disk and in any error line.
                    new butil1().datatotext43(ds_appoint.Tables["appoint"], strDataPath + bglobal.PathDash + "APPOINTMENT.txt");
                    ds_appoint = null; ds_appoint.Dispose();
                }
                catch (Exception ex) { if (ds_appoint != null) strWriteErr += "APPOINTMENT.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isSURVEIL)
            {
                try
                {
                    // The table is "surveil" and the file is SURVEILLANCE.txt.
                    new butil1().datatotext43(ds_surveil.Tables["surveil"], strDataPath + bglobal.PathDash + "SURVEILLANCE.txt");
                    ds_surveil = null; ds_surveil.Dispose();
                }
                catch (Exception ex) { if (ds_surveil != null) strWriteErr += "SURVEILLANCE.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isDRUG)
            {
                try
                {
                    // The table "drug" is written as DRUG_OPD.txt, which keeps it apart from
                    // DRUG_IPD.txt and DRUG_REFER.txt written above.
                    new butil1().datatotext43(ds_drug.Tables["drug"], strDataPath + bglobal.PathDash + "DRUG_OPD.txt");
                    ds_drug = null; ds_drug.Dispose();
                }
                catch (Exception ex) { if (ds_drug != null) strWriteErr += "DRUG_OPD.txt: " + ex.Message + Environment.NewLine; }
            }

            if (isPROCEDURE)
            {
                try
                {
                    // The table "proced" is written as PROCEDURE_OPD.txt, next to
                    // PROCEDURE_IPD.txt and PROCEDURE_REFER.txt.
                    new butil1().datatotext43(ds_proced.Tables["proced"], strDataPath + bglobal.PathDash + "PROCEDURE_OPD.txt");
                    ds_proced = null; ds_proced.Dispose();
                }
                catch (Exception ex) { if (ds_proced != null) strWriteErr += "PROCEDURE_OPD.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isEPI)
            {
                try
                {
                    new butil1().datatotext43(ds_epi.Tables["epi"], strDataPath + bglobal.PathDash + "EPI.txt");
                    ds_epi = null; ds_epi.Dispose();
                }
                catch (Exception ex) { if (ds_epi != null) strWriteErr += "EPI.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isNUTRI)
            {
                try
                {
                    // The table "nutri" is written as NUTRITION.txt.
                    new butil1().datatotext43(ds_nutri.Tables["nutri"], strDataPath + bglobal.PathDash + "NUTRITION.txt");
                    ds_nutri = null; ds_nutri.Dispose();
                }
                catch (Exception ex) { if (ds_nutri != null) strWriteErr += "NUTRITION.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isANC)
            {
                try
                {
                    new butil1().datatotext43(ds_anc.Tables["anc"], strDataPath + bglobal.PathDash + "ANC.txt");
                    ds_anc = null; ds_anc.Dispose();
                }
                catch (Exception ex) { if (ds_anc != null) strWriteErr += "ANC.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isNEWBORNCARE)
            {
                try
                {
                    new butil1().datatotext43(ds_newborncare.Tables["newborncare"], strDataPath + bglobal.PathDash + "NEWBORNCARE.txt");
                    ds_newborncare = null; ds_newborncare.Dispose();
                }
                catch (Exception ex) { if (ds_newborncare != null) strWriteErr += "NEWBORNCARE.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isPOSTNATAL)
            {
                try
                {
                    new butil1().datatotext43(ds_postnatal.Tables["postnatal"], strDataPath + bglobal.PathDash + "POSTNATAL.txt");
                    ds_postnatal = null; ds_postnatal.Dispose();
                }
                catch (Exception ex) { if (ds_postnatal != null) strWriteErr += "POSTNATAL.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isNCDSCREEN)
            {
                try
                {
                    new butil1().datatotext43(ds_ncdscreen.Tables["ncdscreen"], strDataPath + bglobal.PathDash + "NCDSCREEN.txt");
                    ds_ncdscreen = null; ds_ncdscreen.Dispose();
                }
                catch (Exception ex) { if (ds_ncdscreen != null) strWriteErr += "NCDSCREEN.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isCHRONICFU)
            {
                try
                {
                    new butil1().datatotext43(ds_chronicfu.Tables["chronicfu"], strDataPath + bglobal.PathDash + "CHRONICFU.txt");
                    ds_chronicfu = null; ds_chronicfu.Dispose();
                }
                catch (Exception ex) { if (ds_chronicfu != null) strWriteErr += "CHRONICFU.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isLABFU)
            {
                try
                {
                    new butil1().datatotext43(ds_labfu.Tables["labfu"], strDataPath + bglobal.PathDash + "LABFU.txt");
                    ds_labfu = null; ds_labfu.Dispose();
                }
                catch (Exception ex) { if (ds_labfu != null) strWriteErr += "LABFU.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isCARD)
            {
                try
                {
                    new butil1().datatotext43(ds_card.Tables["card"], strDataPath + bglobal.PathDash + "CARD.txt");
                    ds_card = null; ds_card.Dispose();
                }
                catch (Exception ex) { if (ds_card != null) strWriteErr += "CARD.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isHOME)
            {
                try
                {
                    new butil1().datatotext43(ds_home.Tables["home"], strDataPath + bglobal.PathDash + "HOME.txt");
                    ds_home = null; ds_home.Dispose();
                }
                catch (Exception ex) { if (ds_home != null) strWriteErr += "HOME.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isDEATH)
            {
                try
                {
                    new butil1().datatotext43(ds_death.Tables["death"], strDataPath + bglobal.PathDash + "DEATH.txt");
                    ds_death = null; ds_death.Dispose();
                }
                catch (Exception ex) { if (ds_death != null) strWriteErr += "DEATH.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isFP)
            {
                try
                {
                    new butil1().datatotext43(ds_fp.Tables["fp"], strDataPath + bglobal.PathDash + "FP.txt");
                    ds_fp = null; ds_fp.Dispose();
                }
                catch (Exception ex) { if (ds_fp != null) strWriteErr += "FP.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isCHRONIC)
            {
                try
                {
                    new butil1().datatotext43(ds_chronic.Tables["chronic"], strDataPath + bglobal.PathDash + "CHRONIC.txt");
                    ds_chronic = null; ds_chronic.Dispose();
                }
                catch (Exception ex) { if (ds_chronic != null) strWriteErr += "CHRONIC.txt: " + ex.Message + Environment.NewLine; }
            }
            if (isWOMEN)
            {
                try
                {
                    // This is the last file write. Every block before it is independent of the
                    // others, so their order only sets the order in which files appear and errors
                    // are listed.
                    new butil1().datatotext43(ds_women.Tables["women"], strDataPath + bglobal.PathDash + "WOMEN.txt");
                    ds_women = null; ds_women.Dispose();
                }
                catch (Exception ex) { if (ds_women != null) strWriteErr += "WOMEN.txt: " + ex.Message + Environment.NewLine; }
            }

            // isButton becomes true only when all 42 gating flags are true. For example, with 41
            // boxes showing "=" and txt_women still "12", it stays false and this tick ends after
            // the writes.
            bool isButton = false;

            isButton = isPERSON && isSERVICE && isDIAGNOSIS_OPD && isAPPOINT && isSURVEIL && isDRUG && isPROCEDURE && isEPI && isNUTRI && isANC && isNEWBORNCARE && isPOSTNATAL && isNCDSCREEN && isCHRONICFU && isLABFU && isCARD && isHOME && isDEATH && isFP && isCHRONIC && isWOMEN;
            // isPOSTNATAL and isNEWBORNCARE also appear on the previous line; repeating them in an
            // AND chain does not change the result.
            isButton = isButton && isPOSTNATAL && isNEWBORNCARE && isADDRESS && isNEWBORN && isLABOR && isDISABILITY && isDRUGALLEGY && isADMISSION;
            isButton = isButton && isCHARGE_IPD && isPROCEDURE_IPD && isPROCEDURE_REFER && isPROVIDER && isPRENATAL && isINVESTIGATION_REFER && isICF && isFUNCTIONAL && isDIAGNOSIS_IPD && isACTIVITY && isSERVICE_C;
            isButton = isButton && isCHARGE_OPD && isDRUG_IPD && isDENTAL && isSPECIALPP;

            // When the condition is false, nothing below runs and the timer stays enabled, so the
            // whole handler runs again, writes included, on the next tick.
            if (isButton)
            {
                // The timer is stopped before the zip and the modal message box. Later ticks
                // therefore cannot run the finish step again while those are still in progress.
                timer_chkFinish.Enabled = false;
                btnQuery.Enabled = true;
                // Records the finish time in the current culture's default DateTime format.
                txt_end.Text = DateTime.Now.ToString();
                // The zip is built whether or not strWriteErr is empty. A file that failed to
                // write is therefore simply missing from the archive, and the warning that follows
                // is the only sign of it.
                if (check_zip.Checked == true)
                {
                    // File.Create replaces any existing archive with the same name. The path is
                    // built from gethimpath() and strFileName with a literal backslash, not from
                    // strDataPath and bglobal.PathDash. This block has no try, so an exception
                    // here leaves the handler with the timer already stopped and btnQuery already
                    // enabled, and neither message box is shown.
                    ZipOutputStream ZipOut = new ZipOutputStream(File.Create(new butil1().gethimpath() + "\\" + strFileName + ".zip"));
                    // Level 9 is the highest deflate compression level SharpZipLib accepts: the
                    // smallest archive, but the slowest to build.
                    ZipOut.SetLevel(9);
                    string folderName = new butil1().gethimpath() + "\\" + strFileName;
                    // ZipOut is created before this call and finished and closed after it.
                    // Whatever entries ZipFolder adds therefore end up in this one stream, which
                    // this method owns.
                    new datacenter().ZipFolder(new butil1().gethimpath() + "\\", folderName, ZipOut);
                    // Finish writes the archive's closing directory after the last entry. Close
                    // then releases the file created above, so the archive is complete and no
                    // longer held open before the message box appears.
                    ZipOut.Finish();
                    ZipOut.Close();
                }
                // A non-empty strWriteErr selects the warning box, whose text is the Thai heading
                // followed by one line per failed file. Otherwise the information box shows the
                // Thai completion text.
                if (strWriteErr != "")
                    MessageBox.Show("เขียนไฟล์ไม่สำเร็จ" + Environment.NewLine + strWriteErr, "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("ประมวลผลเรียบร้อย", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
