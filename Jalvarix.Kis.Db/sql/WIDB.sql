-- Tables of WIDB that the services read and write (PostgreSQL; psql -f WIDB.sql).
-- Keys are computed by the code as max + 1.

create table KanSys (
	nKanSys integer primary key,
	HodnKanSys varchar(255)
);

create table Uzle (
	nUzlu integer primary key,
	gUzlu varchar(36)
);

create table KanEvent (
	nKanEvent integer primary key,
	DatEvent timestamp,
	TypEvent varchar(50),
	ClassEvent varchar(100),
	TextEvent varchar(250),
	UserName varchar(100),
	MachineName varchar(100)
);

create table AnZdroje (
	nAnZdroje integer primary key,
	gAnZdroje varchar(36),
	w_datins timestamp,
	w_datupd timestamp,
	w_osoins varchar(50),
	w_osoupd varchar(50),
	w_del varchar(1),
	w_upd varchar(1),
	nUzlu integer,
	KodTypu integer,
	IdeAnZdroje varchar(50),
	NazAnZdroje varchar(250),
	KodMobEmail varchar(250)
);

create table AnZdrojeSkup (
	nAnZdrojeSkup integer primary key,
	gAnZdrojeSkup varchar(36),
	w_datins timestamp,
	w_datupd timestamp,
	w_osoins varchar(50),
	w_osoupd varchar(50),
	w_del varchar(1),
	w_upd varchar(1),
	nUzlu integer,
	KodTypuSkup integer,
	NazAnZdrojeSkup varchar(250)
);

create table AnZdrojeSkupPol (
	nAnZdrojeSkupPol integer primary key,
	gAnZdrojeSkupPol varchar(36),
	w_datins timestamp,
	w_datupd timestamp,
	w_osoins varchar(50),
	w_osoupd varchar(50),
	w_del varchar(1),
	w_upd varchar(1),
	nUzlu integer,
	nAnZdrojeSkup integer,
	nAnZdroje integer
);

create table ShpZdroje (
	nShpZdroje integer primary key,
	gShpZdroje varchar(36),
	nUzlu integer,
	nAnZdroje integer,
	DatPozice timestamp,
	w_datupd timestamp,
	JePosledni varchar(1),
	X double precision,
	Y double precision
);

create table ZpravyOde (
	nZpravyOde integer primary key,
	nUzlu integer,
	TypZpravy integer,
	KodSpoje varchar(250),
	TextZpravy varchar(1000),
	Potvrdit varchar(1),
	JeMultiSms varchar(1),
	MultiMno integer default 1,
	MultiPor integer default 1,
	MultiRef integer default 1,
	StavZpravy integer,
	PocetChybDos integer,
	PocetChybMax integer,
	DatOdeslani timestamp
);

create table ZpravyPri (
	nZpravyPri integer primary key,
	gZpravyPri varchar(36),
	w_datins timestamp,
	w_datupd timestamp,
	w_osoins varchar(50),
	w_osoupd varchar(50),
	w_del varchar(1),
	w_upd varchar(1),
	nUzlu integer,
	IdeZpravy varchar(20),
	DatVytvoreni timestamp,
	DatPrijeti timestamp,
	KodSpoje varchar(50),
	TextZpravy varchar(160),
	Odesilatel varchar(1000),
	nZpravyMulti integer,
	JeMultiSms varchar(1),
	MultiRef integer,
	MultiMno integer,
	MultiPor integer
);

create table Spoje (
	nSpoje integer primary key,
	KodSpoje varchar(250),
	nOsoby integer,
	nOrg integer,
	nPracov integer,
	w_datupd timestamp
);

create table Osoby (
	nOsoby integer primary key,
	Jmeno varchar(50),
	Prijmeni varchar(50),
	IdeOsoby varchar(50),
	nOrg integer
);

create table Org (
	nOrg integer primary key,
	NazOrg varchar(250)
);

create table Pracov (
	nPracov integer primary key,
	NazPracov varchar(250)
);

-- 100001: GUID of this node (Uzle.gUzlu), 100004: date of the last GPS read ('' = none yet)
insert into KanSys (nKanSys, HodnKanSys) values (100001, '7F3C2A10-5B4E-4D8A-9C61-2E0F4B7A9D35');
insert into KanSys (nKanSys, HodnKanSys) values (100004, '');
insert into Uzle (nUzlu, gUzlu) values (1, '7F3C2A10-5B4E-4D8A-9C61-2E0F4B7A9D35');
