/*
 * Each pair of methods here pulls one kind of hospital record for the strDate1–strDate2 range:
 * inpatient drug orders, inpatient procedures, accidents, community service visits, community
 * activities, dental exams and functional records. Each reshapes the rows into the form's matching
 * ds_ dataset and, when chk_send2hdc is checked, also sends every row to an hdc table through
 * datacenter.savetoHimpro. A start_ method binds its show_ method to a DelegateSub field and then
 * starts a worker thread on the run_ method. The worker logs its SQL with CreateTextFile, fetches
 * rows through bsql.BdsHimproServer and stores the row count in an intAmo_ field before the loop
 * starts. After each row it calls Invoke so the show_ method updates a text box and progress bar
 * on the UI thread, and it finally reports the full total and aborts its own thread field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
namespace chk_update_rep
{
	public partial class file43 : Form
	{
		/// <summary>
		/// Runs as a worker body: every UI update goes through Invoke with dlg_drug_ipd, and the
		/// method ends by aborting t_drug_ipd.
		/// </summary>
		private void run_drug_ipd()
		{
			// The inner query sums amount and price per admission, drug and home flag for patients
			// discharged in the range, and takes the first and last order dates as yyyyMMdd. The
			// outer query adds the didstd and pid codes and item details, then regroups by hn, an
			// and codedrug, so rows that differ only by home are summed again. The unit subquery
			// takes the first std_code whose name equals the item's unit name.
			string s_sel="select timesend,hn,an,codedrug,name,sum(amount) as amount,sum(price) as price,datestart,datefinish,time_order,dateadm,home,depart,doctor,didstd,pid,unitname,unit,unitprice,cost_per_unit,model from (";
			s_sel+="select bb.*,c.std_24code didstd,d.p_code pid,e.unitname,(select std_code from hos.codeinhos where name=e.unitname limit 1) unit,e.unitprice,e.cost_per_unit,e.model  from (select b.timesend,a.hn,a.an,a.codedrug,a.namedrug name,sum(amount) amount,sum(price) price,date_format(min(a.orderdate),'%Y%m%d') datestart,date_format(max(a.orderdate),'%Y%m%d')  datefinish,max(a.time_order) time_order,date_format(b.dateadm,'%Y%m%d')  dateadm,g.home,b.depart,g.doctor ";
			s_sel+="from ipd.drug_order_ipd a left join ipd.ipd b on a.an=b.an and a.hn=b.hn left join ipd.order_ipd g on a.orderdate=g.orderdate and a.an=g.an and a.orderno=g.orderno ";
			s_sel+=" where b.datedsc between '"+strDate1+"' and '"+strDate2+"' group by a.an,a.codedrug,g.home) as bb ";
			s_sel+="left join hos.itemto24code c on bb.codedrug=c.drugcode left join pt.pt d on bb.hn=d.hn left join hos.itemlist e on bb.codedrug=e.itemcode ) as cc ";
			s_sel+=" group by hn,an,codedrug ";
			// Writes the query text to 1drug_ipd.txt before it runs. The last argument is false
			// here, while every other run_ method in this file passes true.
			new datacenter().CreateTextFile("1drug_ipd.txt",s_sel,"",false);
			int i=0;
			DataSet ds_pro=new bsql().BdsHimproServer(s_sel,"drug_ipd");	
			// This count is the loop bound and also the total passed in the final progress call,
			// so it must be set before the first Invoke.
			this.intAmo_drug_ipd=ds_pro.Tables["drug_ipd"].Rows.Count;
			if(ds_pro.Tables["drug_ipd"].Rows.Count != 0)
			{	
				   for(int ii=0;ii<intAmo_drug_ipd;ii++)
				  {
					try
					{
						// Rows with an empty didstd are not exported, but i still advances below,
						// so the progress bar still reaches the full total.
						if(ds_pro.Tables[0].Rows[ii]["didstd"].ToString()!="")
						{
							try
							{							
								DataRow dr=this.ds_drug_ipd.Tables[0].NewRow();
								dr["hospcode"]=this.strPcuCode;
								dr["pid"]=ds_pro.Tables[0].Rows[ii]["hn"].ToString();
								dr["an"]=ds_pro.Tables[0].Rows[ii]["an"].ToString();
								dr["dname"]=ds_pro.Tables[0].Rows[ii]["name"].ToString();					
								dr["didstd"]=ds_pro.Tables[0].Rows[ii]["didstd"].ToString();
								dr["amount"]=ds_pro.Tables[0].Rows[ii]["amount"].ToString();
								// Unit price is price divided by amount, or 0 when amount parses
								// to 0, which avoids dividing by zero. For example, price 150 and
								// amount 30 give "5.00".
								dr["DRUGPRICE"]=(new butil1().strtonum(ds_pro.Tables[0].Rows[ii]["amount"].ToString())==0 ? 0 : new butil1().strtonum(ds_pro.Tables[0].Rows[ii]["price"].ToString())/new butil1().strtonum(ds_pro.Tables[0].Rows[ii]["amount"].ToString())).ToString("0.00");
								// Cost is 0.7 times the already-rounded DRUGPRICE string, so
								// rounding happens twice. For example, price 10 and amount 3 give
								// DRUGPRICE "3.33", and 3.33 × 0.7 = 2.331 gives "2.33".
								dr["DRUGCOST"]=(new butil1().strtonum(dr["DRUGPRICE"].ToString())*0.7).ToString("0.00");
								// The admit stamp is dateadm plus six time digits: "08:30" loses
								// its colon, is padded with "000000" and cut to "083000", and an
								// empty timesend gives "000000". The Replace calls after Substring
								// act only on that six-character time part.
								dr["DATETIME_ADMIT"]=ds_pro.Tables[0].Rows[ii]["dateadm"].ToString()+(ds_pro.Tables["drug_ipd"].Rows[ii]["timesend"].ToString().Replace(":","")+"000000").Substring(0,6).Replace("0000-00-00","").Replace("-","");
								// The SQL already formats this as yyyyMMdd; these Replace calls
								// only strip a zero date or any dashes.
								dr["datestart"]=ds_pro.Tables[0].Rows[ii]["datestart"].ToString().Replace("0000-00-00","").Replace("-","");
								dr["datefinish"]=ds_pro.Tables[0].Rows[ii]["datefinish"].ToString().Replace("0000-00-00","").Replace("-","");
								// WARDSTAY is "1" followed by depart, passed to butil1.rpad with
								// "0" and width 5.
								dr["WARDSTAY"]=new butil1().rpad("1"+ds_pro.Tables[0].Rows[ii]["depart"].ToString(),"0",5);
								// The doctor value from order_ipd is turned into a provider id by
								// butil1.user2userid, not by SQL.
								dr["provider"]=new butil1().user2userid(ds_pro.Tables[0].Rows[ii]["doctor"].ToString());
								dr["UNIT_PACKING"]=ds_pro.Tables[0].Rows[ii]["model"].ToString();
								// When the SQL found no std_code for the unit name, the raw unit
								// name is kept and its first three characters are checked against
								// fixed Latin and Thai prefixes. Names shorter than three
								// characters, or names with no matching prefix, stay as the raw
								// name.
								if (ds_pro.Tables[0].Rows[ii]["unit"].ToString()=="")
								{
									dr["unit"]=ds_pro.Tables[0].Rows[ii]["unitname"].ToString();
									if (dr["unit"].ToString().Length>=3)
									{
									// These checks run one after another on the updated value.
									// Once a prefix matches, the value becomes a three-digit code
									// that no later prefix can match.
									if (dr["unit"].ToString().Substring(0,3) =="TAB")dr["unit"]="027"; 
									if (dr["unit"].ToString().Substring(0,3) =="AMP")dr["unit"]="035"; 
									if (dr["unit"].ToString().Substring(0,3) =="ขวด")dr["unit"]="006"; 
									if (dr["unit"].ToString().Substring(0,3) =="BOT")dr["unit"]="006"; 
									if (dr["unit"].ToString().Substring(0,3) =="CAP")dr["unit"]="009"; 
									if (dr["unit"].ToString().Substring(0,3) =="ซอง")dr["unit"]="013"; 
									if (dr["unit"].ToString().Substring(0,3) =="แคป")dr["unit"]="009";
									if (dr["unit"].ToString().Substring(0,3) =="แผง")dr["unit"]="024"; 
									if (dr["unit"].ToString().Substring(0,3) =="ตลั")dr["unit"]="015"; 
									if (dr["unit"].ToString().Substring(0,3) =="เม็")dr["unit"]="027"; 
									}
								}
								else
								{
									dr["unit"]=ds_pro.Tables[0].Rows[ii]["unit"].ToString();
								}
								// d_update is datefinish followed by time_order with its colons
								// removed, so a time of "14:20:00" adds "142000" to the yyyyMMdd
								// date.
								dr["d_update"]=ds_pro.Tables[0].Rows[ii]["datefinish"].ToString()+ds_pro.Tables[0].Rows[ii]["time_order"].ToString().Replace(":","").Replace("0000-00-00","").Replace("-","");
																
								// Only a home value of exactly "0" gives type 1; any other value,
								// including an empty one, gives 2.
								if(ds_pro.Tables[0].Rows[ii]["home"].ToString()=="0")dr["TYPEDRUG"]="1"; else dr["TYPEDRUG"]="2";

								// If the add fails, the exception is dropped and the hdc send
								// below still runs for this row.
								try
								{
									this.ds_drug_ipd.Tables[0].Rows.Add(dr);
								}
								catch
								{
								}
								// Every row is sent by itself: Clone copies the schema with no
								// rows, ImportRow copies in just this row, and that one-row table
								// goes to hdc.drug_ipd.
								if(this.chk_send2hdc.Checked)
								{
									DataTable dt=ds_drug_ipd.Tables[0].Clone();//คัดลอก2  insertdatatabletosql
									dt.ImportRow(dr);
									new datacenter().savetoHimpro(dt,"hdc.drug_ipd","3","1",1);
								}
							}
							catch
							{
							}
						}
					}
					catch
					{
					}
					
					// i counts every source row, whether or not it was exported or hit an
					// exception, so the last value equals intAmo_drug_ipd.
					i+=1;
					try{
						// Invoke runs the show method on the UI thread and waits for it to finish,
						// so the label and the progress bar never fall behind the loop by more
						// than one row.
						this.Invoke(this.dlg_drug_ipd, new object[] { i });
					}catch
					{
	
					}
					// Sleeps 1 ms between rows, which gives the UI thread time to process the
					// queued updates.
					System.Threading.Thread.Sleep(1);
				}
			}
             			
			try{
				// This final call with the total makes the display switch to its "= total" form,
				// even when the query returned no rows.
				this.Invoke(this.dlg_drug_ipd, new object[] { intAmo_drug_ipd });
			}catch
			{

			}
			// Aborts the thread stored in t_drug_ipd, so nothing after this line in the method
			// runs on that thread.
			t_drug_ipd.Abort();
		}
		/// <summary>
		/// Assigns the delegate before the thread starts, because run_procedure_ipd calls Invoke
		/// with it. Any exception from creating or starting the thread is dropped.
		/// </summary>
		private void start_procedure_ipd()
		{
			this.dlg_procedure_ipd = new file43.DelegateSub(this.show_procedure_ipd);
			try
			{
				t_procedure_ipd = new Thread(new ThreadStart(this.run_procedure_ipd));
			}
			catch (Exception e)
			{
			}
			try
			{
				t_procedure_ipd.Start();
			}
			catch (Exception e)
			{
			}
		}
		
		/// <summary>
		/// Runs on the UI thread. It shows "i / total" with thousands separators, for example
		/// "1,234 / 5,000", and switches to "= 5,000" once i equals the total.
		/// </summary>
		private void show_procedure_ipd(int i)
		{
			if (i != intAmo_procedure_ipd)
			{
				this.txt_procedure_ipd.Text=i.ToString("#,##0") + " / " + intAmo_procedure_ipd.ToString("#,##0");
			}
			else
			{
				this.txt_procedure_ipd.Text="= " + i.ToString("#,##0");
			}
			// Maximum is set before Value, and Value is set only when i is within the total, so
			// the progress bar never gets an out-of-range value.
			this.p_procedure_ipd.Maximum = this.intAmo_procedure_ipd;
			if (i <= intAmo_procedure_ipd) this.p_procedure_ipd.Value = i;
		}
		private void run_procedure_ipd()
		{
			// Selects procedures from ipd.ioper whose dsc_date falls in the range, with every date
			// formatted as yyyyMMdd. The provider is looked up in SQL from hosdata.user by the
			// discharge doctor's username.
			string s_sel="select date_format(b.dsc_daterecord,'%Y%m%d') dsc_daterecord,b.timesend,b.dsc_timerecord,a.an,date_format(b.dateadm,'%Y%m%d') dateadm,date_format(a.startdate,'%Y%m%d') startdate,a.start_time,date_format(a.enddate,'%Y%m%d') enddate,a.end_time,date_format(b.datedsc,'%Y%m%d') datedsc,b.hn pid,a.oper,a.optype,b.depart,(select userid from hosdata.user where username=b.dsc_doctor) provider from ipd.ioper a left join ipd.ipd b on a.an=b.an and a.hn=b.hn left join pt.pt c on a.hn=c.hn where a.dsc_date between '"+strDate1+"' and '"+strDate2+"' ";
			new datacenter().CreateTextFile("1procedure_ipd.txt",s_sel,"",true);
			int i=0;
			DataSet ds_pro=new bsql().BdsHimproServer(s_sel,"procedure_ipd");	
			this.intAmo_procedure_ipd=ds_pro.Tables["procedure_ipd"].Rows.Count;
			if(ds_pro.Tables["procedure_ipd"].Rows.Count != 0)
			{	
				   for(int ii=0;ii<intAmo_procedure_ipd;ii++)
				  {
					try
					{						
						DataRow dr=this.ds_procedure_ipd.Tables[0].NewRow();
						dr["hospcode"]=this.strPcuCode;
						dr["pid"]=ds_pro.Tables[0].Rows[ii]["pid"].ToString();
						dr["an"]=ds_pro.Tables[0].Rows[ii]["an"].ToString();
						// Builds the same date plus six-digit time as the drug export, but without
						// the zero-date or dash stripping.
						dr["DATETIME_ADMIT"]=ds_pro.Tables[0].Rows[ii]["dateadm"].ToString()+(ds_pro.Tables["procedure_ipd"].Rows[ii]["timesend"].ToString().Replace(":","")+"000000").Substring(0,6);
						dr["WARDSTAY"]=new butil1().rpad("1"+ds_pro.Tables[0].Rows[ii]["depart"].ToString(),"0",5);
						dr["PROCEDCODE"]=ds_pro.Tables[0].Rows[ii]["oper"].ToString();						
						// d_update is the discharge record date followed by the record time with
						// its colons removed, passed through rpad with "0" and width 6.
						dr["d_update"]=ds_pro.Tables[0].Rows[ii]["dsc_daterecord"].ToString()+new butil1().rpad(ds_pro.Tables[0].Rows[ii]["dsc_timerecord"].ToString().Replace(":",""),"0",6);
						// The start and finish stamps join a date with a time after removing ':'
						// and '_' characters.
						dr["TIMESTART"]=ds_pro.Tables[0].Rows[ii]["startdate"].ToString()+ds_pro.Tables[0].Rows[ii]["start_time"].ToString().Replace(":","").Replace("_","");
						dr["TIMEFINISH"]=ds_pro.Tables[0].Rows[ii]["enddate"].ToString()+ds_pro.Tables[0].Rows[ii]["end_time"].ToString().Replace(":","").Replace("_","");
						// If strtonum reads a stamp as zero, for example when both date and time
						// are empty, that stamp falls back to d_update.
						if(new butil1().strtonum(dr["TIMESTART"].ToString())==0)dr["TIMESTART"]=dr["d_update"].ToString();
						if(new butil1().strtonum(dr["TIMEFINISH"].ToString())==0)dr["TIMEFINISH"]=dr["d_update"].ToString();
						dr["provider"]=ds_pro.Tables[0].Rows[ii]["provider"].ToString();
						// The service price is always written as "0.00".
						dr["SERVICEPRICE"]="0.00";
						
						try
						{
							this.ds_procedure_ipd.Tables[0].Rows.Add(dr);
						}
						catch
						{
						}
						if(this.chk_send2hdc.Checked)
						{
							DataTable dt=ds_procedure_ipd.Tables[0].Clone();//คัดลอก2  insertdatatabletosql
							dt.ImportRow(dr);
							new datacenter().savetoHimpro(dt,"hdc.procedure_ipd","3","1",1);
						}
					}
					catch
					{
					}
					
					i+=1;
					try{
						this.Invoke(this.dlg_procedure_ipd, new object[] { i });
					}catch
					{
	
					}
					System.Threading.Thread.Sleep(1);
				}
			}
             			
			try{
				this.Invoke(this.dlg_procedure_ipd, new object[] { intAmo_procedure_ipd });
			}catch
			{

			}
			t_procedure_ipd.Abort();
		}

		/// <summary>
		/// Uses the same delegate-then-thread order as the other start_ methods, here for the
		/// accident export.
		/// </summary>
		private void start_accident()
		{
			this.dlg_accident = new file43.DelegateSub(this.show_accident);
			try
			{
				t_accident = new Thread(new ThreadStart(this.run_accident));
			}
			catch (Exception e)
			{
			}
			try
			{
				t_accident.Start();
			}
			catch (Exception e)
			{
			}
		}
		
		private void show_accident(int i)
		{
			if (i != intAmo_accident)
			{
				this.txt_accident.Text=i.ToString("#,##0") + " / " + intAmo_accident.ToString("#,##0");
			}
			else
			{
				this.txt_accident.Text="= " + i.ToString("#,##0");
			}
			this.p_accident.Maximum = this.intAmo_accident;
			if (i <= intAmo_accident) this.p_accident.Value = i;
		}

		private void run_accident()
		{
			
			DataSet dsTest = new DataSet();
			// Selects accidents registered in the range. seq is the pqueue of the first pcu_seq
			// row matching regdate, hn and frequency, and bd_update is a 14-digit yyyyMMddHHmmss
			// stamp.
			string s_sel="select a.*,date_format(a.regdate,'%Y%m%d') bregdate,date_format(a.date_ae,'%Y%m%d') bdate_ae,date_format(a.date_update,'%Y%m%d%H%i%s') bd_update,(select pqueue from pcu.pcu_seq where regdate=a.regdate and hn=a.hn and frequency=a.frequency limit 1) as seq from pt.accident as a where a.regdate between '"+strDate1+"' and '"+strDate2+"' ";
			new datacenter().CreateTextFile("1accident.txt",s_sel,"",true);
			DataSet out_dataset_hdc=new DataSet();
			int i=0;
			DataSet out_dataset=new bsql().BdsHimproServer(s_sel,"accident");	;
			this.intAmo_accident=out_dataset.Tables["accident"].Rows.Count;
			if(out_dataset.Tables["accident"].Rows.Count != 0)
			{	
			   for(int ii=0;ii<intAmo_accident;ii++)
			  {
				try
				{
				DataRow dr_ae = ds_accident.Tables["accident"].NewRow();
				dr_ae["hospcode"]=strPcuCode;							
				dr_ae["pid"]=out_dataset.Tables[0].Rows[ii]["hn"].ToString();
				dr_ae["seq"]=out_dataset.Tables[0].Rows[ii]["seq"].ToString();
				// The service stamp is the date, then the trimmed time without colons, then "00":
				// "09:15" becomes "0915" plus "00", giving "091500". A time that already has
				// seconds would end with eight digits.
				dr_ae["DATETIME_SERV"]=out_dataset.Tables[0].Rows[ii]["bregdate"].ToString().Replace("-","")+out_dataset.Tables[0].Rows[ii]["time_serv"].ToString().Trim().Replace(":","")+"00";
				// The accident stamp is built the same way from bdate_ae and time_ae.
				dr_ae["DATETIME_AE"]=out_dataset.Tables[0].Rows[ii]["bdate_ae"].ToString().Replace("-","")+out_dataset.Tables[0].Rows[ii]["time_ae"].ToString().Trim().Replace(":","")+"00";
				dr_ae["AETYPE"]=out_dataset.Tables[0].Rows[ii]["aetype"].ToString();
				dr_ae["AEPLACE"]=out_dataset.Tables[0].Rows[ii]["aeplace"].ToString();
				dr_ae["TYPEIN_AE"]=out_dataset.Tables[0].Rows[ii]["typein_ae"].ToString();
				dr_ae["TRAFFIC"]=out_dataset.Tables[0].Rows[ii]["traffic"].ToString();
				dr_ae["VEHICLE"]=out_dataset.Tables[0].Rows[ii]["vehicle"].ToString();
				dr_ae["ALCOHOL"]=out_dataset.Tables[0].Rows[ii]["alcohol"].ToString();
				dr_ae["NACROTIC_DRUG"]=out_dataset.Tables[0].Rows[ii]["nacrotic_drug"].ToString();
				dr_ae["BELT"]=out_dataset.Tables[0].Rows[ii]["belt"].ToString();
				dr_ae["HELMET"]=out_dataset.Tables[0].Rows[ii]["helmet"].ToString();
				dr_ae["AIRWAY"]=out_dataset.Tables[0].Rows[ii]["airway"].ToString();
				dr_ae["STOPBLEED"]=out_dataset.Tables[0].Rows[ii]["stopbleed"].ToString();
				dr_ae["SPLINT"]=out_dataset.Tables[0].Rows[ii]["splint"].ToString();
				dr_ae["FLUID"]=out_dataset.Tables[0].Rows[ii]["fluid"].ToString();
				dr_ae["URGENCY"]=out_dataset.Tables[0].Rows[ii]["urgency"].ToString();
				dr_ae["COMA_EYE"]=out_dataset.Tables[0].Rows[ii]["coma_eye"].ToString();
				dr_ae["COMA_SPEAK"]=out_dataset.Tables[0].Rows[ii]["coma_speak"].ToString();
				dr_ae["COMA_MOVEMENT"]=out_dataset.Tables[0].Rows[ii]["coma_movement"].ToString();
				// bd_update is already digits only from date_format, so these Replace calls only
				// matter if dashes or colons are present.
				dr_ae["D_UPDATE"]=out_dataset.Tables[0].Rows[ii]["bd_update"].ToString().Replace("-","").Replace(":","");
				
				try
				{
				this.ds_accident.Tables[0].Rows.Add(dr_ae);
				}
				catch
				{
				}
				// Sends this one row to hdc.accident through a cloned, single-row table, in the
				// same way as the drug export.
				if(this.chk_send2hdc.Checked)
				{
					DataTable dt=ds_accident.Tables[0].Clone();//คัดลอก2  insertdatatabletosql
					dt.ImportRow(dr_ae);
					new datacenter().savetoHimpro(dt,"hdc.accident","3","1",1);
				}
				}catch{}
				
				i+=1;
				try{
				// Progress is reported for every source row, even one whose mapping threw an
				// exception.
				this.Invoke(this.dlg_accident, new object[] { i });
				}catch{}
				System.Threading.Thread.Sleep(1);
			}
			}
             			
			try{
			this.Invoke(this.dlg_accident, new object[] { intAmo_accident });
			}catch{}
			t_accident.Abort();
		}

		private void start_community_service()
		{
			this.dlg_community_service = new file43.DelegateSub(this.show_community_service);
			try
			{
				t_community_service = new Thread(new ThreadStart(this.run_community_service));
			}
			catch (Exception e)
			{
			}
			try
			{
				t_community_service.Start();
			}
			catch (Exception e)
			{
			}
		}
		
		private void show_community_service(int i)
		{
			if (i != intAmo_community_service)
			{
				this.txt_community_service.Text=i.ToString("#,##0") + " / " + intAmo_community_service.ToString("#,##0");
			}
			else
			{
				this.txt_community_service.Text="= " + i.ToString("#,##0");
			}
			this.p_community_service.Maximum = this.intAmo_community_service;
			if (i <= intAmo_community_service) this.p_community_service.Value = i;
		}

		private void run_community_service()
		{
			
			DataSet dsTest = new DataSet();
			// Reads home visits in the range. a_regdate joins year(regdate) with month through
			// seconds into a 14-digit yyyyMMddHHmmss string, and seq comes from a left join, so it
			// may be empty.
			string s_sel="select concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,a.*,b.pqueue seq from hosdata.homevisit a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency  where a.regdate between '"+strDate1+"' and '"+strDate2+"' ";
			new datacenter().CreateTextFile("1community_service.txt",s_sel,"",true);
			DataSet out_dataset_hdc=new DataSet();
			int i=0;
			DataSet out_dataset=new bsql().BdsHimproServer(s_sel,"community_service");	;
			this.intAmo_community_service=out_dataset.Tables["community_service"].Rows.Count;
			if(out_dataset.Tables["community_service"].Rows.Count != 0)
			{	
			   for(int ii=0;ii<intAmo_community_service;ii++)
			  {
				try
				{
				DataRow dr_com = this.ds_community_service.Tables[0].NewRow();
				dr_com["hospcode"]=strPcuCode;							
				dr_com["pid"]=out_dataset.Tables[0].Rows[ii]["hn"].ToString();
				dr_com["seq"]=out_dataset.Tables[0].Rows[ii]["seq"].ToString();
				// date_serv takes the first eight characters of a_regdate, while d_update below
				// keeps all fourteen.
				dr_com["date_serv"]=out_dataset.Tables[0].Rows[ii]["a_regdate"].ToString().Substring(0,8);
				dr_com["COMSERVICE"]=out_dataset.Tables[0].Rows[ii]["hvisit"].ToString();
				// The officer column is turned into a provider id by butil1.user2userid.
				dr_com["PROVIDER"]=new butil1().user2userid(out_dataset.Tables[0].Rows[ii]["officer"].ToString());	
				dr_com["d_update"]=out_dataset.Tables[0].Rows[ii]["a_regdate"].ToString();
				
				try
				{
				this.ds_community_service.Tables[0].Rows.Add(dr_com);
				}
				catch
				{
				}
				if(this.chk_send2hdc.Checked)
				{
					DataTable dt=ds_community_service.Tables[0].Clone();//คัดลอก2  insertdatatabletosql
					dt.ImportRow(dr_com);
					// Sends this one row to hdc.community_service through a cloned, single-row
					// table.
					new datacenter().savetoHimpro(dt,"hdc.community_service","3","1",1);
				}
				}catch{}
				
				i+=1;
				try{
					this.Invoke(this.dlg_community_service, new object[] { i });
				}catch{}
				System.Threading.Thread.Sleep(1);
			}
			}
             			
			try{
				this.Invoke(this.dlg_community_service, new object[] { intAmo_community_service });
			}catch{}
			t_community_service.Abort();
		}

		private void start_community_activity()
		{
			this.dlg_community_activity = new file43.DelegateSub(this.show_community_activity);
			try
			{
				t_community_activity = new Thread(new ThreadStart(this.run_community_activity));
			}
			catch (Exception e)
			{
			}
			try
			{
				t_community_activity.Start();
			}
			catch (Exception e)
			{
			}
		}
		
		private void show_community_activity(int i)
		{
			if (i != intAmo_community_activity)
			{
				this.txt_community_activity.Text=i.ToString("#,##0") + " / " + intAmo_community_activity.ToString("#,##0");
			}
			else
			{
				this.txt_community_activity.Text="= " + i.ToString("#,##0");
			}
			this.p_community_activity.Maximum = this.intAmo_community_activity;
			if (i <= intAmo_community_activity) this.p_community_activity.Value = i;
		}

		private void run_community_activity()
		{
			DataSet dsTest = new DataSet();
			// Reads activities registered in the range, building both regdate and enddate as
			// 14-digit strings in the same way as the community service query.
			string s_sel="select concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,concat(year(a.enddate),date_format(a.enddate,'%m%d%H%i%S')) a_enddate,a.* from pcu.activity a where a.regdate between '"+strDate1+"' and '"+strDate2+"' ";
			new datacenter().CreateTextFile("1community_activity.txt",s_sel,"",true);
			DataSet out_dataset_hdc=new DataSet();
			int i=0;
			DataSet out_dataset=new bsql().BdsHimproServer(s_sel,"community_activity");	;
			this.intAmo_community_activity=out_dataset.Tables["community_activity"].Rows.Count;
			if(out_dataset.Tables["community_activity"].Rows.Count != 0)
			{	
			   for(int ii=0;ii<intAmo_community_activity;ii++)
			  {
				try
				{
				DataRow dr_com = this.ds_community_activity.Tables["community_activity"].NewRow();
				dr_com["hospcode"]=strPcuCode;							
				// vid is computed by butil1.hn2pid from strPcuCode and the activity's place
				// column.
				dr_com["vid"]=new butil1().hn2pid(strPcuCode,out_dataset.Tables[0].Rows[ii]["place"].ToString());
				dr_com["DATE_START"]=out_dataset.Tables[0].Rows[ii]["a_regdate"].ToString().Substring(0,8);
				// DATE_FINISH falls back to DATE_START when the end string is empty or begins with
				// eight zeros. The empty check runs first, so Substring is never called on an
				// empty string.
				if(out_dataset.Tables[0].Rows[ii]["a_enddate"].ToString()=="" ||out_dataset.Tables[0].Rows[ii]["a_enddate"].ToString().Substring(0,8)=="00000000")
				{
					dr_com["DATE_FINISH"]=out_dataset.Tables[0].Rows[ii]["a_regdate"].ToString().Substring(0,8);
				}
				else
				{
					dr_com["DATE_FINISH"]=out_dataset.Tables[0].Rows[ii]["a_enddate"].ToString().Substring(0,8);
				}
				
				dr_com["COMACTIVITY"]=out_dataset.Tables[0].Rows[ii]["activity"].ToString();
				// The recorder column is turned into the provider id.
				dr_com["PROVIDER"]=new butil1().user2userid(out_dataset.Tables[0].Rows[ii]["recorder"].ToString());		
				dr_com["d_update"]=out_dataset.Tables[0].Rows[ii]["a_regdate"].ToString();
				
				try
				{
				this.ds_community_activity.Tables[0].Rows.Add(dr_com);
				}
				catch
				{
				}
				if(this.chk_send2hdc.Checked)
				{
					DataTable dt=ds_community_activity.Tables[0].Clone();//คัดลอก2  insertdatatabletosql
					dt.ImportRow(dr_com);
					// Sends this one row to hdc.community_activity through a cloned, single-row
					// table.
					new datacenter().savetoHimpro(dt,"hdc.community_activity","3","1",1);
				}
				}catch{}
				
				i+=1;
				try{
					this.Invoke(this.dlg_community_activity, new object[] { i });
				}catch{}
				System.Threading.Thread.Sleep(1);
			}
			}
             			
			try{
				this.Invoke(this.dlg_community_activity, new object[] { intAmo_community_activity });
			}catch{}
			t_community_activity.Abort();
		}

		private void start_dental()
		{
			this.dlg_dental = new file43.DelegateSub(this.show_dental);
			try
			{
				t_dental = new Thread(new ThreadStart(this.run_dental));
			}
			catch (Exception e)
			{
			}
			try
			{
				t_dental.Start();
			}
			catch (Exception e)
			{
			}
		}
		
		private void show_dental(int i)
		{
			if (i != intAmo_dental)
			{
				this.txt_dental.Text=i.ToString("#,##0") + " / " + intAmo_dental.ToString("#,##0");
			}
			else
			{
				this.txt_dental.Text="= " + i.ToString("#,##0");
			}
			this.p_dental.Maximum = this.intAmo_dental;
			if (i <= intAmo_dental) this.p_dental.Value = i;
		}

		private void run_dental()
		{
			DataSet dsTest = new DataSet();
			// Reads dental exams in the range, with seq taken from pcu_seq through a left join
			// that may not match.
			string s_sel="select concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,a.*,b.pqueue seq from pcu.dental a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency  where a.regdate between '"+strDate1+"' and '"+strDate2+"' ";
			new datacenter().CreateTextFile("1dental.txt",s_sel,"",true);
			DataSet out_dataset_hdc=new DataSet();
			int i=0;
			DataSet out_dataset=new bsql().BdsHimproServer(s_sel,"dental");	;
			this.intAmo_dental=out_dataset.Tables["dental"].Rows.Count;
			if(out_dataset.Tables["dental"].Rows.Count != 0)
			{	
			   for(int ii=0;ii<intAmo_dental;ii++)
			  {
				try
				{
				DataRow dr_dental = this.ds_dental.Tables["dental"].NewRow();
				dr_dental["hospcode"]=strPcuCode;							
				dr_dental["pid"]=out_dataset.Tables[0].Rows[ii]["hn"].ToString();
				dr_dental["DATE_SERV"]=out_dataset.Tables[0].Rows[ii]["a_regdate"].ToString().Substring(0,8);
				dr_dental["seq"]=out_dataset.Tables[0].Rows[ii]["seq"].ToString();
				// When the join found no seq, the seq is requested from butil1.require_seq using
				// the hospital code, the service date, pid and the visit frequency.
				if(dr_dental["seq"].ToString()=="")dr_dental["SEQ"]=new butil1().require_seq(strPcuCode,dr_dental["DATE_SERV"].ToString(),dr_dental["pid"].ToString(),out_dataset.Tables[0].Rows[ii]["frequency"].ToString());
				dr_dental["DENTTYPE"]=out_dataset.Tables[0].Rows[ii]["DENTTYPE"].ToString();
				dr_dental["SERVPLACE"]=out_dataset.Tables[0].Rows[ii]["SERVPLACE"].ToString();
				dr_dental["PTEETH"]=out_dataset.Tables[0].Rows[ii]["PTEETH"].ToString();
				dr_dental["PCARIES"]=out_dataset.Tables[0].Rows[ii]["PCARIES"].ToString();
				dr_dental["PFILLING"]=out_dataset.Tables[0].Rows[ii]["PFILLING"].ToString();
				dr_dental["PEXTRACT"]=out_dataset.Tables[0].Rows[ii]["PEXTRACT"].ToString();
				dr_dental["DTEETH"]=out_dataset.Tables[0].Rows[ii]["DTEETH"].ToString();
				dr_dental["DCARIES"]=out_dataset.Tables[0].Rows[ii]["DCARIES"].ToString();
				dr_dental["DFILLING"]=out_dataset.Tables[0].Rows[ii]["DFILLING"].ToString();
				dr_dental["DEXTRACT"]=out_dataset.Tables[0].Rows[ii]["DEXTRACT"].ToString();
				dr_dental["NEED_FLUORIDE"]=out_dataset.Tables[0].Rows[ii]["NEED_FLUORIDE"].ToString();
				dr_dental["NEED_SCALING"]=out_dataset.Tables[0].Rows[ii]["NEED_SCALING"].ToString();
				dr_dental["NEED_SEALANT"]=out_dataset.Tables[0].Rows[ii]["NEED_SEALANT"].ToString();
				dr_dental["NEED_PFILLING"]=out_dataset.Tables[0].Rows[ii]["NEED_PFILLING"].ToString();
				dr_dental["NEED_DFILLING"]=out_dataset.Tables[0].Rows[ii]["NEED_DFILLING"].ToString();
				dr_dental["NEED_PEXTRACT"]=out_dataset.Tables[0].Rows[ii]["NEED_PEXTRACT"].ToString();
				dr_dental["NEED_DEXTRACT"]=out_dataset.Tables[0].Rows[ii]["NEED_DEXTRACT"].ToString();
				// Each of these four columns is read in its own try block, so a column missing
				// from the source leaves that field unset without losing the rest of the row.
				try
				{
				dr_dental["NPROSTHESIS"]=out_dataset.Tables[0].Rows[ii]["NPROSTHESIS"].ToString();
				}catch{}
				try
				{
				dr_dental["PERMANENT_PERMANENT"]=out_dataset.Tables[0].Rows[ii]["PERMANENT_PERMA"].ToString();
				}catch{}
				try
				{
				dr_dental["PERMANENT_PROSTHESIS"]=out_dataset.Tables[0].Rows[ii]["PERMANENT_PROST"].ToString();
				}catch{}
				try
				{
				dr_dental["PROSTHESIS_PROSTHESIS"]=out_dataset.Tables[0].Rows[ii]["PROSTHESIS_PROST"].ToString();
				}catch{}
				// GUM joins GUM1 through GUM6 in order into one string.
				dr_dental["GUM"]=out_dataset.Tables[0].Rows[ii]["GUM1"].ToString()+out_dataset.Tables[0].Rows[ii]["GUM2"].ToString()+out_dataset.Tables[0].Rows[ii]["GUM3"].ToString()+out_dataset.Tables[0].Rows[ii]["GUM4"].ToString()+out_dataset.Tables[0].Rows[ii]["GUM5"].ToString()+out_dataset.Tables[0].Rows[ii]["GUM6"].ToString();
				dr_dental["SCHOOLTYPE"]=out_dataset.Tables[0].Rows[ii]["SCHOOLTYPE"].ToString();
				dr_dental["CLASS"]=out_dataset.Tables[0].Rows[ii]["CLASS"].ToString();
				dr_dental["PROVIDER"]=new butil1().user2userid(out_dataset.Tables[0].Rows[ii]["PROVIDER"].ToString());		
				// Unlike the other exports here, D_UPDATE is copied as it is, with no
				// reformatting.
				dr_dental["D_UPDATE"]=out_dataset.Tables[0].Rows[ii]["D_UPDATE"].ToString();
				
				try
				{
				this.ds_dental.Tables[0].Rows.Add(dr_dental);
				}
				catch
				{
				}
				if(this.chk_send2hdc.Checked)
				{
					DataTable dt=ds_dental.Tables[0].Clone();//คัดลอก2  insertdatatabletosql
					dt.ImportRow(dr_dental);
					// Sends this one row to hdc.dental through a cloned, single-row table.
					new datacenter().savetoHimpro(dt,"hdc.dental","3","1",1);
				}
				}catch{}
				
				i+=1;
				try{
					this.Invoke(this.dlg_dental, new object[] { i });
				}catch{}
				System.Threading.Thread.Sleep(1);
			}
			}
             			
			try{
				this.Invoke(this.dlg_dental, new object[] { intAmo_dental });
			}catch{}
			t_dental.Abort();
		}

		private void start_functional()
		{
			this.dlg_functional = new file43.DelegateSub(this.show_functional);
			try
			{
				t_functional = new Thread(new ThreadStart(this.run_functional));
			}
			catch (Exception e)
			{
			}
			try
			{
				t_functional.Start();
			}
			catch (Exception e)
			{
			}
		}
		
		private void show_functional(int i)
		{
			if (i != intAmo_functional)
			{
				this.txt_functional.Text=i.ToString("#,##0") + " / " + intAmo_functional.ToString("#,##0");
			}
			else
			{
				this.txt_functional.Text="= " + i.ToString("#,##0");
			}
			this.p_functional.Maximum = this.intAmo_functional;
			if (i <= intAmo_functional) this.p_functional.Value = i;
		}

		private void run_functional()
		{
			DataSet dsTest = new DataSet();
			// Unlike the other queries, this one has no date filter and ends with limit 0.
			string s_sel="select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";
			new datacenter().CreateTextFile("1functional.txt",s_sel,"",true);
			DataSet out_dataset_hdc=new DataSet();
			int i=0;
			DataSet out_dataset=new bsql().BdsHimproServer(s_sel,"functional");	;
			this.intAmo_functional=out_dataset.Tables["functional"].Rows.Count;
			if(out_dataset.Tables["functional"].Rows.Count != 0)
			{	
			   for(int ii=0;ii<intAmo_functional;ii++)
			  {
				try
				{
				// Only hospcode and pid are filled in before the row is added.
				DataRow dr = this.ds_functional.Tables["functional"].NewRow();
				dr["hospcode"]=strPcuCode;							
				dr["pid"]=out_dataset.Tables[0].Rows[ii]["hn"].ToString();
				
				try
				{
				this.ds_functional.Tables[0].Rows.Add(dr);
				}
				catch
				{
				}
				if(this.chk_send2hdc.Checked)
				{
					DataTable dt=ds_functional.Tables[0].Clone();//คัดลอก2  insertdatatabletosql
					dt.ImportRow(dr);
				}
				}catch{}
				
				i+=1;
				try{
					this.Invoke(this.dlg_functional, new object[] { i });
				}catch{}
				System.Threading.Thread.Sleep(1);
			}
			}
             			
			try{
				this.Invoke(this.dlg_functional, new object[] { intAmo_functional });
			}catch{}
			t_functional.Abort();
		}

		/// <summary>
		/// Uses the same start pattern for icf: it binds dlg_icf to show_icf, then creates and
		/// starts t_icf on run_icf, dropping any exception.
		/// </summary>
		private void start_icf()
		{
			this.dlg_icf = new file43.DelegateSub(this.show_icf);
			try
			{
				t_icf = new Thread(new ThreadStart(this.run_icf));
			}
			catch (Exception e)
			{
			}
			try
			{
				t_icf.Start();
			}
			catch (Exception e)
			{
			}
		}
	}
}
