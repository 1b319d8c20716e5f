-- Tabele bazy programu sprzedaży, z kolumnami, które czytają zapytania zestawienia (PostgreSQL).
CREATE EXTENSION IF NOT EXISTS citext;

-- Odpowiednik wbudowanej funkcji ISNULL serwera bazy programu.
CREATE FUNCTION isnull(anyelement, anyelement) RETURNS anyelement
    AS 'SELECT coalesce($1, $2)' LANGUAGE sql IMMUTABLE;

CREATE TABLE adr__Ewid (
    adr_Id int PRIMARY KEY,
    adr_TypAdresu int,
    adr_IdObiektu int,
    adr_NIP varchar(20)
);

CREATE TABLE dok__Dokument (
    dok_Id int PRIMARY KEY,
    dok_Typ int,
    dok_Podtyp int,
    dok_Status int,
    dok_MagId int,
    dok_DataWyst timestamp
);

CREATE TABLE nz__Finanse (
    nzf_Id int PRIMARY KEY,
    nzf_Data timestamp
);

CREATE TABLE sl_GrupaTw (
    grt_Id int PRIMARY KEY,
    grt_Nazwa varchar(50)
);

CREATE TABLE sl_CechaTw (
    ctw_Id int PRIMARY KEY,
    ctw_Nazwa varchar(50)
);

CREATE TABLE sl_Magazyn (
    mag_Id int PRIMARY KEY,
    mag_Symbol varchar(3),
    mag_Nazwa varchar(50)
);

CREATE TABLE tw__Towar (
    tw_Id int PRIMARY KEY,
    tw_Rodzaj int,
    tw_Symbol citext,
    tw_Nazwa citext,
    tw_Opis varchar(255),
    tw_IdGrupa int,
    tw_JednMiary varchar(10)
);

CREATE TABLE tw_CechaTw (
    cht_Id int PRIMARY KEY,
    cht_IdTowar int,
    cht_IdCecha int
);

CREATE TABLE tw_Stan (
    st_TowId int,
    st_MagId int,
    st_Stan numeric(19, 4)
);

CREATE TABLE dok_Pozycja (
    ob_Id int PRIMARY KEY,
    ob_DokHanId int,
    ob_TowId int,
    ob_IloscMag numeric(19, 4),
    ob_WartNetto numeric(19, 4),
    ob_WartBrutto numeric(19, 4),
    ob_WartMag numeric(19, 4)
);
