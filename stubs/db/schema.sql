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
  userid int,
  cid varchar(13),
  prename varchar(30),
  fname varchar(100),
  lname varchar(100),
  sex varchar(1),
  dob date,
  movein date,
  moveout date,
  position varchar(10),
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
  seq int,
  reftype varchar(4),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS hosdata.referin (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  hos varchar(5),
  reftype varchar(4),
  PRIMARY KEY (regdate, hn, frequency)
);

-- file43: 18-file leftovers the export cleans (f18_chronic) or updates per person (f18_person)
CREATE TABLE IF NOT EXISTS hosdata.f18_chronic (
  datedx varchar(8)
);

CREATE TABLE IF NOT EXISTS hosdata.f18_person (
  pid varchar(15) NOT NULL,
  typearea varchar(1),
  send56 int,
  hid varchar(15),
  PRIMARY KEY (pid)
);

-- file43 (PROCEDURE_OPD of the Thai traditional medicine visits): the practitioner's id
CREATE TABLE IF NOT EXISTS hosdata.ttm_doctor (
  id varchar(20) NOT NULL,
  pid varchar(13),
  PRIMARY KEY (id)
);

-- file43 (COMMUNITY_SERVICE): home visits
CREATE TABLE IF NOT EXISTS hosdata.homevisit (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  hvisit varchar(10),
  officer varchar(100),
  PRIMARY KEY (regdate, hn, frequency)
);

-- ===== provisdb =====
CREATE DATABASE IF NOT EXISTS provisdb CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- file43 (ANC): the send flag it sets when sending to HDC
CREATE TABLE IF NOT EXISTS provisdb.him_send2dc (
  tname varchar(50) NOT NULL,
  chk int DEFAULT 0,
  PRIMARY KEY (tname)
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
  std_code varchar(10),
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
  name varchar(100),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.itemlist (
  itemcode varchar(20) NOT NULL,
  pricegroup varchar(5),
  cost_per_unit decimal(12,2),
  UnitName varchar(50),
  model varchar(50),
  itemtype varchar(10),
  unitprice decimal(12,2),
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
  labcode18 varchar(5),
  labicdtm varchar(10),
  lab_std_code varchar(10),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.xraylist (
  code varchar(20) NOT NULL,
  pricegroup varchar(5),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.otherlist LIKE hos.xraylist;

CREATE TABLE IF NOT EXISTS hos.pricegroup (
  code varchar(5) NOT NULL,
  DrgGroup varchar(5),
  nhso_group varchar(5),
  grhos varchar(2),
  PRIMARY KEY (code)
);

-- file43: lookups of its exports (hospital type, chronic groups, reportable diseases, lab result
-- names, vaccines, occupations, visit places, holidays, smoking/drinking, villages, positions,
-- the foot/eye check procedures)
CREATE TABLE IF NOT EXISTS hos.hospitals (
  off_id varchar(5) NOT NULL,
  off_type varchar(2),
  PRIMARY KEY (off_id)
);

CREATE TABLE IF NOT EXISTS hos.chronic_icd10 (
  code varchar(10) NOT NULL,
  grname varchar(100),
  clinic varchar(10),
  PRIMARY KEY (code)
);

-- code506 covers the diagnoses min..max (compared as text)
CREATE TABLE IF NOT EXISTS hos.code506 (
  code varchar(5) NOT NULL,
  min varchar(10) NOT NULL,
  max varchar(10),
  PRIMARY KEY (code, min)
);

CREATE TABLE IF NOT EXISTS hos.labcode (
  labcode varchar(20) NOT NULL,
  name varchar(100) NOT NULL,
  labcode18 varchar(5),
  labicdtm varchar(10),
  report_show int,
  PRIMARY KEY (labcode, name)
);

CREATE TABLE IF NOT EXISTS hos.vaccine (
  code varchar(10) NOT NULL,
  thocode varchar(10),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.occupations (
  occupa varchar(4) NOT NULL,
  code21 varchar(4),
  PRIMARY KEY (occupa)
);

CREATE TABLE IF NOT EXISTS hos.codeinout (
  code varchar(10) NOT NULL,
  visitinout varchar(1),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.vacation (
  vacation date NOT NULL,
  not_vac varchar(1),
  PRIMARY KEY (vacation)
);

CREATE TABLE IF NOT EXISTS hos.cigarcode (
  code varchar(5) NOT NULL,
  code21 varchar(2),
  PRIMARY KEY (code)
);

CREATE TABLE IF NOT EXISTS hos.alcoholcode LIKE hos.cigarcode;

CREATE TABLE IF NOT EXISTS hos.village (
  villid varchar(8) NOT NULL,
  PRIMARY KEY (villid)
);

CREATE TABLE IF NOT EXISTS hos.userposition (
  posCode varchar(10) NOT NULL,
  std_code varchar(10),
  PRIMARY KEY (posCode)
);

CREATE TABLE IF NOT EXISTS hos.f21him (
  code varchar(10) NOT NULL,
  codehimoper varchar(20),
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
  updata date,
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

CREATE TABLE IF NOT EXISTS nhso.cscd LIKE nhso.ofc_b4;

CREATE TABLE IF NOT EXISTS nhso.lgo LIKE nhso.ofc_b4;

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
  pcucode varchar(5),
  villcode varchar(8),
  id_13_father varchar(13),
  id_13_mother varchar(13),
  id_13_mate varchar(13),
  pdate_in date,
  d_discharge date,
  d_update datetime,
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
  pcucode varchar(5),
  result varchar(5),
  timereg varchar(8),
  sign varchar(255),
  temper decimal(4,1),
  pulse int,
  respiration int,
  hpressure int,
  lpressure int,
  hpressure2 int,
  lpressure2 int,
  oldnew varchar(1),
  cardid varchar(20),
  comein varchar(10),
  typevisit varchar(2),
  recorder varchar(100),
  timeinvest varchar(8),
  high decimal(5,1),
  scruser varchar(100),
  yage int,
  mage int,
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS pcu.pdiag (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  diag varchar(10) NOT NULL,
  dxtype varchar(1),
  pcucode varchar(5),
  listdiag varchar(2),
  descrip varchar(255),
  PRIMARY KEY (regdate, hn, frequency, diag)
);

CREATE TABLE IF NOT EXISTS pcu.poper (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  oper varchar(10) NOT NULL,
  pcucode varchar(5),
  listoper varchar(2),
  optype varchar(1),
  descrip varchar(255),
  officer varchar(100),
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
  seq int,
  item_usage varchar(255),
  doctor varchar(20),
  room_order varchar(10),
  recorder varchar(100),
  time_order varchar(8),
  status_drug varchar(5),
  drug_user varchar(100),
  timeout_drug varchar(8),
  orderno int,
  encrypted varchar(50),
  sendamp int,
  d_sendamp datetime,
  sendpro int,
  d_sendpro datetime,
  date_update datetime,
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
  namelab varchar(100),
  code_chk_result varchar(20),
  orderno int,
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

-- file43: the same tables in opd and pcu, one column list for both (it unions their rows, some as a.*)
CREATE TABLE IF NOT EXISTS pcu.pqueue (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  queue int,
  death varchar(3),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS pcu.pcu_pi (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  pi varchar(255),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS pcu.anc (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  gravida varchar(2),
  lmp date,
  edc date,
  preg_age int,
  invest_no int,
  abnormal int,
  pilot varchar(10),
  ancplace varchar(10),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS pcu.pp (
  pcucode varchar(5),
  hn varchar(15) NOT NULL,
  childhn varchar(15) NOT NULL,
  cpid varchar(13),
  lmp date,
  bdate date,
  bplace varchar(1),
  bhosp varchar(5),
  btype varchar(1),
  bdoctor varchar(1),
  bweigth int,
  vitk varchar(1),
  lborn int,
  sborn int,
  daterec datetime,
  bcare1 date,
  bcare2 date,
  bcare3 date,
  ppcare1 date,
  ppcare2 date,
  ppcare3 date,
  ppres varchar(1),
  PRIMARY KEY (hn, childhn)
);

CREATE TABLE IF NOT EXISTS pcu.fp (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  code varchar(2) NOT NULL,
  amount int,
  PRIMARY KEY (regdate, hn, code)
);

CREATE TABLE IF NOT EXISTS pcu.ptvaccine (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  code varchar(10) NOT NULL,
  hserv varchar(5),
  officer varchar(100),
  PRIMARY KEY (regdate, hn, frequency, code)
);

CREATE TABLE IF NOT EXISTS pcu.nutri (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  childdevelop varchar(1),
  food varchar(1),
  bottle varchar(1),
  head decimal(5,1),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS pcu.result_lab_pcu (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  orderno int,
  labcode varchar(20) NOT NULL,
  labname varchar(100) NOT NULL,
  code_chk_result varchar(20),
  result_lab varchar(50),
  PRIMARY KEY (regdate, hn, frequency, labcode, labname)
);

CREATE TABLE IF NOT EXISTS pcu.ttm_pcuvisit (
  vid int NOT NULL,
  pcucode varchar(5),
  regdate date,
  hn varchar(15),
  pdx varchar(10),
  sdx1 varchar(10),
  sdx2 varchar(10),
  sdx3 varchar(10),
  PRIMARY KEY (vid)
);

CREATE TABLE IF NOT EXISTS pcu.ttm_pcudiag (
  vid int NOT NULL,
  position varchar(2),
  ttmoper varchar(10) NOT NULL,
  useroper varchar(20),
  PRIMARY KEY (vid, ttmoper)
);

CREATE TABLE IF NOT EXISTS pcu.ttm_pcudrug (
  vid int NOT NULL
);

CREATE TABLE IF NOT EXISTS pcu.scrrisk (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  scrrisk0 varchar(1),
  scrrisk1 varchar(1),
  scrrisk2 varchar(1),
  scrrisk3 varchar(1),
  scrrisk4 varchar(1),
  scrrisk5 varchar(1),
  scrrisk6 varchar(1),
  scrrisk7 varchar(1),
  scrrisk8 varchar(1),
  scrfam0 varchar(1),
  scrfam1 varchar(1),
  scrfam2 varchar(1),
  scrfam3 varchar(1),
  scrfam4 varchar(1),
  scrfam5 varchar(1),
  scrfam6 varchar(1),
  scrfam7 varchar(1),
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS pcu.chkfoot (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  result_left varchar(1),
  result_right varchar(1),
  ulcer varchar(1),
  nail varchar(1),
  wart varchar(1),
  footshape varchar(1),
  hair varchar(1),
  temp varchar(1),
  tenia varchar(1),
  skincolor varchar(1),
  sensory varchar(1),
  dieskin varchar(1),
  PRIMARY KEY (regdate, hn)
);

CREATE TABLE IF NOT EXISTS pcu.chkeye (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  result_left varchar(10),
  result_right varchar(10),
  va_left varchar(10),
  va_right varchar(10),
  iop_left varchar(10),
  iop_right varchar(10),
  macular varchar(10),
  PRIMARY KEY (regdate, hn)
);

CREATE TABLE IF NOT EXISTS pcu.pticf (
  pcucode varchar(5),
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  seq int,
  disableid varchar(20),
  icfwithlevel varchar(10) NOT NULL,
  icflevel varchar(1),
  recorder varchar(100),
  PRIMARY KEY (regdate, hn, frequency, icfwithlevel)
);

-- file43 (HOME, ADDRESS): houses; villcode = changwat, amphur, tambon and moo, two digits each
CREATE TABLE IF NOT EXISTS pcu.house (
  pcucode varchar(5),
  villcode varchar(8) NOT NULL,
  h_code varchar(15) NOT NULL,
  house_id varchar(11),
  housetype varchar(1),
  roomno varchar(10),
  condo varchar(75),
  house varchar(75),
  soisub varchar(255),
  soimain varchar(255),
  road varchar(255),
  villaname varchar(255),
  telephone varchar(15),
  latitude varchar(20),
  longitude varchar(20),
  nfamily int,
  locatype varchar(1),
  vhvid varchar(15),
  headid varchar(15),
  toilet varchar(1),
  water varchar(1),
  watertype varchar(1),
  garbage varchar(1),
  housing varchar(1),
  durability varchar(1),
  cleanliness varchar(1),
  ventilation varchar(1),
  light varchar(1),
  watertm varchar(1),
  mfood varchar(1),
  bcontrol varchar(1),
  acontrol varchar(1),
  chemical varchar(2),
  outdate date,
  d_update datetime,
  PRIMARY KEY (villcode, h_code)
);

-- file43 (DISABILITY): d_update is text yyyymmddhhmmss
CREATE TABLE IF NOT EXISTS pcu.disability (
  hn varchar(15) NOT NULL,
  disabid varchar(13),
  disabtype varchar(1) NOT NULL,
  disabcause varchar(1),
  diagcode varchar(10),
  date_detect date,
  date_disab date,
  d_update varchar(14),
  PRIMARY KEY (hn, disabtype)
);

-- file43 (VILLAGE, PERSON): schools and temples of a village, students
CREATE TABLE IF NOT EXISTS pcu.school (
  villcode varchar(8),
  sc_max_class varchar(5)
);

CREATE TABLE IF NOT EXISTS pcu.temple (
  villcode varchar(8)
);

CREATE TABLE IF NOT EXISTS pcu.student (
  p_code varchar(15) NOT NULL,
  PRIMARY KEY (p_code)
);

-- file43 (SPECIALPP, COMMUNITY_ACTIVITY, DENTAL)
CREATE TABLE IF NOT EXISTS pcu.ppsp (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  code varchar(10) NOT NULL,
  servplace varchar(1),
  officer varchar(100),
  d_update datetime,
  PRIMARY KEY (regdate, hn, frequency, code)
);

CREATE TABLE IF NOT EXISTS pcu.activity (
  regdate date NOT NULL,
  enddate date,
  activity varchar(10) NOT NULL,
  place varchar(15),
  recorder varchar(100),
  PRIMARY KEY (regdate, activity)
);

CREATE TABLE IF NOT EXISTS pcu.dental (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  denttype varchar(2),
  servplace varchar(2),
  pteeth varchar(2),
  pcaries varchar(2),
  pfilling varchar(2),
  pextract varchar(2),
  dteeth varchar(2),
  dcaries varchar(2),
  dfilling varchar(2),
  dextract varchar(2),
  need_fluoride varchar(2),
  need_scaling varchar(2),
  need_sealant varchar(2),
  need_pfilling varchar(2),
  need_dfilling varchar(2),
  need_pextract varchar(2),
  need_dextract varchar(2),
  nprosthesis varchar(2),
  permanent_perma varchar(2),
  permanent_prost varchar(2),
  prosthesis_prost varchar(2),
  gum1 varchar(2),
  gum2 varchar(2),
  gum3 varchar(2),
  gum4 varchar(2),
  gum5 varchar(2),
  gum6 varchar(2),
  schooltype varchar(2),
  class varchar(2),
  provider varchar(15),
  d_update varchar(14),
  PRIMARY KEY (regdate, hn, frequency)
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
  p_code varchar(15),
  pttambon varchar(2),
  ptaddress varchar(100),
  ptrace varchar(3),
  religion varchar(2),
  passport varchar(20),
  date_update date,
  PRIMARY KEY (hn)
);

-- file16 (INS): the patient's class periods
CREATE TABLE IF NOT EXISTS pt.ptclass (
  hn varchar(15) NOT NULL,
  ptclass varchar(5) NOT NULL,
  startdate date NOT NULL,
  PRIMARY KEY (hn, ptclass, startdate)
);

-- file43: waist, smoking and drinking; chronic clinics; appointments; deaths; drug allergies;
-- accidents
CREATE TABLE IF NOT EXISTS pt.pt2 (
  hn varchar(15) NOT NULL,
  waist int,
  cigar varchar(5),
  alcohol varchar(5),
  PRIMARY KEY (hn)
);

CREATE TABLE IF NOT EXISTS pt.ptclinic (
  hn varchar(15) NOT NULL,
  clinicno varchar(10) NOT NULL,
  chk int,
  dateregno date,
  dateadm date,
  icd10 varchar(10),
  datedsc date,
  dsc_cause varchar(10),
  hosdx varchar(5),
  PRIMARY KEY (hn, clinicno)
);

CREATE TABLE IF NOT EXISTS pt.ptappoint (
  hn varchar(15) NOT NULL,
  an varchar(15),
  regdate date NOT NULL,
  appointdate date NOT NULL,
  comein date,
  clinic varchar(10),
  PRIMARY KEY (hn, regdate, appointdate)
);

CREATE TABLE IF NOT EXISTS pt.ptdead (
  hn varchar(15) NOT NULL,
  regdate date,
  date_dead date,
  icd10 varchar(10),
  cause varchar(3),
  PRIMARY KEY (hn)
);

CREATE TABLE IF NOT EXISTS pt.ptallergy (
  hn varchar(15) NOT NULL,
  daterecord date,
  timerecord varchar(8),
  time_scr varchar(8),
  typeallergy varchar(5),
  chkstage varchar(2),
  listcode varchar(20) NOT NULL,
  listname varchar(100),
  typestage varchar(2),
  symptom varchar(2),
  informant varchar(2),
  PRIMARY KEY (hn, listcode)
);

CREATE TABLE IF NOT EXISTS pt.accident (
  regdate date NOT NULL,
  hn varchar(15) NOT NULL,
  frequency int NOT NULL,
  date_ae date,
  time_ae varchar(8),
  time_serv varchar(8),
  date_update datetime,
  aetype varchar(2),
  aeplace varchar(2),
  typein_ae varchar(2),
  traffic varchar(2),
  vehicle varchar(2),
  alcohol varchar(2),
  nacrotic_drug varchar(2),
  belt varchar(2),
  helmet varchar(2),
  airway varchar(2),
  stopbleed varchar(2),
  splint varchar(2),
  fluid varchar(2),
  urgency varchar(2),
  coma_eye varchar(2),
  coma_speak varchar(2),
  coma_movement varchar(2),
  PRIMARY KEY (regdate, hn, frequency)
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
  result varchar(5),
  timereg varchar(8),
  sign varchar(255),
  temper decimal(4,1),
  pulse int,
  respiration int,
  hpressure int,
  lpressure int,
  hpressure2 int,
  lpressure2 int,
  oldnew varchar(1),
  cardid varchar(20),
  comein varchar(10),
  typevisit varchar(2),
  recorder varchar(100),
  timeinvest varchar(8),
  high decimal(5,1),
  scruser varchar(100),
  yage int,
  mage int,
  PRIMARY KEY (regdate, hn, frequency)
);

CREATE TABLE IF NOT EXISTS opd.odiag LIKE pcu.pdiag;

CREATE TABLE IF NOT EXISTS opd.ooper LIKE pcu.poper;

CREATE TABLE IF NOT EXISTS opd.item_ned LIKE pcu.item_ned;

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

CREATE TABLE IF NOT EXISTS opd.drug_order_opd LIKE pcu.drug_order_pcu;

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
  namelab varchar(100),
  code_chk_result varchar(20),
  orderno int,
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

-- file43: the same tables in opd and pcu, one column list for both (it unions their rows, some as a.*)
CREATE TABLE IF NOT EXISTS opd.oqueue LIKE pcu.pqueue;

CREATE TABLE IF NOT EXISTS opd.opd_pi LIKE pcu.pcu_pi;

CREATE TABLE IF NOT EXISTS opd.anc LIKE pcu.anc;

CREATE TABLE IF NOT EXISTS opd.pp LIKE pcu.pp;

CREATE TABLE IF NOT EXISTS opd.fp LIKE pcu.fp;

CREATE TABLE IF NOT EXISTS opd.ptvaccine LIKE pcu.ptvaccine;

CREATE TABLE IF NOT EXISTS opd.nutri LIKE pcu.nutri;

CREATE TABLE IF NOT EXISTS opd.result_lab_opd LIKE pcu.result_lab_pcu;

CREATE TABLE IF NOT EXISTS opd.ttm_opdvisit LIKE pcu.ttm_pcuvisit;

CREATE TABLE IF NOT EXISTS opd.ttm_opddiag LIKE pcu.ttm_pcudiag;

CREATE TABLE IF NOT EXISTS opd.ttm_opddrug LIKE pcu.ttm_pcudrug;

CREATE TABLE IF NOT EXISTS opd.scrrisk LIKE pcu.scrrisk;

CREATE TABLE IF NOT EXISTS opd.chkfoot LIKE pcu.chkfoot;

CREATE TABLE IF NOT EXISTS opd.chkeye LIKE pcu.chkeye;

CREATE TABLE IF NOT EXISTS opd.pticf LIKE pcu.pticf;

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
  dsc_daterecord date,
  dsc_timerecord varchar(8),
  rw decimal(8,4),
  adjrw decimal(8,4),
  error varchar(10),
  drg varchar(10),
  warning varchar(10),
  actlos int,
  grouper_version varchar(20),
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
  doctor varchar(20),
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
  time_order varchar(8),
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
  daterec date,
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

CREATE TABLE IF NOT EXISTS hos_bill.billpcu LIKE hos_bill.billopd;

-- file43 (ADMISSION): what the patient paid for an admission
CREATE TABLE IF NOT EXISTS hos_bill.billipd (
  an varchar(15) NOT NULL,
  hn varchar(15),
  ptpaid decimal(12,2),
  PRIMARY KEY (an)
);

-- ===== hdc =====
CREATE DATABASE IF NOT EXISTS hdc CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- file43 with "send to HDC": datacenter.savetoHimpro replaces each exported row into hdc.<file>, with the
-- columns of the file's table in file43.create21table, lower case, values as text (dates yyyymmdd,
-- times yyyymmddhhmmss), keyed as the 43 files are. hdc.home takes AMPHUR as ampur (savetoHimpro);
-- hdc.person also has flagnhsoauto (run_person). f43_rw reads hdc.admission.

CREATE TABLE IF NOT EXISTS hdc.person (
  hospcode varchar(50) NOT NULL,
  cid varchar(100),
  pid varchar(50) NOT NULL,
  hid varchar(100),
  prename varchar(100),
  name varchar(100),
  lname varchar(100),
  hn varchar(100),
  sex varchar(100),
  birth varchar(100),
  mstatus varchar(100),
  occupation_old varchar(100),
  occupation_new varchar(100),
  race varchar(100),
  nation varchar(100),
  religion varchar(100),
  education varchar(100),
  fstatus varchar(100),
  father varchar(100),
  mother varchar(100),
  couple varchar(100),
  vstatus varchar(100),
  movein varchar(100),
  discharge varchar(100),
  ddischarge varchar(100),
  abogroup varchar(100),
  rhgroup varchar(100),
  labor varchar(100),
  passport varchar(100),
  typearea varchar(100),
  d_update varchar(100),
  telephone varchar(100),
  mobile varchar(100),
  flagnhsoauto varchar(100),
  PRIMARY KEY (hospcode, pid)
);

CREATE TABLE IF NOT EXISTS hdc.address (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  addresstype varchar(50) NOT NULL,
  house_id varchar(100),
  housetype varchar(100),
  roomno varchar(100),
  condo varchar(100),
  houseno varchar(100),
  soisub varchar(100),
  soimain varchar(100),
  road varchar(100),
  villaname varchar(100),
  village varchar(100),
  tambon varchar(100),
  ampur varchar(100),
  changwat varchar(100),
  telephone varchar(100),
  mobile varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, addresstype)
);

CREATE TABLE IF NOT EXISTS hdc.death (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  hospdeath varchar(100),
  an varchar(100),
  seq varchar(100),
  ddeath varchar(100),
  cdeath_a varchar(100),
  cdeath_b varchar(100),
  cdeath_c varchar(100),
  cdeath_d varchar(100),
  odisease varchar(100),
  cdeath varchar(100),
  pregdeath varchar(100),
  pdeath varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid)
);

CREATE TABLE IF NOT EXISTS hdc.chronic (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  date_diag varchar(100),
  chronic varchar(50) NOT NULL,
  hosp_dx varchar(100),
  hosp_rx varchar(100),
  date_disch varchar(100),
  typedisch varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, chronic)
);

CREATE TABLE IF NOT EXISTS hdc.card (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  instype_old varchar(100),
  instype_new varchar(50) NOT NULL,
  insid varchar(100),
  startdate varchar(100),
  expiredate varchar(100),
  main varchar(100),
  sub varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, instype_new)
);

CREATE TABLE IF NOT EXISTS hdc.home (
  hospcode varchar(50) NOT NULL,
  hid varchar(50) NOT NULL,
  house_id varchar(100),
  housetype varchar(100),
  roomno varchar(100),
  condo varchar(100),
  house varchar(100),
  soisub varchar(100),
  soimain varchar(100),
  road varchar(100),
  villaname varchar(100),
  village varchar(100),
  tambon varchar(100),
  ampur varchar(100),
  changwat varchar(100),
  telephone varchar(100),
  latitude varchar(100),
  longitude varchar(100),
  nfamily varchar(100),
  locatype varchar(100),
  vhvid varchar(100),
  headid varchar(100),
  toilet varchar(100),
  water varchar(100),
  watertype varchar(100),
  garbage varchar(100),
  housing varchar(100),
  durability varchar(100),
  cleanliness varchar(100),
  ventilation varchar(100),
  light varchar(100),
  watertm varchar(100),
  mfood varchar(100),
  bcontrol varchar(100),
  acontrol varchar(100),
  chemical varchar(100),
  outdate varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, hid)
);

CREATE TABLE IF NOT EXISTS hdc.village (
  hospcode varchar(50) NOT NULL,
  vid varchar(50) NOT NULL,
  ntraditional varchar(100),
  nmonk varchar(100),
  nreligionleader varchar(100),
  nbroadcast varchar(100),
  nradio varchar(100),
  npchc varchar(100),
  nclinic varchar(100),
  ndrugstore varchar(100),
  nchildcenter varchar(100),
  npschool varchar(100),
  nsschool varchar(100),
  ntemple varchar(100),
  nreligiousplace varchar(100),
  nmarket varchar(100),
  nshop varchar(100),
  nfoodshop varchar(100),
  nstall varchar(100),
  nraintank varchar(100),
  nchickenfarm varchar(100),
  npigfarm varchar(100),
  wastewater varchar(100),
  garbage varchar(100),
  nfactory varchar(100),
  latitude varchar(100),
  longitude varchar(100),
  outdate varchar(100),
  numactually varchar(100),
  risktype varchar(100),
  numstateless varchar(100),
  nexerciseclub varchar(100),
  nolderlyclub varchar(100),
  ndisableclub varchar(100),
  nnumberoneclub varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, vid)
);

CREATE TABLE IF NOT EXISTS hdc.disability (
  hospcode varchar(50) NOT NULL,
  disabid varchar(50) NOT NULL,
  pid varchar(100),
  disabtype varchar(100),
  disabcause varchar(100),
  diagcode varchar(100),
  date_detect varchar(100),
  date_disab varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, disabid)
);

CREATE TABLE IF NOT EXISTS hdc.provider (
  hospcode varchar(50) NOT NULL,
  provider varchar(50) NOT NULL,
  registerno varchar(100),
  council varchar(100),
  cid varchar(100),
  prename varchar(100),
  name varchar(100),
  lname varchar(100),
  sex varchar(100),
  birth varchar(100),
  providertype varchar(100),
  startdate varchar(100),
  outdate varchar(100),
  movefrom varchar(100),
  moveto varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, provider)
);

CREATE TABLE IF NOT EXISTS hdc.women (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  fptype varchar(100),
  nofpcause varchar(100),
  totalson varchar(100),
  numberson varchar(100),
  abortion varchar(100),
  stillbirth varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid)
);

CREATE TABLE IF NOT EXISTS hdc.drugallergy (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  daterecord varchar(100),
  drugallergy varchar(50) NOT NULL,
  dname varchar(255),
  typedx varchar(100),
  alevel varchar(100),
  symptom varchar(100),
  informant varchar(100),
  informhosp varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, drugallergy)
);

CREATE TABLE IF NOT EXISTS hdc.service (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  hn varchar(100),
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  time_serv varchar(100),
  location varchar(100),
  intime varchar(100),
  instype varchar(100),
  insid varchar(100),
  main varchar(100),
  typein varchar(100),
  referinhosp varchar(100),
  causein varchar(100),
  chiefcomp varchar(255),
  servplace varchar(100),
  btemp varchar(100),
  sbp varchar(100),
  dbp varchar(100),
  pr varchar(100),
  rr varchar(100),
  typeout varchar(100),
  referouthosp varchar(100),
  causeout varchar(100),
  cost varchar(100),
  price varchar(100),
  payprice varchar(100),
  actualpay varchar(100),
  d_update varchar(100),
  hsub varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq)
);

CREATE TABLE IF NOT EXISTS hdc.diagnosis_opd (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  diagtype varchar(100),
  diagcode varchar(50) NOT NULL,
  clinic varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, diagcode)
);

CREATE TABLE IF NOT EXISTS hdc.drug_opd (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  clinic varchar(100),
  didstd varchar(50) NOT NULL,
  dname varchar(255),
  amount varchar(100),
  unit varchar(100),
  unit_packing varchar(100),
  drugprice varchar(100),
  drugcost varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, didstd)
);

CREATE TABLE IF NOT EXISTS hdc.procedure_opd (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  clinic varchar(100),
  procedcode varchar(50) NOT NULL,
  serviceprice varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, procedcode)
);

CREATE TABLE IF NOT EXISTS hdc.charge_opd (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  clinic varchar(100),
  chargeitem varchar(50) NOT NULL,
  chargelist varchar(50) NOT NULL,
  quantity varchar(100),
  instype varchar(50) NOT NULL,
  cost varchar(100),
  price varchar(100),
  payprice varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, seq, chargeitem, chargelist, instype)
);

CREATE TABLE IF NOT EXISTS hdc.surveillance (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  an varchar(100),
  datetime_admit varchar(100),
  syndrome varchar(100),
  diagcode varchar(50) NOT NULL,
  code506 varchar(100),
  diagcodelast varchar(100),
  code506last varchar(100),
  illdate varchar(100),
  illhouse varchar(100),
  illvillage varchar(100),
  illtambon varchar(100),
  illamphur varchar(100),
  illchangwat varchar(100),
  latitude varchar(100),
  longitude varchar(100),
  ptstatus varchar(100),
  date_death varchar(100),
  complication varchar(100),
  organism varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, diagcode)
);

CREATE TABLE IF NOT EXISTS hdc.accident (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  datetime_serv varchar(100),
  datetime_ae varchar(100),
  aetype varchar(100),
  aeplace varchar(100),
  typein_ae varchar(100),
  traffic varchar(100),
  vehicle varchar(100),
  alcohol varchar(100),
  nacrotic_drug varchar(100),
  belt varchar(100),
  helmet varchar(100),
  airway varchar(100),
  stopbleed varchar(100),
  splint varchar(100),
  fluid varchar(100),
  urgency varchar(100),
  coma_eye varchar(100),
  coma_speak varchar(100),
  coma_movement varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, seq)
);

CREATE TABLE IF NOT EXISTS hdc.labfu (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  labtest varchar(50) NOT NULL,
  labresult varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, labtest)
);

CREATE TABLE IF NOT EXISTS hdc.chronicfu (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  weight varchar(100),
  height varchar(100),
  waist_cm varchar(100),
  sbp varchar(100),
  dbp varchar(100),
  foot varchar(100),
  retina varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq)
);

CREATE TABLE IF NOT EXISTS hdc.ncdscreen (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  servplace varchar(100),
  smoke varchar(100),
  alcohol varchar(100),
  dmfamily varchar(100),
  htfamily varchar(100),
  weight varchar(100),
  height varchar(100),
  waist_cm varchar(100),
  sbp_1 varchar(100),
  dbp_1 varchar(100),
  sbp_2 varchar(100),
  dbp_2 varchar(100),
  bslevel varchar(100),
  bstest varchar(100),
  screenplace varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq)
);

CREATE TABLE IF NOT EXISTS hdc.dental (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  denttype varchar(100),
  servplace varchar(100),
  pteeth varchar(100),
  pcaries varchar(100),
  pfilling varchar(100),
  pextract varchar(100),
  dteeth varchar(100),
  dcaries varchar(100),
  dfilling varchar(100),
  dextract varchar(100),
  need_fluoride varchar(100),
  need_scaling varchar(100),
  need_sealant varchar(100),
  need_pfilling varchar(100),
  need_dfilling varchar(100),
  need_pextract varchar(100),
  need_dextract varchar(100),
  nprosthesis varchar(100),
  permanent_permanent varchar(100),
  permanent_prosthesis varchar(100),
  prosthesis_prosthesis varchar(100),
  gum varchar(100),
  schooltype varchar(100),
  class varchar(100),
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, seq)
);

CREATE TABLE IF NOT EXISTS hdc.appoint (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  an varchar(100),
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  clinic varchar(100),
  apdate varchar(50) NOT NULL,
  aptype varchar(50) NOT NULL,
  apdiag varchar(100),
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, seq, apdate, aptype)
);

CREATE TABLE IF NOT EXISTS hdc.epi (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  vaccinetype varchar(50) NOT NULL,
  vaccineplace varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, vaccinetype)
);

CREATE TABLE IF NOT EXISTS hdc.fp (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  fptype varchar(50) NOT NULL,
  fpplace varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, fptype)
);

CREATE TABLE IF NOT EXISTS hdc.nutrition (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  nutritionplace varchar(100),
  weight varchar(100),
  height varchar(100),
  headcircum varchar(100),
  childdevelop varchar(100),
  food varchar(100),
  bottle varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq)
);

CREATE TABLE IF NOT EXISTS hdc.anc (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  gravida varchar(50) NOT NULL,
  ancno varchar(100),
  ga varchar(100),
  ancresult varchar(100),
  ancplace varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, gravida)
);

CREATE TABLE IF NOT EXISTS hdc.prenatal (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  gravida varchar(50) NOT NULL,
  lmp varchar(100),
  edc varchar(100),
  vdrl_result varchar(100),
  hb_result varchar(100),
  hiv_result varchar(100),
  date_hct varchar(100),
  hct_result varchar(100),
  thalassemia varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, gravida)
);

CREATE TABLE IF NOT EXISTS hdc.labor (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  gravida varchar(50) NOT NULL,
  lmp varchar(100),
  edc varchar(100),
  bdate varchar(100),
  bresult varchar(100),
  bplace varchar(100),
  bhosp varchar(100),
  btype varchar(100),
  bdoctor varchar(100),
  lborn varchar(100),
  sborn varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, gravida)
);

CREATE TABLE IF NOT EXISTS hdc.postnatal (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  gravida varchar(50) NOT NULL,
  bdate varchar(100),
  ppcare varchar(100),
  ppplace varchar(100),
  ppresult varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq, gravida)
);

CREATE TABLE IF NOT EXISTS hdc.newborn (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  mpid varchar(100),
  gravida varchar(100),
  ga varchar(100),
  bdate varchar(100),
  btime varchar(100),
  bplace varchar(100),
  bhosp varchar(100),
  birthno varchar(100),
  btype varchar(100),
  bdoctor varchar(100),
  bweight varchar(100),
  asphyxia varchar(100),
  vitk varchar(100),
  tsh varchar(100),
  tshresult varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid)
);

CREATE TABLE IF NOT EXISTS hdc.newborncare (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  bdate varchar(100),
  bcare varchar(100),
  bcplace varchar(100),
  bcareresult varchar(100),
  food varchar(100),
  provider varchar(100),
  d_update varchar(100),
  cid varchar(100),
  PRIMARY KEY (hospcode, pid, seq)
);

CREATE TABLE IF NOT EXISTS hdc.admission (
  hospcode varchar(50) NOT NULL,
  pid varchar(100),
  seq varchar(100),
  an varchar(50) NOT NULL,
  datetime_admit varchar(100),
  wardadmit varchar(100),
  instype varchar(100),
  typein varchar(100),
  referinhosp varchar(100),
  causein varchar(100),
  admitweight varchar(100),
  admitheight varchar(100),
  datetime_disch varchar(100),
  warddisch varchar(100),
  dischstatus varchar(100),
  dischtype varchar(100),
  referouthosp varchar(100),
  causeout varchar(100),
  cost varchar(100),
  price varchar(100),
  payprice varchar(100),
  actualpay varchar(100),
  provider varchar(100),
  d_update varchar(100),
  drg varchar(100),
  rw varchar(100),
  adjrw varchar(100),
  error varchar(100),
  warning varchar(100),
  actlos varchar(100),
  grouper_version varchar(100),
  PRIMARY KEY (hospcode, an)
);

CREATE TABLE IF NOT EXISTS hdc.diagnosis_ipd (
  hospcode varchar(50) NOT NULL,
  pid varchar(100),
  an varchar(50) NOT NULL,
  datetime_admit varchar(100),
  warddiag varchar(100),
  diagtype varchar(100),
  diagcode varchar(50) NOT NULL,
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, an, diagcode)
);

CREATE TABLE IF NOT EXISTS hdc.drug_ipd (
  hospcode varchar(50) NOT NULL,
  pid varchar(100),
  an varchar(50) NOT NULL,
  datetime_admit varchar(100),
  wardstay varchar(100),
  typedrug varchar(50) NOT NULL,
  didstd varchar(50) NOT NULL,
  dname varchar(255),
  datestart varchar(100),
  datefinish varchar(100),
  amount varchar(100),
  unit varchar(100),
  unit_packing varchar(100),
  drugprice varchar(100),
  drugcost varchar(100),
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, an, didstd, typedrug)
);

CREATE TABLE IF NOT EXISTS hdc.procedure_ipd (
  hospcode varchar(50) NOT NULL,
  pid varchar(100),
  an varchar(50) NOT NULL,
  datetime_admit varchar(100),
  wardstay varchar(100),
  procedcode varchar(50) NOT NULL,
  timestart varchar(50) NOT NULL,
  timefinish varchar(100),
  serviceprice varchar(100),
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, an, procedcode, timestart)
);

CREATE TABLE IF NOT EXISTS hdc.charge_ipd (
  hospcode varchar(50) NOT NULL,
  pid varchar(100),
  an varchar(50) NOT NULL,
  datetime_admit varchar(100),
  wardstay varchar(100),
  chargeitem varchar(50) NOT NULL,
  chargelist varchar(50) NOT NULL,
  quantity varchar(100),
  instype varchar(50) NOT NULL,
  cost varchar(100),
  price varchar(100),
  payprice varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, an, chargeitem, chargelist, instype)
);

CREATE TABLE IF NOT EXISTS hdc.community_activity (
  hospcode varchar(50) NOT NULL,
  vid varchar(50) NOT NULL,
  date_start varchar(50) NOT NULL,
  date_finish varchar(100),
  comactivity varchar(50) NOT NULL,
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, vid, date_start, comactivity)
);

CREATE TABLE IF NOT EXISTS hdc.community_service (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  comservice varchar(50) NOT NULL,
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, seq, comservice)
);

CREATE TABLE IF NOT EXISTS hdc.icf (
  hospcode varchar(50) NOT NULL,
  disabid varchar(50) NOT NULL,
  pid varchar(100),
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  icf varchar(50) NOT NULL,
  qualifier varchar(100),
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, disabid, seq, icf)
);

CREATE TABLE IF NOT EXISTS hdc.specialpp (
  hospcode varchar(50) NOT NULL,
  pid varchar(50) NOT NULL,
  seq varchar(50) NOT NULL,
  date_serv varchar(100),
  servplace varchar(100),
  ppspecial varchar(50) NOT NULL,
  ppsplace varchar(100),
  provider varchar(100),
  d_update varchar(100),
  PRIMARY KEY (hospcode, pid, seq, ppspecial)
);
