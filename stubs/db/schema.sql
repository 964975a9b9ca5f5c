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

-- SetScheduleSend
CREATE TABLE IF NOT EXISTS hosdata.him_querydatac (
  tname varchar(50) NOT NULL,
  ftype varchar(10) NOT NULL,
  start_date date,
  end_date date,
  chk int DEFAULT 0,
  PRIMARY KEY (tname, ftype)
);

-- ===== hos =====  (default database of the program's connection)
CREATE DATABASE IF NOT EXISTS hos CHARACTER SET tis620 COLLATE tis620_thai_ci;

CREATE TABLE IF NOT EXISTS hos.roomno (
  roomcode varchar(10) NOT NULL,
  roomname varchar(100),
  roomstatus varchar(10),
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

-- ===== pt =====
CREATE DATABASE IF NOT EXISTS pt CHARACTER SET tis620 COLLATE tis620_thai_ci;

-- frm_person (by hn)
CREATE TABLE IF NOT EXISTS pt.pt (
  hn varchar(15) NOT NULL,
  PRIMARY KEY (hn)
);
