-- Stand-in for the hospital's HIMPRO database: the few rows a first start needs. Loaded by
-- start.sh after schema.sql; re-loadable, never overwrites rows that are already there.

-- Login ADMIN / password 1234: netpass = md5 of the sum of the character codes ('1'+'2'+'3'+'4' = 202)
INSERT IGNORE INTO hosdata.user (userlogin, username, netpass, expire, lastchgpwd)
VALUES ('ADMIN', 'ผู้ดูแลระบบ', md5('202'), NULL, NULL);

-- hospital code (only when there is none yet)
INSERT INTO hosdata.confighos (codehos)
SELECT '10999' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM hosdata.confighos);

-- one title (only when there is none yet). Its code starts with 'T', as in a HIMPRO that has not
-- had the 43-file titles yet, so the 43-file screen's load-time title setup runs on a first start.
INSERT INTO hos.titles (pcucode, code, name, sex, showlist)
SELECT '10999', 'T01', 'นาย', '1', 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM hos.titles);

-- one reportable-disease range (only when there is none yet): the 43-file export's SURVEILLANCE
-- builds its diagnosis filter from hos.code506 and does not finish on an empty table.
INSERT INTO hos.code506 (code, min, max)
SELECT '02', 'A00', 'A09' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM hos.code506);
