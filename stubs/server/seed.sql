-- Stand-in data of the data service: the tables and columns that PelmeVik's DalWrapper queries,
-- seeded with a user for each job. Passwords are plain test values; giulia.md5's is md5('Segreta-2024'), carla.collegata used 'Vecchia-Pass1!' before.
CREATE TABLE IndirizziIp_Cloud (Id INTEGER PRIMARY KEY, IndirizzoIp TEXT, IndirizzoIpPrivato TEXT, Porta INTEGER,
  TipoCloud TEXT, Dominio TEXT, DominioDC TEXT, Abilitato INTEGER, Note TEXT, IsServerInManutenzione INTEGER,
  MessaggioManutenzione TEXT, CopiaInCorso INTEGER, Programmato INTEGER, GiornoBackup INTEGER, OraBackup TEXT,
  SchedulazioneGiorni TEXT);
CREATE TABLE TAB_UTE (PRG_UTE INTEGER PRIMARY KEY, DES_LIC TEXT, DES_DEN_UTE TEXT, DES_PWD_LIC TEXT, des_ind_eml TEXT,
  AbilitaVersioneBETA TEXT, IdanaclickGuid TEXT);
CREATE TABLE Tab_Ute_Eml (PRG_UTE INTEGER, des_ind_eml TEXT);
CREATE TABLE Tab_Ute_Licenza_Paghe (PRG_UTE INTEGER, DES_LIC_PAGHE TEXT, IpServer TEXT, PortaIp TEXT);
CREATE TABLE Utenti_Tsc (Id INTEGER PRIMARY KEY, IndirizziIpCloud_Id INTEGER, Licenza TEXT, Path TEXT, WorkingDir TEXT,
  Dominio TEXT, IPCloud TEXT, attivo INTEGER, messaggioattivo TEXT);
CREATE TABLE Utenti_Tsc_Dettaglio (Username TEXT, Password TEXT, PasswordMD5 TEXT, PasswordScaduta INTEGER, IdTsc INTEGER,
  attivo INTEGER, Licenza TEXT, Messaggio TEXT, MessaggioValidoFinoAl TEXT, tokenid TEXT);
CREATE TABLE Utenti_Tsc_Sessioni (id INTEGER PRIMARY KEY, IdTsc INTEGER, Username TEXT, IpCloud TEXT, DataSessione TEXT,
  IndirizzoIpPubblico TEXT, NomePc TEXT, SessioneAttiva INTEGER, VersioneCloudStart TEXT, CheckBandaDebole INTEGER,
  Ping TEXT, VelocitaMb TEXT, SistemaOperativo TEXT);
CREATE TABLE Utenti_Tsc_Sessioni_storico (id INTEGER PRIMARY KEY, IdTsc INTEGER, Username TEXT, IpCloud TEXT,
  DataSessione TEXT, dataFineSessione TEXT, IndirizzoIpPubblico TEXT, IdCloud INTEGER, NomePc TEXT,
  VersioneCloudStart TEXT, CheckBandaDebole INTEGER, Ping TEXT, VelocitaMb TEXT, SistemaOperativo TEXT);
CREATE TABLE Utenti_Tsc_CredenzialiStorico (id INTEGER PRIMARY KEY, licenza TEXT, username TEXT, password TEXT, dataModifica TEXT);
CREATE TABLE TokenResetPasswordCloud (id INTEGER PRIMARY KEY, token TEXT, username TEXT, creation_date TEXT, attivo INTEGER,
  EmailRecupero TEXT);

INSERT INTO IndirizziIp_Cloud VALUES
 (1, 'cloud-aruba.example', '10.0.0.11', 13389, 'aruba', 'srv-aruba.example', NULL, 1, NULL, 0, NULL, 0, 0, NULL, NULL, NULL),
 (2, 'cloud-galmetor.example', '10.0.0.12', 13390, 'galmetor', 'srv-galmetor.example', 'dc-galmetor.example', 1, NULL, 0, NULL, 0, 0, NULL, NULL, NULL),
 (3, 'cloud-azure.example', '10.0.0.13', 13391, 'azure', 'srv-azure.example', NULL, 1, NULL, 0, NULL, 0, 0, NULL, NULL, NULL),
 (4, 'cloud-spento.example', '10.0.0.14', 13389, 'aruba', NULL, NULL, 0, 'Server dismesso, contattare l''assistenza.', 0, NULL, 0, 0, NULL, NULL, NULL),
 (5, 'cloud-manutenzione.example', '10.0.0.15', 13389, 'aruba', NULL, NULL, 1, NULL, 1, 'Aggiornamento del server in corso fino alle 14.', 0, 0, NULL, NULL, NULL),
 (6, 'cloud-backup.example', '10.0.0.16', 13389, 'aruba', NULL, NULL, 1, NULL, 0, NULL, 1, 0, NULL, NULL, NULL),
 (7, 'cloud-programmato.example', '10.0.0.17', 13389, 'aruba', NULL, NULL, 1, NULL, 0, NULL, 0, 1, 3, '22:00', 'S;1:3:5');

INSERT INTO TAB_UTE VALUES
 (1, 'LIC001', 'Studio Rossi', 'pwdlic1', 'studio@rossi.example', 'N', NULL),
 (2, 'LIC002', 'Studio Bianchi', 'pwdlic2', NULL, 'S', NULL);
INSERT INTO Tab_Ute_Eml VALUES (1, 'paghe@rossi.example');
INSERT INTO Tab_Ute_Licenza_Paghe VALUES (1, 'GBP-LIC001', 'paghe.rossi.example', '8443');

INSERT INTO Utenti_Tsc VALUES
 (1, 1, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-aruba.example', 1, NULL),
 (2, 2, 'LIC002', 'C:\GB\gb.exe', 'C:\GB', 'BNC', 'cloud-galmetor.example', 1, NULL),
 (3, 3, 'LIC002', 'C:\GB\gb.exe', 'C:\GB', 'BNC', 'cloud-azure.example', 1, NULL),
 (4, 1, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-aruba.example', 1, NULL),
 (5, 1, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-aruba.example', 0, 'Utente disabilitato dall''amministratore dello studio.'),
 (6, 4, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-spento.example', 1, NULL),
 (7, 5, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-manutenzione.example', 1, NULL),
 (8, 6, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-backup.example', 1, NULL),
 (9, 7, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-programmato.example', 1, NULL),
 (10, 1, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-aruba.example', 1, NULL),
 (11, 1, 'LIC001', 'C:\GB\gb.exe', 'C:\GB', 'RSS', 'cloud-aruba.example', 1, NULL);

INSERT INTO Utenti_Tsc_Dettaglio VALUES
 ('mario.rossi', 'Password1!', NULL, 0, 1, 1, 'LIC001', 'Sabato il cloud resterà spento dalle 8 alle 12.', '2099-12-31 00:00:00', NULL),
 ('giulia.md5', NULL, '17a272e6599c977aeac46a9969c70df5', 0, 2, 1, 'LIC002', NULL, NULL, NULL),
 ('anna.azure', 'Azure-2024!', NULL, 0, 3, 1, 'LIC002', NULL, NULL, NULL),
 ('luca.scaduta', 'Scaduta-2024!', NULL, 1, 4, 1, 'LIC001', NULL, NULL, NULL),
 ('paolo.disabilitato', 'Paolo-2024!', NULL, 0, 5, 1, 'LIC001', NULL, NULL, NULL),
 ('sara.serveroff', 'Sara-2024!', NULL, 0, 6, 1, 'LIC001', NULL, NULL, NULL),
 ('marco.manutenzione', 'Marco-2024!', NULL, 0, 7, 1, 'LIC001', NULL, NULL, NULL),
 ('elena.backup', 'Elena-2024!', NULL, 0, 8, 1, 'LIC001', NULL, NULL, NULL),
 ('franco.programmato', 'Franco-2024!', NULL, 0, 9, 1, 'LIC001', NULL, NULL, NULL),
 ('carla.collegata', 'Carla-2024!', NULL, 0, 10, 1, 'LIC001', NULL, NULL, NULL),
 ('nadia.cambio', 'Nadia-2024!', NULL, 0, 11, 1, 'LIC001', NULL, NULL, NULL),
 ('teresa.sospesa', 'Teresa-2024!', NULL, 0, 1, 0, 'LIC001', NULL, NULL, NULL);

INSERT INTO Utenti_Tsc_Sessioni (IdTsc, Username, IpCloud, DataSessione, NomePc, SessioneAttiva) VALUES
 (10, 'carla.collegata', 'cloud-aruba.example', '2026-12-01 09:00:00', 'PC-UFFICIO-2', 1);

INSERT INTO Utenti_Tsc_CredenzialiStorico (licenza, username, password, dataModifica) VALUES
 ('LIC001', 'carla.collegata', '804a7b91d4b8b0e24db728812893087a', '2024-01-10 10:00:00');
