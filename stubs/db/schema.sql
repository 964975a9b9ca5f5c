-- Stand-in for the hospital's HIMPRO database (MariaDB on 127.0.0.1), loaded by start.sh.
-- Only the databases, tables and columns that the program's own SQL uses; types fitted to that SQL.
-- Re-loadable: nothing here drops data. Layout: one section per database, one
-- "CREATE TABLE IF NOT EXISTS db.table (...)" statement per table (keep that form: start.sh also
-- adds columns that were added here later to tables that already exist).

-- ===== hosdata =====
CREATE DATABASE IF NOT EXISTS hosdata CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- Login, ChangPass: netpass = md5 of the decimal sum of the password's character codes
CREATE TABLE IF NOT EXISTS hosdata.user (
  userlogin varchar(20) NOT NULL,
  username varchar(100),
  netpass varchar(50),
  expire date,
  lastchgpwd date,
  regist_no varchar(20),
  PRIMARY KEY (userlogin)
);

-- hospital code; some SQL reads codehos<>'00000'
CREATE TABLE IF NOT EXISTS hosdata.confighos (
  codehos varchar(5) NOT NULL,
  PRIMARY KEY (codehos)
);

-- bpub1.runconfighos, butil1.inthn_len
CREATE TABLE IF NOT EXISTS hosdata.docno (
  code varchar(10) NOT NULL,
  year int NOT NULL,
  no int,
  width int,
  PRIMARY KEY (code, year)
);

-- SetScheduleSend. start_date/end_date are text 'yyyy-mm-dd': the screen writes such strings back
-- into its grid, which a date column (read as MySqlDateTime) refuses
CREATE TABLE IF NOT EXISTS hosdata.him_querydatac (
  tname varchar(50) NOT NULL,
  ftype varchar(10) NOT NULL,
  start_date varchar(10),
  end_date varchar(10),
  chk int DEFAULT 0,
  PRIMARY KEY (tname, ftype)
);

-- file16 (ORF, IRF): referrals out and in
CREATE TABLE IF NOT EXISTS hosdata.sendrefer (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  an varchar(15) NOT NULL DEFAULT '',
  sendtohos varchar(5),
  daterefer date,
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS hosdata.referin (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  hos varchar(5),
  PRIMARY KEY (regdate, hn, frequency)
);

-- ===== hos =====  (default database of the program's connection)
CREATE DATABASE IF NOT EXISTS hos CHARACTER SET tis620 COLLATE tis620_thai_ci;

CREATE TABLE IF NOT EXISTS hos.roomno (
  roomcode varchar(10) NOT NULL,
  roomname varchar(100),
  roomstatus varchar(10),
  codeno_drg varchar(4),
  PRIMARY KEY (roomcode)
);

CREATE TABLE IF NOT EXISTS hos.codeinhos (
  code varchar(10) NOT NULL,
  name varchar(100),
  PRIMARY KEY (code)
);

-- bpub1.runconfighos; file43 load inserts (pcucode,code,name,sex,showlist) with INSERT IGNORE
CREATE TABLE IF NOT EXISTS hos.titles (
  pcucode varchar(5),
  code varchar(10) NOT NULL,
  name varchar(50),
  sex varchar(1),
  showlist int,
  PRIMARY KEY (code)
);

-- file16: insurance classes (the class grid), clinics, price lists and their groups
CREATE TABLE IF NOT EXISTS hos.insclasses (
  code varchar(5) NOT NULL,
  name varchar(100),
  welcode varchar(10),
  drgcode varchar(10),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.clinic (
  code varchar(10) NOT NULL,
  stdcode varchar(5),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.itemlist (
  itemcode varchar(20) NOT NULL,
  pricegroup varchar(5),
  cost_per_unit decimal(12,2),
  UnitName varchar(50),
  model varchar(50),
  itemtype varchar(10),
  PRIMARY KEY (itemcode)
);

CREATE TABLE IF NOT EXISTS hos.itemto24code (
  drugcode varchar(20) NOT NULL,
  std_24code varchar(24),
  PRIMARY KEY (drugcode)
);

CREATE TABLE IF NOT EXISTS hos.dentallist (
  Code varchar(20) NOT NULL,
  pricegroup varchar(5),
  PRIMARY KEY (Code)
);

CREATE TABLE IF NOT EXISTS hos.lablist (
  code varchar(20) NOT NULL,
  pricegroup varchar(5),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.xraylist (
  code varchar(20) NOT NULL,
  pricegroup varchar(5),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.otherlist (
  code varchar(20) NOT NULL,
  pricegroup varchar(5),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.pricegroup (
  code varchar(5) NOT NULL,
  DrgGroup varchar(5),
  nhso_group varchar(5),
  PRIMARY KEY (code)
);

-- ===== bridezo =====
CREATE DATABASE IF NOT EXISTS bridezo CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- chkupdate: newest program as a blob
CREATE TABLE IF NOT EXISTS bridezo.him_rep_upversion (
  progname varchar(50) NOT NULL,
  version varchar(20),
  d_update datetime,
  prog longblob,
  PRIMARY KEY (progname)
);

-- ===== populace =====
CREATE DATABASE IF NOT EXISTS populace CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- Dbpop: REPLACE INTO by pid
CREATE TABLE IF NOT EXISTS populace.persondata (
  pid varchar(13) NOT NULL,
  title varchar(50),
  fname varchar(100),
  lname varchar(100),
  birthday date,
  sex varchar(1),
  address varchar(255),
  datatype varchar(10),
  pttype varchar(10),
  datein date,
  dateexp date,
  hospmain varchar(5),
  hospsub varchar(5),
  cardid varchar(20),
  province varchar(4),
  updata datetime,
  PRIMARY KEY (pid)
);

-- ===== nhso =====
CREATE DATABASE IF NOT EXISTS nhso CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- InClass2OFC_B4, InClass2Cscd, InClass2Lgo: REPLACE INTO by pid; dates arrive as 'y-m-d' or null
CREATE TABLE IF NOT EXISTS nhso.ofc_b4 (
  pcucode varchar(5),
  hcode varchar(5),
  hn varchar(15),
  pid varchar(13) NOT NULL,
  name varchar(100),
  sex varchar(1),
  dob date,
  orgcode varchar(20),
  orgprov varchar(10),
  authno varchar(20),
  authdate date,
  cspid varchar(13),
  csname varchar(100),
  csrel varchar(10),
  dateeff date,
  dateexp date,
  regdatetim datetime,
  PRIMARY KEY (pid)
);

CREATE TABLE IF NOT EXISTS nhso.cscd (
  pcucode varchar(5),
  hcode varchar(5),
  hn varchar(15),
  pid varchar(13) NOT NULL,
  name varchar(100),
  sex varchar(1),
  dob date,
  orgcode varchar(20),
  orgprov varchar(10),
  authno varchar(20),
  authdate date,
  cspid varchar(13),
  csname varchar(100),
  csrel varchar(10),
  dateeff date,
  dateexp date,
  regdatetim datetime,
  PRIMARY KEY (pid)
);

CREATE TABLE IF NOT EXISTS nhso.lgo (
  pcucode varchar(5),
  hcode varchar(5),
  hn varchar(15),
  pid varchar(13) NOT NULL,
  name varchar(100),
  sex varchar(1),
  dob date,
  orgcode varchar(20),
  orgprov varchar(10),
  authno varchar(20),
  authdate date,
  cspid varchar(13),
  csname varchar(100),
  csrel varchar(10),
  dateeff date,
  dateexp date,
  regdatetim datetime,
  PRIMARY KEY (pid)
);

-- ===== pcu =====
CREATE DATABASE IF NOT EXISTS pcu CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- frm_person (by p_code)
CREATE TABLE IF NOT EXISTS pcu.person (
  p_code varchar(15) NOT NULL,
  prename varchar(30),
  fname varchar(100),
  lname varchar(100),
  h_code varchar(15),
  id_card varchar(13),
  sex varchar(1),
  birthdate date,
  blood_group varchar(5),
  blood_rh varchar(5),
  origin varchar(3),
  nation varchar(3),
  relig varchar(2),
  typearea varchar(1),
  vstatus varchar(1),
  discharge varchar(1),
  labor varchar(2),
  occu varchar(4),
  edu varchar(2),
  mari_stat varchar(1),
  position_family varchar(1),
  PRIMARY KEY (p_code)
);

-- file16: a queue number (pqueue, the 16 files' SEQ) per OPD or PCU visit; filled by its backfill
CREATE TABLE IF NOT EXISTS pcu.pcu_seq (
  pqueue int NOT NULL AUTO_INCREMENT,
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  PRIMARY KEY (pqueue),
  UNIQUE KEY (regdate, hn, frequency)
);

-- file16: PCU visits, their diagnoses, procedures, orders and non-list drug causes
CREATE TABLE IF NOT EXISTS pcu.pcu (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  ptclass varchar(5),
  noptclass varchar(20),
  hospmain varchar(5),
  hospsub varchar(5),
  class_expire date,
  clinic varchar(10),
  timescr varchar(8),
  doctor varchar(20),
  weight decimal(8,3),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS pcu.pdiag (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  diag varchar(10) NOT NULL,
  dxtype varchar(1),
  PRIMARY KEY (regdate, hn, frequency, diag)
);

CREATE TABLE IF NOT EXISTS pcu.poper (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  oper varchar(10) NOT NULL,
  PRIMARY KEY (regdate, hn, frequency, oper)
);

CREATE TABLE IF NOT EXISTS pcu.item_ned (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  code varchar(20) NOT NULL,
  cause varchar(5),
  PRIMARY KEY (regdate, hn, frequency, code)
);

CREATE TABLE IF NOT EXISTS pcu.dent_order_pcu (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codedent varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codedent)
);

CREATE TABLE IF NOT EXISTS pcu.drug_order_pcu (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codedrug varchar(20) NOT NULL,
  namedrug varchar(255),
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codedrug)
);

CREATE TABLE IF NOT EXISTS pcu.lab_order_pcu (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codelab varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codelab)
);

CREATE TABLE IF NOT EXISTS pcu.xray_order_pcu (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codexray varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codexray)
);

CREATE TABLE IF NOT EXISTS pcu.other_order_pcu (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codeother varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codeother)
);

-- ===== pt =====
CREATE DATABASE IF NOT EXISTS pt CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- frm_person (by hn)
CREATE TABLE IF NOT EXISTS pt.pt (
  hn varchar(15) NOT NULL,
  cardid varchar(20),
  pttitle varchar(30),
  ptfname varchar(100),
  ptlname varchar(100),
  ptsex varchar(1),
  ptdob date,
  married varchar(1),
  ptnation varchar(3),
  ptoccupat varchar(4),
  ptprovince varchar(2),
  ptamphur varchar(2),
  PRIMARY KEY (hn)
);

-- file16 (INS): the patient's class periods
CREATE TABLE IF NOT EXISTS pt.ptclass (
  hn varchar(15) NOT NULL,
  ptclass varchar(5) NOT NULL,
  startdate date NOT NULL,
  PRIMARY KEY (hn, ptclass, startdate)
);

-- ===== opd =====
CREATE DATABASE IF NOT EXISTS opd CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- file16: OPD visits, their diagnoses, procedures, orders and non-list drug causes
CREATE TABLE IF NOT EXISTS opd.opd (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  ptclass varchar(5),
  noptclass varchar(20),
  hospmain varchar(5),
  hospsub varchar(5),
  class_expire date,
  clinic varchar(10),
  timescr varchar(8),
  doctor varchar(20),
  weight decimal(8,3),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS opd.odiag (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  diag varchar(10) NOT NULL,
  dxtype varchar(1),
  PRIMARY KEY (regdate, hn, frequency, diag)
);

CREATE TABLE IF NOT EXISTS opd.ooper (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  oper varchar(10) NOT NULL,
  PRIMARY KEY (regdate, hn, frequency, oper)
);

CREATE TABLE IF NOT EXISTS opd.item_ned (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  code varchar(20) NOT NULL,
  cause varchar(5),
  PRIMARY KEY (regdate, hn, frequency, code)
);

CREATE TABLE IF NOT EXISTS opd.dent_order_opd (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codedent varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codedent)
);

CREATE TABLE IF NOT EXISTS opd.drug_order_opd (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codedrug varchar(20) NOT NULL,
  namedrug varchar(255),
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codedrug)
);

CREATE TABLE IF NOT EXISTS opd.lab_order_opd (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codelab varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codelab)
);

CREATE TABLE IF NOT EXISTS opd.xray_order_opd (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codexray varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codexray)
);

CREATE TABLE IF NOT EXISTS opd.other_order_opd (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  codeother varchar(20) NOT NULL,
  amount decimal(12,2),
  price decimal(12,2),
  support decimal(12,2),
  nonsupport decimal(12,2),
  to_grprice decimal(12,2),
  PRIMARY KEY (regdate, hn, frequency, codeother)
);

-- ===== ipd =====
CREATE DATABASE IF NOT EXISTS ipd CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- file16: admissions (by discharge date), their diagnoses, operations and drug orders
CREATE TABLE IF NOT EXISTS ipd.ipd (
  an varchar(15) NOT NULL,
  hn varchar(15),
  regdate date,
  frequency int,
  ptclass varchar(5),
  ptclassno varchar(20),
  hospmain varchar(5),
  hospsub varchar(5),
  class_expire date,
  dateadm date,
  timesend varchar(8),
  datedsc date,
  dsctime varchar(8),
  dsc_status varchar(2),
  dsc_type varchar(10),
  dsc_ward varchar(10),
  dsc_doctor varchar(20),
  depart varchar(5),
  weight decimal(8,3),
  PRIMARY KEY (an)
);

CREATE TABLE IF NOT EXISTS ipd.idiag (
  an varchar(15) NOT NULL,
  hn varchar(15),
  diag varchar(10) NOT NULL,
  dxtype varchar(1),
  dsc_date date,
  PRIMARY KEY (an, diag)
);

CREATE TABLE IF NOT EXISTS ipd.ioper (
  an varchar(15) NOT NULL,
  hn varchar(15),
  oper varchar(10) NOT NULL,
  optype varchar(1),
  doctor varchar(20),
  startdate date,
  start_time varchar(8),
  enddate date,
  end_time varchar(8),
  dsc_date date,
  PRIMARY KEY (an, oper)
);

CREATE TABLE IF NOT EXISTS ipd.order_ipd (
  an varchar(15) NOT NULL,
  orderdate date NOT NULL,
  orderno int NOT NULL,
  home int,
  PRIMARY KEY (an, orderdate, orderno)
);

CREATE TABLE IF NOT EXISTS ipd.drug_order_ipd (
  an varchar(15) NOT NULL,
  hn varchar(15),
  orderdate date NOT NULL,
  orderno int NOT NULL,
  codedrug varchar(20) NOT NULL,
  namedrug varchar(255),
  amount decimal(12,2),
  price decimal(12,2),
  PRIMARY KEY (an, orderdate, orderno, codedrug)
);

-- ===== ipd_cost =====
CREATE DATABASE IF NOT EXISTS ipd_cost CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- file16 (CHT, CHA, AER): an admission's charges in sixteen groups, what the patient paid, accidents
CREATE TABLE IF NOT EXISTS ipd_cost.cost (
  an varchar(15) NOT NULL,
  hn varchar(15),
  cost_total decimal(12,2),
  pt_paid decimal(12,2),
  gr1 decimal(12,2),
  paid_gr1 decimal(12,2),
  gr2 decimal(12,2),
  paid_gr2 decimal(12,2),
  gr3 decimal(12,2),
  paid_gr3 decimal(12,2),
  gr4 decimal(12,2),
  paid_gr4 decimal(12,2),
  gr5 decimal(12,2),
  paid_gr5 decimal(12,2),
  gr6 decimal(12,2),
  paid_gr6 decimal(12,2),
  gr7 decimal(12,2),
  paid_gr7 decimal(12,2),
  gr8 decimal(12,2),
  paid_gr8 decimal(12,2),
  gr9 decimal(12,2),
  paid_gr9 decimal(12,2),
  gr10 decimal(12,2),
  paid_gr10 decimal(12,2),
  gr11 decimal(12,2),
  paid_gr11 decimal(12,2),
  gr12 decimal(12,2),
  paid_gr12 decimal(12,2),
  gr13 decimal(12,2),
  paid_gr13 decimal(12,2),
  gr14 decimal(12,2),
  paid_gr14 decimal(12,2),
  gr15 decimal(12,2),
  paid_gr15 decimal(12,2),
  gr16 decimal(12,2),
  paid_gr16 decimal(12,2),
  PRIMARY KEY (an)
);

CREATE TABLE IF NOT EXISTS ipd_cost.cost_type (
  code varchar(2) NOT NULL,
  code_cha_gr varchar(2),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS ipd_cost.ae_cost (
  an varchar(15) NOT NULL,
  hn varchar(15),
  authae varchar(12),
  aedate date,
  aetime varchar(8),
  aetype varchar(1),
  oreftype varchar(4),
  ucae varchar(1),
  emtype varchar(1),
  PRIMARY KEY (an)
);

-- ===== hos_bill =====
CREATE DATABASE IF NOT EXISTS hos_bill CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- file16 (CHT): what the patient paid per visit, counted where status='OK'
CREATE TABLE IF NOT EXISTS hos_bill.billopd (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  ptpaid decimal(12,2),
  status varchar(5) NOT NULL,
  PRIMARY KEY (regdate, hn, frequency, status)
);

CREATE TABLE IF NOT EXISTS hos_bill.billpcu (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  ptpaid decimal(12,2),
  status varchar(5) NOT NULL,
  PRIMARY KEY (regdate, hn, frequency, status)
);
