-- The database schema of the program (SQL Server, database "mention").
-- Plain T-SQL: a real SQL Server takes it as it is; .ci/services.sh applies it to the SQL Server
-- stand-in's fresh database before the tests. It is data, generated once from the code:
--  1. one table for each table that a writer (pelveRel/src/DDWrite/DDWTab/DDW*.cs and the
--     help-desk writers pelveRel/src/ddwhd*.cs) defines with DDfeldDef: I int, N numeric(len,dec),
--     C varchar(len) (len -1: varchar(max), len 0: varchar(254)), M varchar(max), D and T datetime,
--     L bit, Q varbinary(len); the key is the fields with a key position (enPkId), the identity the
--     field so flagged (xsatzid, the auto key by name, also where no flag is set);
--  2. the tables of garraTro's EF6 entities ([Table], [Column], [Key], [DatabaseGenerated], property
--     types and lengths); where a writer defines the same table, the entity adds its columns and its
--     property types decide the column types (EF6 reads a column only into its exact CLR type);
--  3. tables that reads and jobs name in their statements and that neither defines, with the columns
--     those statements use (types by the column's name where nothing else tells);
--  4. the running-number table velfdnum and the procedures m_get_lfdnr and m_Get_Dsblfd over it.
-- Every column has a default (0, '', or GETDATE() where the definition asks the database for the
-- value), because the writers leave empty values out of an INSERT "so database defaults apply".

-- writer DDWadressb (pelveRel/src/DDWrite/DDWTab/DDWadressb.cs:13); entity BankkontoAdresse (garraTro/src/Models/Mention/BankkontoAdresse.cs:12)
CREATE TABLE dbo.adressb (
    abnummer int NOT NULL DEFAULT 0,
    ablfdnr int NOT NULL DEFAULT 0,
    abbank varchar(50) NULL DEFAULT '',
    abkonto varchar(15) NULL DEFAULT '',
    abblz varchar(12) NULL DEFAULT '',
    abtel varchar(25) NULL DEFAULT '',
    abfax varchar(25) NULL DEFAULT '',
    abanspr varchar(40) NULL DEFAULT '',
    ablast int NULL DEFAULT 0,
    abueberw int NULL DEFAULT 0,
    absnrletzt numeric(15,0) NULL DEFAULT 0,
    absnrlen int NULL DEFAULT 0,
    abinh varchar(25) NULL DEFAULT '',
    abscheck int NULL DEFAULT 0,
    abhbetrag numeric(15,2) NULL DEFAULT 0,
    abhbetpro int NULL DEFAULT 0,
    abzweck varchar(40) NULL DEFAULT '',
    abiban varchar(34) NULL DEFAULT '',
    abswift varchar(11) NULL DEFAULT '',
    abskto int NULL DEFAULT 0,
    abmandat varchar(35) NULL DEFAULT '',
    abmanddat datetime NULL,
    aberstla int NULL DEFAULT 0,
    abci varchar(35) NULL DEFAULT '',
    abwaeh varchar(4) NULL DEFAULT '',
    abpaypal varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_adressb PRIMARY KEY (abnummer, ablfdnr)
)
GO

-- writer DDWadressen (pelveRel/src/DDWrite/DDWTab/DDWadressen.cs:14); entity Adresse (garraTro/src/Models/Mention/garraTro.Models.Mention.Adresse.cs:15)
CREATE TABLE dbo.adressen (
    adnummer int NOT NULL IDENTITY(1,1),
    adbnummer int NULL DEFAULT 0,
    adanummer int NULL DEFAULT 0,
    adname1 varchar(60) NULL DEFAULT '',
    adname2 varchar(60) NULL DEFAULT '',
    adname3 varchar(60) NULL DEFAULT '',
    adstrasse varchar(60) NULL DEFAULT '',
    adlandkz varchar(3) NULL DEFAULT '',
    adbstkz varchar(3) NULL DEFAULT '',
    adplz varchar(10) NULL DEFAULT '',
    adort varchar(40) NULL DEFAULT '',
    adland varchar(40) NULL DEFAULT '',
    adeingabe datetime NULL,
    adletztaen datetime NULL,
    adurl varchar(254) NULL DEFAULT '',
    adfaxmail int NULL DEFAULT 0,
    admail int NULL DEFAULT 0,
    adwsname varchar(10) NULL DEFAULT '',
    adwszeit varchar(4) NULL DEFAULT '',
    wslock varchar(10) NULL DEFAULT '',
    adgueltig int NULL DEFAULT 0,
    adiln varchar(13) NULL DEFAULT '',
    adgeocity varchar(40) NULL DEFAULT '',
    adgeoarea varchar(40) NULL DEFAULT '',
    adfremdid int NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    adgeolat numeric(9,5) NULL DEFAULT 0,
    adgeolng numeric(9,5) NULL DEFAULT 0,
    adhausnr varchar(20) NULL DEFAULT '',
    addsgvo tinyint NULL DEFAULT 0,
    CONSTRAINT PK_adressen PRIMARY KEY (adnummer)
)
GO

-- writer DDWadresska (pelveRel/src/DDWrite/DDWTab/DDWadresska.cs:7)
CREATE TABLE dbo.adresska (
    kknummer int NOT NULL DEFAULT 0,
    kklfdnr int NOT NULL DEFAULT 0,
    kkkat varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_adresska PRIMARY KEY (kknummer, kklfdnr)
)
GO

-- writer DDWadresspa (pelveRel/src/DDWrite/DDWTab/DDWadresspa.cs:9); entity Ansprechpartner (garraTro/src/Models/Mention/garraTro.Models.Mention.Ansprechpartner.cs:14)
CREATE TABLE dbo.adresspa (
    panummer int NOT NULL DEFAULT 0,
    palfdnr int NOT NULL DEFAULT 0,
    pafunk varchar(25) NULL DEFAULT '',
    patelefon1 varchar(25) NULL DEFAULT '',
    patelint1 varchar(25) NULL DEFAULT '',
    patelefon2 varchar(25) NULL DEFAULT '',
    patelint2 varchar(25) NULL DEFAULT '',
    pafax varchar(25) NULL DEFAULT '',
    pafaxint varchar(25) NULL DEFAULT '',
    paemail varchar(200) NULL DEFAULT '',
    pageburt datetime NULL,
    paanummer int NULL DEFAULT 0,
    paname1 varchar(40) NULL DEFAULT '',
    paname2 varchar(40) NULL DEFAULT '',
    pabem varchar(max) NULL DEFAULT '',
    pamail int NULL DEFAULT 0,
    pafaxmail int NULL DEFAULT 0,
    paname3 varchar(40) NULL DEFAULT '',
    paoaktiv int NULL DEFAULT 0,
    paobname varchar(100) NULL DEFAULT '',
    paoadcust int NULL DEFAULT 0,
    paokundums int NULL DEFAULT 0,
    paemailmail int NULL DEFAULT 0,
    papostmail int NULL DEFAULT 0,
    panoaktiv tinyint NULL DEFAULT 0,
    pamahn int NULL DEFAULT 0,
    patelefon3 varchar(25) NULL DEFAULT '',
    patelint3 varchar(25) NULL DEFAULT '',
    patelefon4 varchar(25) NULL DEFAULT '',
    patelint4 varchar(25) NULL DEFAULT '',
    pavip int NULL DEFAULT 0,
    paspez varchar(30) NULL DEFAULT '',
    pakdannum int NULL DEFAULT 0,
    pasort int NULL DEFAULT 0,
    pabea int NULL DEFAULT 0,
    pafrfeld1 int NULL DEFAULT 0,
    pafrfeld2 int NULL DEFAULT 0,
    paerin int NULL DEFAULT 0,
    paokennwrt varbinary(254) NULL DEFAULT 0x,
    pafremdid int NULL DEFAULT 0,
    palimit numeric(15,2) NULL DEFAULT 0,
    pazemail varchar(100) NULL DEFAULT '',
    paidentid int NOT NULL IDENTITY(1,1),
    paersteldat datetime NULL,
    paerstelben varchar(50) NULL DEFAULT '',
    paaenderdat datetime NULL,
    paaenderben varchar(50) NULL DEFAULT '',
    paweblink varchar(254) NULL DEFAULT '',
    pafacebook varchar(254) NULL DEFAULT '',
    painstagram varchar(254) NULL DEFAULT '',
    paebay varchar(100) NULL DEFAULT '',
    patwitter varchar(254) NULL DEFAULT '',
    paskype varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_adresspa PRIMARY KEY (panummer, palfdnr)
)
GO

-- writer DDWael (pelveRel/src/DDWrite/DDWTab/DDWael.cs:9)
CREATE TABLE dbo.ael (
    aridnr int NOT NULL IDENTITY(1,1),
    armankey int NULL DEFAULT 0,
    aranummer varchar(20) NULL DEFAULT '',
    arben varchar(150) NULL DEFAULT '',
    artyp varchar(1) NULL DEFAULT '',
    arsverkauf varchar(10) NULL DEFAULT '',
    arme int NULL DEFAULT 0,
    arpe int NULL DEFAULT 0,
    ardez int NULL DEFAULT 0,
    arprlist int NULL DEFAULT 0,
    argewicht numeric(15,3) NULL DEFAULT 0,
    arekwerk int NULL DEFAULT 0,
    areingabe datetime NULL,
    arletztaen datetime NULL,
    armwstsatz int NULL DEFAULT 0,
    argruppe varchar(1) NULL DEFAULT '',
    arsernr int NULL DEFAULT 0,
    arkzselekt varchar(6) NULL DEFAULT '',
    ararchiv int NULL DEFAULT 0,
    arhinctrl varchar(2) NULL DEFAULT '',
    arhinweis1 varchar(254) NULL DEFAULT '',
    arhinweis2 varchar(254) NULL DEFAULT '',
    argarkenn varchar(3) NULL DEFAULT '',
    argarmon numeric(9,2) NULL DEFAULT 0,
    arweet int NULL DEFAULT 0,
    wslock varchar(10) NULL DEFAULT '',
    arerwben varchar(max) NULL DEFAULT '',
    argesber int NULL DEFAULT 0,
    arherstnr varchar(60) NULL DEFAULT '',
    areanauto bit NULL DEFAULT 0,
    areancode varchar(13) NULL DEFAULT '',
    arwsname varchar(10) NULL DEFAULT '',
    arwszeit varchar(4) NULL DEFAULT '',
    arleanz numeric(15,2) NULL DEFAULT 0,
    arlewerk int NULL DEFAULT 0,
    arkodruck int NULL DEFAULT 0,
    arkatben varchar(254) NULL DEFAULT '',
    arkaterw varchar(max) NULL DEFAULT '',
    arnurkomp int NULL DEFAULT 0,
    arnaender int NULL DEFAULT 0,
    arerwbedit int NULL DEFAULT 0,
    aralidnr int NULL DEFAULT 0,
    arurl varchar(254) NULL DEFAULT '',
    aroaktiv int NULL DEFAULT 0,
    arospecial int NULL DEFAULT 0,
    arohnebest bit NULL DEFAULT 0,
    arlagware bit NULL DEFAULT 0,
    ardurchl bit NULL DEFAULT 0,
    arminus bit NULL DEFAULT 0,
    artaragr int NULL DEFAULT 0,
    arbemerk1 varchar(50) NULL DEFAULT '',
    arbemerk2 varchar(50) NULL DEFAULT '',
    arbemerk3 varchar(50) NULL DEFAULT '',
    arintrast int NULL DEFAULT 0,
    aroums numeric(15,3) NULL DEFAULT 0,
    arohnekalk bit NULL DEFAULT 0,
    armontzeit int NULL DEFAULT 0,
    armitugr bit NULL DEFAULT 0,
    arukompdr bit NULL DEFAULT 0,
    arnoaktiv int NULL DEFAULT 0,
    arkoa int NULL DEFAULT 0,
    arkst int NULL DEFAULT 0,
    arktr int NULL DEFAULT 0,
    arkoae int NULL DEFAULT 0,
    arkste int NULL DEFAULT 0,
    arktre int NULL DEFAULT 0,
    arsperre int NULL DEFAULT 0,
    arekodruck int NULL DEFAULT 0,
    arenaender int NULL DEFAULT 0,
    aregruppe varchar(1) NULL DEFAULT '',
    arkeinpack int NULL DEFAULT 0,
    argematyp int NULL DEFAULT 0,
    argemawert numeric(15,4) NULL DEFAULT 0,
    arohneumb bit NULL DEFAULT 0,
    arkeinimp bit NULL DEFAULT 0,
    armangrup bit NULL DEFAULT 0,
    arkatbild1 varchar(250) NULL DEFAULT '',
    arkatbild2 varchar(250) NULL DEFAULT '',
    arkatbild3 varchar(250) NULL DEFAULT '',
    arprodm int NULL DEFAULT 0,
    areink int NULL DEFAULT 0,
    araenzeit varchar(4) NULL DEFAULT '',
    arkeinvers int NULL DEFAULT 0,
    arkeinprov bit NULL DEFAULT 0,
    arpausch bit NULL DEFAULT 0,
    ardiml numeric(15,3) NULL DEFAULT 0,
    ardimw numeric(15,3) NULL DEFAULT 0,
    ardimh numeric(15,3) NULL DEFAULT 0,
    arvolum numeric(15,4) NULL DEFAULT 0,
    arautoris varchar(30) NULL DEFAULT '',
    arodatavai datetime NULL,
    aronlsort int NULL DEFAULT 0,
    aronlfsk18 int NULL DEFAULT 0,
    aronllager int NULL DEFAULT 0,
    aronlshipt int NULL DEFAULT 0,
    aronlshort varchar(max) NULL DEFAULT '',
    aronlkeywo varchar(max) NULL DEFAULT '',
    aronlmetti varchar(max) NULL DEFAULT '',
    aronlmetde varchar(max) NULL DEFAULT '',
    aronlmetky varchar(max) NULL DEFAULT '',
    areargew numeric(15,3) NULL DEFAULT 0,
    ardummy int NULL DEFAULT 0,
    arvkdez tinyint NULL DEFAULT 0,
    arlaufzeit int NULL DEFAULT 0,
    arkeinkomp bit NULL DEFAULT 0,
    arumbidnr int NULL DEFAULT 0,
    updtime datetime NULL,
    aronlid varchar(50) NULL DEFAULT '',
    arsernk int NULL DEFAULT 0,
    arurland varchar(40) NULL DEFAULT '',
    arzub1 varchar(50) NULL DEFAULT '',
    arzub2 varchar(50) NULL DEFAULT '',
    arzub3 varchar(50) NULL DEFAULT '',
    arbemerk4 varchar(50) NULL DEFAULT '',
    arbeaeing int NULL DEFAULT 0,
    arekdez tinyint NULL DEFAULT 0,
    archargen int NULL DEFAULT 0,
    arkeinpw bit NULL DEFAULT 0,
    arkatalnr varchar(50) NULL DEFAULT '',
    arelweg bit NULL DEFAULT 0,
    arzcodenr varchar(15) NULL DEFAULT '',
    arvkpreis0 bit NULL DEFAULT 0,
    arkeinrab bit NULL DEFAULT 0,
    arkatbild4 varchar(250) NULL DEFAULT '',
    arkatbild5 varchar(250) NULL DEFAULT '',
    arkatbild6 varchar(250) NULL DEFAULT '',
    arkatbild7 varchar(250) NULL DEFAULT '',
    arkatbild8 varchar(250) NULL DEFAULT '',
    arkatbild9 varchar(250) NULL DEFAULT '',
    arkatbild10 varchar(250) NULL DEFAULT '',
    arkeinean bit NULL DEFAULT 0,
    argrundkoef numeric(15,3) NULL DEFAULT 0,
    arpakindex numeric(15,4) NULL DEFAULT 0,
    arkompexp bit NULL DEFAULT 0,
    arkompstd bit NULL DEFAULT 0,
    arpckonfig bit NULL DEFAULT 0,
    arrsfehlcd bit NULL DEFAULT 0,
    armanautor varchar(254) NULL DEFAULT '',
    arneosid varchar(30) NULL DEFAULT '',
    aregisid varchar(30) NULL DEFAULT '',
    armanet int NULL DEFAULT 0,
    arwerbkost bit NULL DEFAULT 0,
    arergmon int NULL DEFAULT 0,
    arergkenn varchar(3) NULL DEFAULT '',
    arlfgmon int NULL DEFAULT 0,
    arlfgkenn varchar(3) NULL DEFAULT '',
    armarker varchar(10) NULL DEFAULT '',
    arohnebed bit NULL DEFAULT 0,
    arlogist int NULL DEFAULT 0,
    arzollproz numeric(9,2) NULL DEFAULT 0,
    arnurinl bit NULL DEFAULT 0,
    aroefauf bit NULL DEFAULT 0,
    arekausvk bit NULL DEFAULT 0,
    arwaetdr int NULL DEFAULT 0,
    arcopid varchar(30) NULL DEFAULT '',
    arauftrbez bit NULL DEFAULT 0,
    argeraet bit NULL DEFAULT 0,
    arauslauf int NULL DEFAULT 0,
    argemafrei bit NULL DEFAULT 0,
    armitarb int NULL DEFAULT 0,
    arek2aen bit NULL DEFAULT 0,
    arfiliale int NULL DEFAULT 0,
    aranzpack int NULL DEFAULT 0,
    arprschild int NULL DEFAULT 0,
    argrvkausk bit NULL DEFAULT 0,
    arasin varchar(20) NULL DEFAULT '',
    armontfil bit NULL DEFAULT 0,
    aralidnronl int NULL DEFAULT 0,
    arkeinmont bit NULL DEFAULT 0,
    argrvkfix bit NULL DEFAULT 0,
    arebebkat1 int NULL DEFAULT 0,
    arebebkat2 int NULL DEFAULT 0,
    arebshkat1 varchar(254) NULL DEFAULT '',
    arebshkat2 varchar(254) NULL DEFAULT '',
    arebauct int NULL DEFAULT 0,
    arebdurat int NULL DEFAULT 0,
    arebitmco int NULL DEFAULT 0,
    arebbest numeric(15,4) NULL DEFAULT 0,
    arebpreis numeric(15,4) NULL DEFAULT 0,
    arebisbn varchar(13) NULL DEFAULT '',
    arebupc varchar(12) NULL DEFAULT '',
    arebvsart int NULL DEFAULT 0,
    arebkeyf1 varchar(254) NULL DEFAULT '',
    arebkeyf2 varchar(254) NULL DEFAULT '',
    arebkeyf3 varchar(254) NULL DEFAULT '',
    arebkeyf4 varchar(254) NULL DEFAULT '',
    arebkeyf5 varchar(254) NULL DEFAULT '',
    arebdescr varchar(max) NULL DEFAULT '',
    arvshinw varchar(max) NULL DEFAULT '',
    ardirauto bit NULL DEFAULT 0,
    arkeinkoop bit NULL DEFAULT 0,
    arebepid varchar(38) NULL DEFAULT '',
    arebmaxitm int NULL DEFAULT 0,
    arebretpos int NULL DEFAULT 0,
    arebretpol varchar(max) NULL DEFAULT '',
    arauslag bit NULL DEFAULT 0,
    aralkenn varchar(20) NULL DEFAULT '',
    arebsubt varchar(80) NULL DEFAULT '',
    arvkzuschl varchar(254) NULL DEFAULT '',
    arzentupd int NULL DEFAULT 0,
    arleasing bit NULL DEFAULT 0,
    argutsch int NULL DEFAULT 0,
    argsaccid int NULL DEFAULT 0,
    arvarid1 int NULL DEFAULT 0,
    arvaria1 varchar(15) NULL DEFAULT '',
    arvarid2 int NULL DEFAULT 0,
    arvaria2 varchar(15) NULL DEFAULT '',
    ardrkomm int NULL DEFAULT 0,
    arhinaktiv int NULL DEFAULT 0,
    arhintyp int NULL DEFAULT 0,
    arnuronline bit NULL DEFAULT 0,
    areekz varchar(5) NULL DEFAULT '',
    arlagfilter varchar(100) NULL DEFAULT '',
    arpfandidnr int NULL DEFAULT 0,
    arherstnr1 varchar(60) NULL DEFAULT '',
    arelelief int NULL DEFAULT 0,
    armhd int NULL DEFAULT 0,
    argemamand bit NULL DEFAULT 0,
    arsosrefid varchar(5) NULL DEFAULT '',
    arkeinekvers bit NULL DEFAULT 0,
    arlitbat int NULL DEFAULT 0,
    arloprop tinyint NULL DEFAULT 0,
    arupdidnr int NULL DEFAULT 0,
    arbildauto varchar(10) NULL DEFAULT '',
    arebtitle varchar(254) NULL DEFAULT '',
    arsammkont int NULL DEFAULT 0,
    arveloid varchar(30) NULL DEFAULT '',
    arprodsnr int NULL DEFAULT 0,
    arfollidnr int NULL DEFAULT 0,
    argegukla varchar(4) NULL DEFAULT '',
    argegugew numeric(15,3) NULL DEFAULT 0,
    arprlager varchar(10) NULL DEFAULT '',
    arintrasts int NULL DEFAULT 0,
    areoldatum datetime NULL,
    areolkeinvk bit NULL DEFAULT 0,
    arktncode varchar(30) NULL DEFAULT '',
    armhdtag int NULL DEFAULT 0,
    arvkkat3 bit NULL DEFAULT 0,
    arskuam varchar(100) NULL DEFAULT '',
    arfnskuam varchar(100) NULL DEFAULT '',
    arpackbund int NULL DEFAULT 0,
    arextgutsch bit NULL DEFAULT 0,
    argewpappe numeric(15,3) NULL DEFAULT 0,
    argewkunst numeric(15,3) NULL DEFAULT 0,
    argefgukla varchar(10) NULL DEFAULT '',
    argefguvpg varchar(10) NULL DEFAULT '',
    argefgubgm numeric(15,3) NULL DEFAULT 0,
    argefgufrm numeric(15,3) NULL DEFAULT 0,
    argefgumau int NULL DEFAULT 0,
    CONSTRAINT PK_ael PRIMARY KEY (aridnr)
)
GO

-- writer DDWaelaufllager (pelveRel/src/DDWrite/DDWTab/DDWaelaufllager.cs:10)
CREATE TABLE dbo.aelaufllager (
    aulidnr int NOT NULL DEFAULT 0,
    aulmankey int NULL DEFAULT 0,
    aullandkz varchar(3) NOT NULL DEFAULT '',
    aullager varchar(10) NOT NULL DEFAULT '',
    aulprio int NULL DEFAULT 0,
    CONSTRAINT PK_aelaufllager PRIMARY KEY (aulidnr, aullandkz, aullager)
)
GO

-- writer DDWaelboni (pelveRel/src/DDWrite/DDWTab/DDWaelboni.cs:12)
CREATE TABLE dbo.aelboni (
    xsatzid int NOT NULL IDENTITY(1,1),
    aboidnr int NULL DEFAULT 0,
    abonummer varchar(20) NULL DEFAULT '',
    abogvon datetime NULL,
    abogbis datetime NULL,
    abobetrag numeric(8,2) NULL DEFAULT 0,
    aboproz numeric(3,2) NULL DEFAULT 0,
    abowaehrung varchar(4) NULL DEFAULT '',
    abomankey int NULL DEFAULT 0,
    abobestpr bit NULL DEFAULT 0,
    CONSTRAINT PK_aelboni PRIMARY KEY (xsatzid)
)
GO

-- writer DDWaelek (pelveRel/src/DDWrite/DDWTab/DDWaelek.cs:10); entity EkPreis (garraTro/src/Models/Mention/EkPreis.cs:12)
CREATE TABLE dbo.aelek (
    aeidnr int NOT NULL DEFAULT 0,
    aeekpreis numeric(15,2) NULL DEFAULT 0,
    aeekpreis2 numeric(15,2) NULL DEFAULT 0,
    aeekpr2p numeric(15,2) NULL DEFAULT 0,
    aeekpr2t datetime NULL,
    aeekprep numeric(15,2) NULL DEFAULT 0,
    aemankey int NOT NULL DEFAULT 0,
    aeekpreis3 numeric(15,2) NULL DEFAULT 0,
    updtime datetime NULL,
    aeinventbew numeric(15,3) NULL DEFAULT 0,
    aedatumbew datetime NULL,
    aebembew varchar(254) NULL DEFAULT '',
    aedummy numeric(19,4) NULL DEFAULT 0,
    aemark int NULL DEFAULT 0,
    aebasisekproz numeric(15,2) NULL DEFAULT 0,
    aeekpr2proz numeric(5,2) NULL DEFAULT 0,
    CONSTRAINT PK_aelek PRIMARY KEY (aeidnr, aemankey)
)
GO

-- writer DDWaelka (pelveRel/src/DDWrite/DDWTab/DDWaelka.cs:13); entity ArtikelKategorie (garraTro/src/Models/Mention/garraTro.Models.Mention.ArtikelKategorie1.cs:12)
CREATE TABLE dbo.aelka (
    kklfdnr int NOT NULL DEFAULT 0,
    kkidnr int NOT NULL DEFAULT 0,
    kktyp varchar(1) NULL DEFAULT '',
    kkkat varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_aelka PRIMARY KEY (kklfdnr, kkidnr)
)
GO

-- writer DDWaelka2 (pelveRel/src/DDWrite/DDWTab/DDWaelka2.cs:8); entity ArtikelKategorie2 (garraTro/src/Models/Mention/garraTro.Models.Mention.ArtikelKategorie2.cs:16)
CREATE TABLE dbo.aelka2 (
    kkkat2 varchar(10) NULL DEFAULT '',
    kklfdnr2 int NOT NULL DEFAULT 0,
    kkidnr2 int NOT NULL DEFAULT 0,
    kksort2 tinyint NULL DEFAULT 0,
    CONSTRAINT PK_aelka2 PRIMARY KEY (kklfdnr2, kkidnr2)
)
GO

-- entity ArtikelKategorie3 (garraTro/src/Models/Mention/garraTro.Models.Mention.ArtikelKategorie.cs:12)
CREATE TABLE dbo.aelka3 (
    kklfdnr3 int NOT NULL DEFAULT 0,
    kkidnr3 int NOT NULL DEFAULT 0,
    kkkat3 varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_aelka3 PRIMARY KEY (kklfdnr3, kkidnr3)
)
GO

-- writer DDWaelkon (pelveRel/src/DDWrite/DDWTab/DDWaelkon.cs:16)
CREATE TABLE dbo.aelkon (
    axidnr int NOT NULL DEFAULT 0,
    axsts varchar(1) NOT NULL DEFAULT '',
    axstatus varchar(1) NOT NULL DEFAULT '',
    axversand varchar(1) NOT NULL DEFAULT '',
    axgueltig datetime NOT NULL,
    axkonto int NULL DEFAULT 0,
    axtime datetime NULL,
    axuser varchar(20) NULL DEFAULT '',
    axapp varchar(20) NULL DEFAULT '',
    CONSTRAINT PK_aelkon PRIMARY KEY (axidnr, axsts, axstatus, axversand, axgueltig)
)
GO

-- writer DDWaellager (pelveRel/src/DDWrite/DDWTab/DDWaellager.cs:10); entity Anfangsbestand (garraTro/src/Models/Mention/garraTro.Models.Mention.Anfangsbestand.cs:17); entity Bestand (garraTro/src/Models/Mention/garraTro.Models.Mention.Bestand.cs:15)
CREATE TABLE dbo.aellager (
    mllager varchar(10) NOT NULL DEFAULT '',
    mlekpreis numeric(15,2) NULL DEFAULT 0,
    mlekprep numeric(15,2) NULL DEFAULT 0,
    mlletztek1 numeric(15,2) NULL DEFAULT 0,
    mlletztek2 numeric(15,2) NULL DEFAULT 0,
    mlletztek3 numeric(15,2) NULL DEFAULT 0,
    mlletztek4 numeric(15,2) NULL DEFAULT 0,
    mlwebest numeric(15,3) NULL DEFAULT 0,
    mlwedat datetime NULL,
    mlwemenge numeric(15,3) NULL DEFAULT 0,
    mlminbest numeric(15,3) NULL DEFAULT 0,
    mlmbedarf varchar(1) NULL DEFAULT '',
    mlbedarf numeric(15,3) NULL DEFAULT 0,
    mlubedkenn varchar(1) NULL DEFAULT '',
    mlanfbest numeric(15,3) NULL DEFAULT 0,
    mlbestand numeric(15,3) NULL DEFAULT 0,
    mlbest2 numeric(15,3) NULL DEFAULT 0,
    mlprod numeric(15,3) NULL DEFAULT 0,
    mlinabwick numeric(15,3) NULL DEFAULT 0,
    mlresbest numeric(15,3) NULL DEFAULT 0,
    mlrepbest numeric(15,3) NULL DEFAULT 0,
    mlvorfakt numeric(15,3) NULL DEFAULT 0,
    mlfvorfakt numeric(15,3) NULL DEFAULT 0,
    mlkundbest numeric(15,3) NULL DEFAULT 0,
    mlbestellt numeric(15,3) NULL DEFAULT 0,
    mlzurueck numeric(15,3) NULL DEFAULT 0,
    mlzurfremd numeric(15,3) NULL DEFAULT 0,
    mlabbuch numeric(15,3) NULL DEFAULT 0,
    mlzubuch numeric(15,3) NULL DEFAULT 0,
    mltvktage int NULL DEFAULT 0,
    mltagesvk numeric(15,3) NULL DEFAULT 0,
    mlbedarfrd numeric(15,2) NULL DEFAULT 0,
    mldispmen numeric(15,3) NULL DEFAULT 0,
    mldispdat datetime NULL,
    mlletztbew datetime NULL,
    mlliefzeit int NULL DEFAULT 0,
    mlsichtyp bit NULL DEFAULT 0,
    mlsichbest numeric(15,3) NULL DEFAULT 0,
    mlsichproz numeric(15,2) NULL DEFAULT 0,
    mlminauto int NULL DEFAULT 0,
    mlbestwe numeric(15,3) NULL DEFAULT 0,
    wslock varchar(10) NULL DEFAULT '',
    mlidnr int NOT NULL DEFAULT 0,
    mlmankey int NOT NULL DEFAULT 0,
    mlfehl numeric(15,3) NULL DEFAULT 0,
    mlmaxbest numeric(15,3) NULL DEFAULT 0,
    mlanftag numeric(15,3) NULL DEFAULT 0,
    updtime datetime NULL,
    mlanftagia numeric(15,3) NULL DEFAULT 0,
    mlanfdatum datetime NULL,
    mllbestand numeric(15,3) NULL DEFAULT 0,
    mllvorbest numeric(15,3) NULL DEFAULT 0,
    mlanztagum int NULL DEFAULT 0,
    mlctrlbeda int NULL DEFAULT 0,
    mlanftagb2 numeric(15,3) NULL DEFAULT 0,
    mlanftagbw numeric(15,3) NULL DEFAULT 0,
    mlanftagrb numeric(15,3) NULL DEFAULT 0,
    mlanftagfv numeric(15,3) NULL DEFAULT 0,
    mlanftagpb numeric(15,3) NULL DEFAULT 0,
    mlanftagvf numeric(15,3) NULL DEFAULT 0,
    mlanftagkb numeric(15,3) NULL DEFAULT 0,
    mlanftagbs numeric(15,3) NULL DEFAULT 0,
    mlanftagrp numeric(15,3) NULL DEFAULT 0,
    mlanftagzu numeric(15,3) NULL DEFAULT 0,
    mlanftagzf numeric(15,3) NULL DEFAULT 0,
    mlanftaglv numeric(15,3) NULL DEFAULT 0,
    mlanftaglb numeric(15,3) NULL DEFAULT 0,
    mlanftagab numeric(15,3) NULL DEFAULT 0,
    mlanftagzb numeric(15,3) NULL DEFAULT 0,
    mlanftageb numeric(15,3) NULL DEFAULT 0,
    mlanftagev numeric(15,3) NULL DEFAULT 0,
    mlanftagfe numeric(15,3) NULL DEFAULT 0,
    mlekrein numeric(15,2) NULL DEFAULT 0,
    mltransp numeric(15,3) NULL DEFAULT 0,
    mlanftagtr numeric(15,3) NULL DEFAULT 0,
    mlsperbest numeric(15,3) NULL DEFAULT 0,
    mlonlbest numeric(15,3) NULL DEFAULT 0,
    mldirbest numeric(15,3) NULL DEFAULT 0,
    mlonlres numeric(15,3) NULL DEFAULT 0,
    mlonlvor numeric(15,3) NULL DEFAULT 0,
    mlanftagro numeric(15,3) NULL DEFAULT 0,
    mlanftagvo numeric(15,3) NULL DEFAULT 0,
    mlmindbest numeric(15,3) NULL DEFAULT 0,
    mlekinabw numeric(15,2) NULL DEFAULT 0,
    mlsolbest numeric(15,3) NULL DEFAULT 0,
    mlcopqty numeric(15,3) NULL DEFAULT 0,
    mlcopupd datetime NULL,
    mlherabatt numeric(15,2) NULL DEFAULT 0,
    mlsosrefid varchar(5) NULL DEFAULT '',
    mlinvsperr tinyint NULL DEFAULT 0,
    mlinventbew numeric(15,3) NULL DEFAULT 0,
    mlrgabest numeric(15,3) NULL DEFAULT 0,
    CONSTRAINT PK_aellager PRIMARY KEY (mllager, mlidnr, mlmankey)
)
GO

-- writer DDWaellagm (pelveRel/src/DDWrite/DDWTab/DDWaellagm.cs:5)
CREATE TABLE dbo.aellagm (
    amkey int NOT NULL IDENTITY(1,1),
    amaokey int NULL DEFAULT 0,
    ammenge numeric(15,3) NULL DEFAULT 0,
    amdate datetime NULL,
    CONSTRAINT PK_aellagm PRIMARY KEY (amkey)
)
GO

-- writer DDWaellago (pelveRel/src/DDWrite/DDWTab/DDWaellago.cs:8)
CREATE TABLE dbo.aellago (
    aokey int NOT NULL IDENTITY(1,1),
    aoidnr int NULL DEFAULT 0,
    aomankey int NULL DEFAULT 0,
    aosalag bit NULL DEFAULT 0,
    aolager varchar(10) NULL DEFAULT '',
    aolago1 varchar(25) NULL DEFAULT '',
    aolago2 varchar(25) NULL DEFAULT '',
    aolago3 varchar(25) NULL DEFAULT '',
    aolago4 varchar(25) NULL DEFAULT '',
    aolago5 varchar(25) NULL DEFAULT '',
    aomindbest numeric(15,3) NULL DEFAULT 0,
    aowelag bit NULL DEFAULT 0,
    aovplag bit NULL DEFAULT 0,
    aolagoign int NULL DEFAULT 0,
    aolvstype int NULL DEFAULT 0,
    aosollbest numeric(15,3) NULL DEFAULT 0,
    CONSTRAINT PK_aellago PRIMARY KEY (aokey)
)
GO

-- writer DDWaellief (pelveRel/src/DDWrite/DDWTab/DDWaellief.cs:10); albestnr from the statements at pelveRel/src/BfEk.GoodsReceiptTable.cs:125, pelveRel/src/DorteRex/DDRSu/DDRSu_Funcs.cs:497; the others from those at pelveRel/src/DorteRex/DDRForView/DDRVekkouebers.cs:94, pelveRel/src/BfEk.PositionInsert.cs:235, pelveRel/src/CalneRio/CalneRioForView/CalneRioForView.General.cs:385
CREATE TABLE dbo.aellief (
    alidnr int NOT NULL DEFAULT 0,
    allnummer int NOT NULL DEFAULT 0,
    almankey int NOT NULL DEFAULT 0,
    albestnr varchar(40) NULL DEFAULT '',
    aldatum datetime NULL,
    alekpreis numeric(15,2) NULL DEFAULT 0,
    alwaehrung varchar(4) NULL DEFAULT '',
    alzollproz numeric(9,2) NULL DEFAULT 0,
    alfrachtpr numeric(9,2) NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    CONSTRAINT PK_aellief PRIMARY KEY (alidnr, allnummer, almankey)
)
GO

-- writer DDWaelmerk (pelveRel/src/DDWrite/DDWTab/DDWaelmerk.cs:11)
CREATE TABLE dbo.aelmerk (
    ammidnr int NOT NULL DEFAULT 0,
    ammkz varchar(50) NOT NULL DEFAULT '',
    ammwert varchar(254) NULL DEFAULT '',
    ammtext varchar(max) NULL DEFAULT '',
    ammorder int NULL DEFAULT 0,
    ammkzinter varchar(50) NULL DEFAULT '',
    amschild int NULL DEFAULT 0,
    amschildnr int NULL DEFAULT 0,
    ammsource varchar(3) NULL DEFAULT '',
    updtime datetime NULL,
    CONSTRAINT PK_aelmerk PRIMARY KEY (ammidnr, ammkz)
)
GO

-- entity VkPreis (garraTro/src/Models/Mention/VkPreis.cs:14)
CREATE TABLE dbo.aelpwah (
    awidnr int NOT NULL DEFAULT 0,
    awmankey int NOT NULL DEFAULT 0,
    awwaehrung varchar(4) NOT NULL DEFAULT '',
    awempfvk numeric(19,4) NULL DEFAULT 0,
    awkeinrund bit NULL DEFAULT 0,
    awminmaxbr int NULL DEFAULT 0,
    awprmin numeric(19,4) NULL DEFAULT 0,
    awprmax numeric(19,4) NULL DEFAULT 0,
    awkoeink numeric(19,4) NULL DEFAULT 0,
    awkoeinkpr bit NULL DEFAULT 0,
    awkohand numeric(19,4) NULL DEFAULT 0,
    awkohandpr bit NULL DEFAULT 0,
    awkotest numeric(19,4) NULL DEFAULT 0,
    awkotestpr bit NULL DEFAULT 0,
    awkokost numeric(19,4) NULL DEFAULT 0,
    awkokostpr bit NULL DEFAULT 0,
    awovsandtp int NULL DEFAULT 0,
    awovsandwt numeric(19,4) NULL DEFAULT 0,
    awformelx numeric(19,4) NULL DEFAULT 0,
    awformely numeric(19,4) NULL DEFAULT 0,
    awformel tinyint NULL DEFAULT 0,
    awvkstaf1 numeric(19,4) NULL DEFAULT 0,
    awvkstaf2 numeric(19,4) NULL DEFAULT 0,
    awvkstaf3 numeric(19,4) NULL DEFAULT 0,
    awvkstaf4 numeric(19,4) NULL DEFAULT 0,
    awvkstaf5 numeric(19,4) NULL DEFAULT 0,
    awvkstaf6 numeric(19,4) NULL DEFAULT 0,
    awvkstaf7 numeric(19,4) NULL DEFAULT 0,
    awvkstaf8 numeric(19,4) NULL DEFAULT 0,
    awvkstaf9 numeric(19,4) NULL DEFAULT 0,
    awvkstaf10 numeric(19,4) NULL DEFAULT 0,
    updtime datetime NULL,
    awgarkalk varchar(40) NULL DEFAULT '',
    awgematyp tinyint NULL DEFAULT 0,
    awgemawert numeric(19,4) NULL DEFAULT 0,
    CONSTRAINT PK_aelpwah PRIMARY KEY (awidnr, awmankey, awwaehrung)
)
GO

-- writer DDWaelqual (pelveRel/src/DDWrite/DDWTab/DDWaelqual.cs:12)
CREATE TABLE dbo.aelqual (
    aqidnr int NOT NULL DEFAULT 0,
    aqbez varchar(150) NOT NULL DEFAULT '',
    aqvon varchar(100) NULL DEFAULT '',
    aqbis varchar(100) NULL DEFAULT '',
    aqpflicht int NULL DEFAULT 0,
    aqsort int NULL DEFAULT 0,
    xsatzid int NOT NULL IDENTITY(1,1),
    aqtyp varchar(1) NULL DEFAULT '',
    CONSTRAINT PK_aelqual PRIMARY KEY (aqidnr, aqbez)
)
GO

-- writer DDWaelqulimit (pelveRel/src/DDWrite/DDWTab/DDWaelqulimit.cs:7)
CREATE TABLE dbo.aelqulimit (
    aisatzid int NULL DEFAULT 0,
    aiidnr int NOT NULL DEFAULT 0,
    aikdnummer int NOT NULL DEFAULT 0,
    aimankey int NOT NULL DEFAULT 0,
    ainotizen varchar(max) NULL DEFAULT '',
    aidatumv datetime NULL,
    aidatumb datetime NULL,
    aimenge numeric(15,3) NULL DEFAULT 0,
    aiuser varchar(20) NULL DEFAULT '',
    updtime datetime NULL,
    CONSTRAINT PK_aelqulimit PRIMARY KEY (aiidnr, aikdnummer, aimankey)
)
GO

-- writer DDWaelvpe (pelveRel/src/DDWrite/DDWTab/DDWaelvpe.cs:7); entity Verpackungseinheit (garraTro/src/Models/Mention/Verpackungseinheit.cs:10)
CREATE TABLE dbo.aelvpe (
    avpidnr int NOT NULL DEFAULT 0,
    avpkz varchar(10) NOT NULL DEFAULT '',
    avpbez varchar(100) NULL DEFAULT '',
    avpstueck numeric(15,3) NULL DEFAULT 0,
    avpdiml numeric(15,3) NULL DEFAULT 0,
    avpdimw numeric(15,3) NULL DEFAULT 0,
    avpdimh numeric(15,3) NULL DEFAULT 0,
    avpvolum numeric(15,3) NULL DEFAULT 0,
    avpgewicht numeric(15,3) NULL DEFAULT 0,
    avpstandek tinyint NULL DEFAULT 0,
    avpstandvk tinyint NULL DEFAULT 0,
    avpekzwang tinyint NULL DEFAULT 0,
    avpliefnr int NULL DEFAULT 0,
    avplfmankey int NULL DEFAULT 0,
    CONSTRAINT PK_aelvpe PRIMARY KEY (avpidnr, avpkz)
)
GO

-- writer DDWanlort (pelveRel/src/DDWrite/DDWTab/DDWanlort.cs:10)
CREATE TABLE dbo.anlort (
    aoort varchar(10) NOT NULL DEFAULT '',
    aomankey int NOT NULL DEFAULT 0,
    aobez varchar(30) NULL DEFAULT '',
    aoadnummer int NULL DEFAULT 0,
    CONSTRAINT PK_anlort PRIMARY KEY (aoort, aomankey)
)
GO

-- writer DDWbestaa (pelveRel/src/DDWrite/DDWTab/DDWbestaa.cs:7)
CREATE TABLE dbo.bestaa (
    aabelnr int NOT NULL DEFAULT 0,
    aamankey int NULL DEFAULT 0,
    aakdmankey int NULL DEFAULT 0,
    aakdnummer int NULL DEFAULT 0,
    aadatumvon datetime NULL,
    aadatumbis datetime NULL,
    aamenge numeric(15,3) NULL DEFAULT 0,
    aapreis numeric(15,6) NULL DEFAULT 0,
    aaidnr int NULL DEFAULT 0,
    aatime datetime NULL DEFAULT GETDATE(),
    aawsname varchar(10) NULL DEFAULT '',
    aabem varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_bestaa PRIMARY KEY (aabelnr)
)
GO

-- writer DDWbestkk (pelveRel/src/DDWrite/DDWTab/DDWbestkk.cs:13); entity LaufenderKundenVorgang (garraTro/src/Models/Mention/LaufenderKundenVorgang.cs:10); bstermstart, bstermfertig, bstermversand, bslangfrbem from the statements at pelveRel/src/DorteRex/DDRForView/DDRVbsvkkopf.cs:896
CREATE TABLE dbo.bestkk (
    bsbelid int NOT NULL IDENTITY(1,1),
    bsbeltyp varchar(1) NULL DEFAULT '',
    bsbelnr int NULL DEFAULT 0,
    bskundennr int NULL DEFAULT 0,
    bsbeakz int NULL DEFAULT 0,
    bsbearb varchar(20) NULL DEFAULT '',
    bswsname varchar(10) NULL DEFAULT '',
    bswszeit varchar(4) NULL DEFAULT '',
    bsubeltyp varchar(1) NULL DEFAULT '',
    bsubelnr int NULL DEFAULT 0,
    bsdatum datetime NULL,
    bsekpreis numeric(15,2) NULL DEFAULT 0,
    bsrabatt numeric(15,2) NULL DEFAULT 0,
    bsudatum datetime NULL,
    bstext varchar(40) NULL DEFAULT '',
    bsbestdat datetime NULL,
    bsversend numeric(19,3) NULL DEFAULT 0,
    bsverpack numeric(19,3) NULL DEFAULT 0,
    bsversich numeric(19,3) NULL DEFAULT 0,
    bszb int NULL DEFAULT 0,
    bsteil bit NULL DEFAULT 0,
    bslief bit NULL DEFAULT 0,
    bsvartnr int NULL DEFAULT 0,
    bsversart varchar(70) NULL DEFAULT '',
    bsvanummer int NULL DEFAULT 0,
    bsranummer int NULL DEFAULT 0,
    bsstatkz varchar(1) NULL DEFAULT '',
    bsgara varchar(1) NULL DEFAULT '',
    bszusatzt varchar(max) NULL DEFAULT '',
    bswaehrung varchar(4) NULL DEFAULT '',
    bsukurs numeric(15,6) NULL DEFAULT 0,
    bsueinh numeric(15,6) NULL DEFAULT 0,
    bsmwstkz int NULL DEFAULT 0,
    bspalfdnr int NULL DEFAULT 0,
    bstextkund varchar(40) NULL DEFAULT '',
    bsohnesum bit NULL DEFAULT 0,
    bsohnepr bit NULL DEFAULT 0,
    bsrabdruck bit NULL DEFAULT 0,
    bsrabatt2 numeric(15,6) NULL DEFAULT 0,
    bslangfr bit NULL DEFAULT 0,
    bsprojekt varchar(60) NULL DEFAULT '',
    bsabnummer int NULL DEFAULT 0,
    bskoeink numeric(15,2) NULL DEFAULT 0,
    bskohand numeric(15,2) NULL DEFAULT 0,
    bskotest numeric(15,2) NULL DEFAULT 0,
    bskokost numeric(15,2) NULL DEFAULT 0,
    bsmandwaeh varchar(4) NULL DEFAULT '',
    bsbrbeleg bit NULL DEFAULT 0,
    bskodruck int NULL DEFAULT 0,
    bsmankey int NULL DEFAULT 0,
    bsonline bit NULL DEFAULT 0,
    bsprov numeric(15,2) NULL DEFAULT 0,
    wslock varchar(10) NULL DEFAULT '',
    bsmwstvers int NULL DEFAULT 0,
    bsmwstverp int NULL DEFAULT 0,
    bsmwstvrsi int NULL DEFAULT 0,
    bsbrutto numeric(15,2) NULL DEFAULT 0,
    bsmwst numeric(15,2) NULL DEFAULT 0,
    bsvkpreis numeric(15,2) NULL DEFAULT 0,
    bsapvers int NULL DEFAULT 0,
    bsaprech int NULL DEFAULT 0,
    bsapab int NULL DEFAULT 0,
    bsapdruck bit NULL DEFAULT 0,
    bsedatum datetime NULL,
    bsbelvers int NULL DEFAULT 0,
    bsgezahlt numeric(15,2) NULL DEFAULT 0,
    bsoffen varchar(1) NULL DEFAULT '',
    bsvorkasse int NULL DEFAULT 0,
    bshinweis varchar(max) NULL DEFAULT '',
    bsvorsatzt varchar(max) NULL DEFAULT '',
    bsforcast numeric(15,2) NULL DEFAULT 0,
    bsauto bit NULL DEFAULT 0,
    bsprio bit NULL DEFAULT 0,
    bssammstat varchar(1) NULL DEFAULT '',
    bsfaellig datetime NULL,
    bsfaelint datetime NULL,
    bsfaelsp datetime NULL,
    bsbnr varchar(1) NULL DEFAULT '',
    bsopk varchar(3) NULL DEFAULT '',
    bsmah1 datetime NULL,
    bsmah2 datetime NULL,
    bsmah3 datetime NULL,
    bsmah4 datetime NULL,
    bsmhgez1 numeric(15,2) NULL DEFAULT 0,
    bsmhgez2 numeric(15,2) NULL DEFAULT 0,
    bsmhgez3 numeric(15,2) NULL DEFAULT 0,
    bsmhgez4 numeric(15,2) NULL DEFAULT 0,
    bsmahnsp varchar(1) NULL DEFAULT '',
    bsstbear int NULL DEFAULT 0,
    bsstdatum datetime NULL,
    bsstorntxt varchar(max) NULL DEFAULT '',
    bsdrnummer int NULL DEFAULT 0,
    bsanz numeric(15,2) NULL DEFAULT 0,
    bsanznr int NULL DEFAULT 0,
    bsbar numeric(15,2) NULL DEFAULT 0,
    bsgegeben numeric(15,2) NULL DEFAULT 0,
    bsgutnr int NULL DEFAULT 0,
    bsgutschr numeric(15,2) NULL DEFAULT 0,
    bskarte1 numeric(15,2) NULL DEFAULT 0,
    bskarte2 numeric(15,2) NULL DEFAULT 0,
    bskarte3 numeric(15,2) NULL DEFAULT 0,
    bskarte4 numeric(15,2) NULL DEFAULT 0,
    bskarte5 numeric(15,2) NULL DEFAULT 0,
    bsknnummer int NULL DEFAULT 0,
    bsverknr int NULL DEFAULT 0,
    bsexpdat datetime NULL,
    bskasbeleg bit NULL DEFAULT 0,
    bswartzykl int NULL DEFAULT 0,
    bswartjahr int NULL DEFAULT 0,
    bswartper int NULL DEFAULT 0,
    bswartbel int NULL DEFAULT 0,
    bsbestnr varchar(40) NULL DEFAULT '',
    bsskproz numeric(15,2) NULL DEFAULT 0,
    bsskdatum datetime NULL,
    bsekpreis2 numeric(15,2) NULL DEFAULT 0,
    bskassbem varchar(20) NULL DEFAULT '',
    bssammpr int NULL DEFAULT 0,
    bssammls bit NULL DEFAULT 0,
    bsemenein int NULL DEFAULT 0,
    bsemenaus int NULL DEFAULT 0,
    bsustid varchar(15) NULL DEFAULT '',
    bspgffid int NULL DEFAULT 0,
    bspgcode varchar(50) NULL DEFAULT '',
    bssammkont bit NULL DEFAULT 0,
    bsanznum int NULL DEFAULT 0,
    bsanzbetr numeric(15,2) NULL DEFAULT 0,
    bssperr varchar(3) NULL DEFAULT '',
    bsebeltyp varchar(1) NULL DEFAULT '',
    bsebelnr int NULL DEFAULT 0,
    bskdtermin datetime NULL,
    bskdtermzt varchar(4) NULL DEFAULT '',
    bsbank int NULL DEFAULT 0,
    bsgema numeric(15,2) NULL DEFAULT 0,
    bsfrfrei bit NULL DEFAULT 0,
    bskoop numeric(15,6) NULL DEFAULT 0,
    bsendekd varchar(1) NULL DEFAULT '',
    bsendelf int NULL DEFAULT 0,
    bsgewicht numeric(15,3) NULL DEFAULT 0,
    bsenders bit NULL DEFAULT 0,
    bsfremdfin varchar(2) NULL DEFAULT '',
    bsversman bit NULL DEFAULT 0,
    bskoopkz varchar(4) NULL DEFAULT '',
    bsratzins numeric(15,2) NULL DEFAULT 0,
    bszahldat datetime NULL,
    bslimitdat datetime NULL,
    bskoopnr varchar(15) NULL DEFAULT '',
    bsendelfmn int NULL DEFAULT 0,
    bskdmankey int NULL DEFAULT 0,
    bsinco varchar(3) NULL DEFAULT '',
    bsincodet varchar(30) NULL DEFAULT '',
    bsekrein numeric(15,2) NULL DEFAULT 0,
    bsliefdat datetime NULL,
    bspgpoid tinyint NULL DEFAULT 0,
    bsdirekt varchar(1) NULL DEFAULT '',
    bscardnr varchar(20) NULL DEFAULT '',
    bscarddat datetime NULL,
    bsexpdst datetime NULL,
    bsfil varchar(10) NULL DEFAULT '',
    bszahlref varchar(40) NULL DEFAULT '',
    bsmnustid varchar(15) NULL DEFAULT '',
    bsmnustlkz varchar(3) NULL DEFAULT '',
    bselweg bit NULL DEFAULT 0,
    bsabhol bit NULL DEFAULT 0,
    bsrabattb numeric(15,3) NULL DEFAULT 0,
    bsmaut numeric(19,3) NULL DEFAULT 0,
    bsumwelt numeric(19,3) NULL DEFAULT 0,
    bsmwstmaut int NULL DEFAULT 0,
    bsmwstumw int NULL DEFAULT 0,
    bsabrsoll numeric(19,2) NULL DEFAULT 0,
    bsabrhaben numeric(19,2) NULL DEFAULT 0,
    bsrabtyp varchar(10) NULL DEFAULT '',
    bsrabproz numeric(9,2) NULL DEFAULT 0,
    bsopkdatum datetime NULL,
    bswerbkost bit NULL DEFAULT 0,
    bsextref1 varchar(50) NULL DEFAULT '',
    bsextref2 varchar(50) NULL DEFAULT '',
    bsextref3 varchar(50) NULL DEFAULT '',
    bskoopproz numeric(15,2) NULL DEFAULT 0,
    bskoopnurek int NULL DEFAULT 0,
    bszollwert numeric(15,2) NULL DEFAULT 0,
    bsimptext varchar(max) NULL DEFAULT '',
    bsimptyp varchar(10) NULL DEFAULT '',
    bsgs numeric(15,2) NULL DEFAULT 0,
    bsgsnr varchar(254) NULL DEFAULT '',
    bskdustid varchar(15) NULL DEFAULT '',
    bsvaustid varchar(15) NULL DEFAULT '',
    bskeinigl bit NULL DEFAULT 0,
    bsstfreikz int NULL DEFAULT 0,
    bselrgtyp int NULL DEFAULT 0,
    bselrgdat datetime NULL,
    bselrgstat varchar(1) NULL DEFAULT '',
    bsforckz varchar(5) NULL DEFAULT '',
    bshzahldat datetime NULL,
    bsdrbet numeric(15,2) NULL DEFAULT 0,
    bsdrabet numeric(15,2) NULL DEFAULT 0,
    bsdrkenn int NULL DEFAULT 0,
    bsrgdatum datetime NULL,
    bsustfrkalk int NULL DEFAULT 0,
    bsustfrcode varchar(254) NULL DEFAULT '',
    bsustfrman bit NULL DEFAULT 0,
    bsustfrbem varchar(254) NULL DEFAULT '',
    bsustfrei int NULL DEFAULT 0,
    bsfbeltyp varchar(1) NULL DEFAULT '',
    bsfbelnr int NULL DEFAULT 0,
    bssondmwstid int NULL DEFAULT 0,
    bsausgherstnr bit NULL DEFAULT 0,
    bsleasing bit NULL DEFAULT 0,
    bsleasgeb numeric(15,2) NULL DEFAULT 0,
    bsleasmon int NULL DEFAULT 0,
    bsleasproz numeric(15,2) NULL DEFAULT 0,
    bsstatlvs varchar(1) NULL DEFAULT '',
    bsvshinw varchar(max) NULL DEFAULT '',
    bscoupon bit NULL DEFAULT 0,
    bswartvon datetime NULL,
    bswartbis datetime NULL,
    bswmkat varchar(40) NULL DEFAULT '',
    bsbelkz varchar(10) NULL DEFAULT '',
    bsangstat varchar(1) NULL DEFAULT '',
    bszusatzxml varchar(max) NULL DEFAULT '',
    bsbrversand numeric(15,2) NULL DEFAULT 0,
    bsfreigok int NULL DEFAULT 0,
    bsrabbetr numeric(9,2) NULL DEFAULT 0,
    bstanssid int NULL DEFAULT 0,
    bsbestzeit varchar(4) NULL DEFAULT '',
    bslifekz varchar(10) NULL DEFAULT '',
    bslifetermin datetime NULL,
    bsintkostv numeric(9,2) NULL DEFAULT 0,
    bsintkostp numeric(9,2) NULL DEFAULT 0,
    bsintkosts numeric(9,2) NULL DEFAULT 0,
    bsintkostm numeric(9,2) NULL DEFAULT 0,
    bsintkostu numeric(9,2) NULL DEFAULT 0,
    bsstornkz varchar(10) NULL DEFAULT '',
    bstermstart datetime NULL,
    bstermfertig datetime NULL,
    bstermversand datetime NULL,
    bslangfrbem varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_bestkk PRIMARY KEY (bsbelid)
)
GO

-- writer DDWbestkp (pelveRel/src/DDWrite/DDWTab/DDWbestkp.cs:14)
CREATE TABLE dbo.bestkp (
    xsatzid int NOT NULL IDENTITY(1,1),
    bpbeltyp varchar(1) NULL DEFAULT '',
    bpbelnr int NULL DEFAULT 0,
    bpposnr int NULL DEFAULT 0,
    bpekpreis numeric(15,2) NULL DEFAULT 0,
    bpvkpreis numeric(15,2) NULL DEFAULT 0,
    bpstueck numeric(15,3) NULL DEFAULT 0,
    bpprod varchar(1) NULL DEFAULT '',
    bprabatt numeric(15,6) NULL DEFAULT 0,
    bpreserv varchar(1) NULL DEFAULT '',
    bpgrund varchar(1) NULL DEFAULT '',
    bpmwst int NULL DEFAULT 0,
    bpmanummer int NULL DEFAULT 0,
    bptermin datetime NULL,
    bpptext varchar(max) NULL DEFAULT '',
    bpwaehrung varchar(4) NULL DEFAULT '',
    bpukurs numeric(15,6) NULL DEFAULT 0,
    bpueinh numeric(15,6) NULL DEFAULT 0,
    bpbestand numeric(15,3) NULL DEFAULT 0,
    bprepbest numeric(15,3) NULL DEFAULT 0,
    bprabatt2 numeric(15,6) NULL DEFAULT 0,
    bpkoeink numeric(15,2) NULL DEFAULT 0,
    bpkohand numeric(15,2) NULL DEFAULT 0,
    bpkotest numeric(15,2) NULL DEFAULT 0,
    bpkokost numeric(15,2) NULL DEFAULT 0,
    bpmandwaeh varchar(4) NULL DEFAULT '',
    bplager varchar(10) NULL DEFAULT '',
    bpeklager numeric(15,2) NULL DEFAULT 0,
    bpvkbrutt numeric(15,2) NULL DEFAULT 0,
    bpbelid int NULL DEFAULT 0,
    bpidnr int NULL DEFAULT 0,
    bpgrtyp varchar(1) NULL DEFAULT '',
    bpmankey int NULL DEFAULT 0,
    bpzusben varchar(150) NULL DEFAULT '',
    bptermindr datetime NULL,
    bpgrundgr varchar(1) NULL DEFAULT '',
    bpmgut numeric(15,3) NULL DEFAULT 0,
    bpubeltyp varchar(1) NULL DEFAULT '',
    bpubelnr int NULL DEFAULT 0,
    bpustatkz varchar(1) NULL DEFAULT '',
    bpaltern int NULL DEFAULT 0,
    bpekpreis2 numeric(15,2) NULL DEFAULT 0,
    bpbdatum datetime NULL,
    bpbzeit varchar(4) NULL DEFAULT '',
    bpvklim numeric(15,2) NULL DEFAULT 0,
    bptermlim datetime NULL,
    bpgema numeric(15,2) NULL DEFAULT 0,
    bpzuspos varchar(10) NULL DEFAULT '',
    bppvortext varchar(max) NULL DEFAULT '',
    bppueber varchar(max) NULL DEFAULT '',
    bpvlager varchar(10) NULL DEFAULT '',
    bpvmankey int NULL DEFAULT 0,
    bpvumbid int NULL DEFAULT 0,
    bpvtime datetime NULL,
    bpdistrib varchar(15) NULL DEFAULT '',
    bpbestnr varchar(20) NULL DEFAULT '',
    bpsammstat varchar(1) NULL DEFAULT '',
    bpkoop numeric(15,6) NULL DEFAULT 0,
    bpgara int NULL DEFAULT 0,
    bpzusatzrs varchar(max) NULL DEFAULT '',
    bpkundennr int NULL DEFAULT 0,
    bptime datetime NULL,
    bpstorno varchar(1) NULL DEFAULT '',
    bpptxtndr int NULL DEFAULT 0,
    bpurland varchar(40) NULL DEFAULT '',
    bpekrein numeric(15,2) NULL DEFAULT 0,
    bpaabelnr int NULL DEFAULT 0,
    bpfillager varchar(10) NULL DEFAULT '',
    bpfiltrst numeric(15,3) NULL DEFAULT 0,
    bparsuffix varchar(10) NULL DEFAULT '',
    bprabtyp varchar(50) NULL DEFAULT '',
    bprabproz numeric(9,2) NULL DEFAULT 0,
    bprabattb numeric(15,6) NULL DEFAULT 0,
    bplangfr int NULL DEFAULT 0,
    bpprojprkz varchar(50) NULL DEFAULT '',
    bpprojekt varchar(60) NULL DEFAULT '',
    bpabrbasis numeric(15,2) NULL DEFAULT 0,
    bpabrsoll numeric(15,2) NULL DEFAULT 0,
    bpabrhaben numeric(15,2) NULL DEFAULT 0,
    bpgridnr int NULL DEFAULT 0,
    bpgrposnr int NULL DEFAULT 0,
    bpbasisvk numeric(15,2) NULL DEFAULT 0,
    bpbasispr numeric(9,2) NULL DEFAULT 0,
    bpzollproz numeric(9,2) NULL DEFAULT 0,
    bpzollwert numeric(15,2) NULL DEFAULT 0,
    bpimptext varchar(254) NULL DEFAULT '',
    bphinweis varchar(254) NULL DEFAULT '',
    bpgrekproz numeric(15,2) NULL DEFAULT 0,
    bpgemafrei int NULL DEFAULT 0,
    bprabkz varchar(10) NULL DEFAULT '',
    bpsvkkz varchar(10) NULL DEFAULT '',
    bpbestnl numeric(15,3) NULL DEFAULT 0,
    bpuposnr int NULL DEFAULT 0,
    bphonsatz varchar(254) NULL DEFAULT '',
    bphonabr varchar(254) NULL DEFAULT '',
    bpgsbrtyp varchar(1) NULL DEFAULT '',
    bpposid varchar(36) NULL DEFAULT '',
    bpstatlvs varchar(1) NULL DEFAULT '',
    bpvshinw varchar(max) NULL DEFAULT '',
    bpkz1 varchar(10) NULL DEFAULT '',
    bpkz2 varchar(10) NULL DEFAULT '',
    bpkz3 varchar(10) NULL DEFAULT '',
    bpkz4 varchar(10) NULL DEFAULT '',
    bpvkzuroh numeric(15,3) NULL DEFAULT 0,
    bpvkzuleg numeric(15,3) NULL DEFAULT 0,
    bptauidnr int NULL DEFAULT 0,
    bphdnummer int NULL DEFAULT 0,
    bphinwfek varchar(254) NULL DEFAULT '',
    bpcoupdat varchar(50) NULL DEFAULT '',
    bpprojyy varchar(50) NULL DEFAULT '',
    bpzwsumtyp varchar(1) NULL DEFAULT '',
    bpzwsumbez varchar(254) NULL DEFAULT '',
    bpustfrei int NULL DEFAULT 0,
    bpzusatzxml varchar(max) NULL DEFAULT '',
    bpfreigok int NULL DEFAULT 0,
    bprabbetr numeric(9,2) NULL DEFAULT 0,
    bporderid varchar(50) NULL DEFAULT '',
    bplifergnr int NULL DEFAULT 0,
    bplifergpos int NULL DEFAULT 0,
    bpparpro int NULL DEFAULT 0,
    CONSTRAINT PK_bestkp PRIMARY KEY (xsatzid)
)
GO

-- writer DDWbestlk (pelveRel/src/DDWrite/DDWTab/DDWbestlk.cs:12)
CREATE TABLE dbo.bestlk (
    lbbelid int NOT NULL DEFAULT 0,
    lbmankey int NULL DEFAULT 0,
    lbbeltyp varchar(1) NULL DEFAULT '',
    lbbelnr int NULL DEFAULT 0,
    lbliefnr int NULL DEFAULT 0,
    lbdatum datetime NULL,
    lbbeakz int NULL DEFAULT 0,
    lbbearb varchar(20) NULL DEFAULT '',
    lbekpreis numeric(15,2) NULL DEFAULT 0,
    lbbetrag numeric(15,2) NULL DEFAULT 0,
    lbtext varchar(40) NULL DEFAULT '',
    lbbestdat datetime NULL,
    lbstatus varchar(1) NULL DEFAULT '',
    lbubeltyp varchar(1) NULL DEFAULT '',
    lbubelnr int NULL DEFAULT 0,
    lbwsname varchar(10) NULL DEFAULT '',
    lbwszeit varchar(4) NULL DEFAULT '',
    lbstbear int NULL DEFAULT 0,
    lbstdatum datetime NULL,
    lbkdnummer int NULL DEFAULT 0,
    lbvanummer int NULL DEFAULT 0,
    lbkdapnr int NULL DEFAULT 0,
    lbvaapnr int NULL DEFAULT 0,
    lbstorntxt varchar(max) NULL DEFAULT '',
    lbzusatzt varchar(max) NULL DEFAULT '',
    lbwaehrung varchar(4) NULL DEFAULT '',
    lbukurs numeric(15,6) NULL DEFAULT 0,
    lbueinh numeric(15,6) NULL DEFAULT 0,
    lbsanummer int NULL DEFAULT 0,
    lbversand numeric(15,2) NULL DEFAULT 0,
    lbverpack numeric(15,2) NULL DEFAULT 0,
    lbversich numeric(15,2) NULL DEFAULT 0,
    lbekvers int NULL DEFAULT 0,
    lbpalfdnr int NULL DEFAULT 0,
    lbprojekt varchar(60) NULL DEFAULT '',
    lbmandwaeh varchar(4) NULL DEFAULT '',
    wslock varchar(10) NULL DEFAULT '',
    lbmwst numeric(15,2) NULL DEFAULT 0,
    lbmwstvers int NULL DEFAULT 0,
    lbmwstverp int NULL DEFAULT 0,
    lbmwstvrsi int NULL DEFAULT 0,
    lbstatkz varchar(1) NULL DEFAULT '',
    lbliefkond varchar(60) NULL DEFAULT '',
    lbzb varchar(60) NULL DEFAULT '',
    lbedatum datetime NULL,
    lbhinweis varchar(max) NULL DEFAULT '',
    lbvorsatzt varchar(max) NULL DEFAULT '',
    lblsnr varchar(15) NULL DEFAULT '',
    lbversint numeric(15,2) NULL DEFAULT 0,
    lbzoll numeric(15,2) NULL DEFAULT 0,
    lbfracht numeric(15,2) NULL DEFAULT 0,
    lbemenein int NULL DEFAULT 0,
    lbemenaus int NULL DEFAULT 0,
    lbpreislim int NULL DEFAULT 0,
    lbtermlim int NULL DEFAULT 0,
    lbemauto int NULL DEFAULT 0,
    lbteil bit NULL DEFAULT 0,
    lbantwort varchar(1) NULL DEFAULT '',
    lbkodruck int NULL DEFAULT 0,
    lberled datetime NULL,
    lbmah1 datetime NULL,
    lbmah2 datetime NULL,
    lbmah3 datetime NULL,
    lbmahnsp int NULL DEFAULT 0,
    lbgewicht numeric(15,3) NULL DEFAULT 0,
    lbudatum datetime NULL,
    lbtermin datetime NULL,
    lbweeenr varchar(10) NULL DEFAULT '',
    lblfmankey int NULL DEFAULT 0,
    lbetd datetime NULL,
    lbeta datetime NULL,
    lbanzproz numeric(9,2) NULL DEFAULT 0,
    lbkdmankey int NULL DEFAULT 0,
    lbbem1 varchar(254) NULL DEFAULT '',
    lbbem2 varchar(254) NULL DEFAULT '',
    lbbem3 varchar(254) NULL DEFAULT '',
    lbbem4 varchar(254) NULL DEFAULT '',
    lbbem5 varchar(254) NULL DEFAULT '',
    lbbem6 varchar(254) NULL DEFAULT '',
    lbbem7 varchar(254) NULL DEFAULT '',
    lbbem8 varchar(254) NULL DEFAULT '',
    lbbem9 varchar(254) NULL DEFAULT '',
    lbbem10 varchar(254) NULL DEFAULT '',
    lbbem11 varchar(254) NULL DEFAULT '',
    lbbem12 varchar(254) NULL DEFAULT '',
    lbbem13 varchar(254) NULL DEFAULT '',
    lbbem14 varchar(254) NULL DEFAULT '',
    lbbem15 varchar(254) NULL DEFAULT '',
    lbbem16 varchar(254) NULL DEFAULT '',
    lbsammstat varchar(1) NULL DEFAULT '',
    lbfil varchar(10) NULL DEFAULT '',
    lbvartnr int NULL DEFAULT 0,
    lbversart varchar(70) NULL DEFAULT '',
    lbpgffid int NULL DEFAULT 0,
    lbpgcode varchar(50) NULL DEFAULT '',
    lbpgpoid int NULL DEFAULT 0,
    lbsrsnr int NULL DEFAULT 0,
    lbsrstime datetime NULL,
    lbsrsuser varchar(10) NULL DEFAULT '',
    lbsrsstat varchar(1) NULL DEFAULT '',
    lbprojyy varchar(50) NULL DEFAULT '',
    lbzusatzxml varchar(max) NULL DEFAULT '',
    lbsperr varchar(3) NULL DEFAULT '',
    lbbelrab numeric(9,2) NULL DEFAULT 0,
    CONSTRAINT PK_bestlk PRIMARY KEY (lbbelid)
)
GO

-- writer DDWbestlp (pelveRel/src/DDWrite/DDWTab/DDWbestlp.cs:11)
CREATE TABLE dbo.bestlp (
    xsatzid int NOT NULL IDENTITY(1,1),
    lpmankey int NULL DEFAULT 0,
    lpbeltyp varchar(1) NULL DEFAULT '',
    lpbelnr int NULL DEFAULT 0,
    lpposnr int NULL DEFAULT 0,
    lpstueck numeric(15,3) NULL DEFAULT 0,
    lpbestand varchar(1) NULL DEFAULT '',
    lpekpreis numeric(15,2) NULL DEFAULT 0,
    lpmwst int NULL DEFAULT 0,
    lpteilst numeric(15,3) NULL DEFAULT 0,
    lpresbst numeric(15,3) NULL DEFAULT 0,
    lpfakbst numeric(15,3) NULL DEFAULT 0,
    lptermin datetime NULL,
    lpkundennr int NULL DEFAULT 0,
    lpmahn1 datetime NULL,
    lpmahn2 datetime NULL,
    lpmahn3 datetime NULL,
    lpzusatzt varchar(max) NULL DEFAULT '',
    lpwaehrung varchar(4) NULL DEFAULT '',
    lpukurs numeric(15,6) NULL DEFAULT 0,
    lpueinh numeric(15,6) NULL DEFAULT 0,
    lpbest2 numeric(15,3) NULL DEFAULT 0,
    lpubeltyp varchar(1) NULL DEFAULT '',
    lpubelnr int NULL DEFAULT 0,
    lpversand numeric(15,6) NULL DEFAULT 0,
    lpverpack numeric(15,6) NULL DEFAULT 0,
    lpversich numeric(15,6) NULL DEFAULT 0,
    lpmahnsp int NULL DEFAULT 0,
    lpmahmg1 numeric(15,3) NULL DEFAULT 0,
    lpmahmg2 numeric(15,3) NULL DEFAULT 0,
    lpmahmg3 numeric(15,3) NULL DEFAULT 0,
    lprmanr varchar(30) NULL DEFAULT '',
    lpbestwe numeric(15,3) NULL DEFAULT 0,
    lpuposnr int NULL DEFAULT 0,
    lprueck numeric(15,3) NULL DEFAULT 0,
    lpmandwaeh varchar(4) NULL DEFAULT '',
    lplager varchar(10) NULL DEFAULT '',
    lpbelid int NULL DEFAULT 0,
    lpidnr int NULL DEFAULT 0,
    lptauidnr int NULL DEFAULT 0,
    lpzoll numeric(15,6) NULL DEFAULT 0,
    lpfracht numeric(15,6) NULL DEFAULT 0,
    lpzusben varchar(150) NULL DEFAULT '',
    lpkdbeltyp varchar(1) NULL DEFAULT '',
    lpkdbelnr int NULL DEFAULT 0,
    lpkdnummer int NULL DEFAULT 0,
    lpkdposnr int NULL DEFAULT 0,
    lperled numeric(15,3) NULL DEFAULT 0,
    lpekwae numeric(15,2) NULL DEFAULT 0,
    lpurwae varchar(4) NULL DEFAULT '',
    lpurkurs numeric(15,6) NULL DEFAULT 0,
    lpureinh numeric(15,6) NULL DEFAULT 0,
    lpaufschl1 numeric(15,2) NULL DEFAULT 0,
    lpaufschl2 numeric(15,2) NULL DEFAULT 0,
    lpaufschl3 numeric(15,2) NULL DEFAULT 0,
    lpkalkek numeric(15,2) NULL DEFAULT 0,
    lpversint numeric(15,6) NULL DEFAULT 0,
    lpbonus numeric(15,2) NULL DEFAULT 0,
    lpgrund varchar(1) NULL DEFAULT '',
    lpdistrib varchar(15) NULL DEFAULT '',
    lpbestnr varchar(20) NULL DEFAULT '',
    lpmahnspb datetime NULL,
    lpposalt int NULL DEFAULT 0,
    lprepbest numeric(15,3) NULL DEFAULT 0,
    lpek2we numeric(15,2) NULL DEFAULT 0,
    lpliefnr int NULL DEFAULT 0,
    lptime datetime NULL,
    lpudatum datetime NULL,
    lpmahnnr int NULL DEFAULT 0,
    lpmahndat datetime NULL,
    lpmahnmg numeric(15,3) NULL DEFAULT 0,
    lpearkost numeric(15,6) NULL DEFAULT 0,
    lpkdbelman int NULL DEFAULT 0,
    lpkdmankey int NULL DEFAULT 0,
    lptermart varchar(4) NULL DEFAULT '',
    lpaufschl0 numeric(15,2) NULL DEFAULT 0,
    lputermin datetime NULL,
    lputermart varchar(4) NULL DEFAULT '',
    lpsammstat varchar(1) NULL DEFAULT '',
    lpresdir varchar(1) NULL DEFAULT '',
    lpvertlag varchar(max) NULL DEFAULT '',
    lpposid varchar(36) NULL DEFAULT '',
    lprablag numeric(15,2) NULL DEFAULT 0,
    lphinwavk varchar(254) NULL DEFAULT '',
    lpzusatzxml varchar(max) NULL DEFAULT '',
    lpwezuschl numeric(15,2) NULL DEFAULT 0,
    lpbelrab numeric(15,6) NULL DEFAULT 0,
    CONSTRAINT PK_bestlp PRIMARY KEY (xsatzid)
)
GO

-- writer DDWbestw (pelveRel/src/DDWrite/DDWTab/DDWbestw.cs:8)
CREATE TABLE dbo.bestw (
    xsatzid int NOT NULL IDENTITY(1,1),
    bwbeltyp varchar(1) NULL DEFAULT '',
    bwbelnr int NULL DEFAULT 0,
    bwtext1 varchar(55) NULL DEFAULT '',
    bwtext2 varchar(55) NULL DEFAULT '',
    bwtext3 varchar(55) NULL DEFAULT '',
    bwtext4 varchar(55) NULL DEFAULT '',
    bwtext5 varchar(55) NULL DEFAULT '',
    bwtext6 varchar(55) NULL DEFAULT '',
    bwtext7 varchar(55) NULL DEFAULT '',
    bwedat datetime NULL,
    bweuhr varchar(4) NULL DEFAULT '',
    bwausr int NULL DEFAULT 0,
    bweingang varchar(25) NULL DEFAULT '',
    bweingnr varchar(25) NULL DEFAULT '',
    bwstat varchar(4) NULL DEFAULT '',
    bwtech int NULL DEFAULT 0,
    bwtken varchar(4) NULL DEFAULT '',
    bwterm datetime NULL,
    bwtuhr varchar(4) NULL DEFAULT '',
    bwduhr varchar(4) NULL DEFAULT '',
    bwhist int NULL DEFAULT 0,
    bwgara varchar(1) NULL DEFAULT '',
    bwwsname varchar(10) NULL DEFAULT '',
    bwwszeit varchar(4) NULL DEFAULT '',
    bwdatum datetime NULL,
    bwbelid int NULL DEFAULT 0,
    bwmankey int NULL DEFAULT 0,
    bwkztext1 varchar(5) NULL DEFAULT '',
    bwkztext2 varchar(5) NULL DEFAULT '',
    bwkztext3 varchar(5) NULL DEFAULT '',
    bwkztext4 varchar(5) NULL DEFAULT '',
    bwkztext5 varchar(5) NULL DEFAULT '',
    bwkztext6 varchar(5) NULL DEFAULT '',
    bwkztext7 varchar(5) NULL DEFAULT '',
    bwzub1 varchar(50) NULL DEFAULT '',
    bwzub2 varchar(50) NULL DEFAULT '',
    bwzub3 varchar(50) NULL DEFAULT '',
    bwtext8 varchar(55) NULL DEFAULT '',
    bwkztext8 varchar(5) NULL DEFAULT '',
    bwauswetyp varchar(1) NULL DEFAULT '',
    bwauswenr int NULL DEFAULT 0,
    bwausweman int NULL DEFAULT 0,
    bwbeschaed varchar(50) NULL DEFAULT '',
    bwpaketnr varchar(30) NULL DEFAULT '',
    bwekddatum datetime NULL,
    bwtestdatum datetime NULL,
    bwsammrmanr varchar(20) NULL DEFAULT '',
    bwausrtyp varchar(1) NULL DEFAULT '',
    bwubeltyp varchar(1) NULL DEFAULT '',
    bwubelnr int NULL DEFAULT 0,
    CONSTRAINT PK_bestw PRIMARY KEY (xsatzid)
)
GO

-- writer DDWbestwart (pelveRel/src/DDWrite/DDWTab/DDWbestwart.cs:7); entity Wartungsvertrag (garraTro/src/Models/Mention/Wartungsvertrag.cs:11)
CREATE TABLE dbo.bestwart (
    bjbelid int NOT NULL DEFAULT 0,
    bjvkpreis numeric(15,2) NULL DEFAULT 0,
    bjproz numeric(15,2) NULL DEFAULT 0,
    bjbetrag numeric(15,2) NULL DEFAULT 0,
    bjsumme numeric(15,2) NULL DEFAULT 0,
    bjzyklus int NULL DEFAULT 0,
    bjfaeltyp int NULL DEFAULT 0,
    bjfaeltag int NULL DEFAULT 0,
    bjfaelmon int NULL DEFAULT 0,
    bjvon datetime NULL,
    bjbis datetime NULL,
    bjbem varchar(max) NULL DEFAULT '',
    bjausrg varchar(60) NULL DEFAULT '',
    bjtobeltyp varchar(1) NULL DEFAULT '',
    bjaufl int NULL DEFAULT 0,
    bjsamm int NULL DEFAULT 0,
    bjkeindr int NULL DEFAULT 0,
    bjhinweis varchar(254) NULL DEFAULT '',
    bjdreigene bit NULL DEFAULT 0,
    bjdrkeindr bit NULL DEFAULT 0,
    bjdremail bit NULL DEFAULT 0,
    bjdr2art int NULL DEFAULT 0,
    bjdr2form int NULL DEFAULT 0,
    bjdr2adr varchar(254) NULL DEFAULT '',
    bjdr2fname varchar(50) NULL DEFAULT '',
    bjkeinkons bit NULL DEFAULT 0,
    bjdr2key varchar(50) NULL DEFAULT '',
    CONSTRAINT PK_bestwart PRIMARY KEY (bjbelid)
)
GO

-- writer DDWbonstaff (pelveRel/src/DDWrite/DDWTab/DDWbonstaff.cs:9)
CREATE TABLE dbo.bonstaff (
    xsatzid int NOT NULL IDENTITY(1,1),
    bsbstaffkey varchar(20) NULL DEFAULT '',
    bsbstaffstp numeric(15,2) NULL DEFAULT 0,
    bsbbetrag numeric(15,2) NULL DEFAULT 0,
    bsbproz numeric(6,2) NULL DEFAULT 0,
    CONSTRAINT PK_bonstaff PRIMARY KEY (xsatzid)
)
GO

-- writer DDWdiskont (pelveRel/src/DDWrite/DDWTab/DDWdiskont.cs:8)
CREATE TABLE dbo.diskont (
    dsgueltig datetime NOT NULL,
    dsbsatz numeric(15,2) NULL DEFAULT 0,
    dssatz numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_diskont PRIMARY KEY (dsgueltig)
)
GO

-- writer DDWdokerw (pelveRel/src/DDWrite/DDWTab/DDWdokerw.cs:6)
CREATE TABLE dbo.dokerw (
    dewsname varchar(10) NOT NULL DEFAULT '',
    deerw varchar(10) NOT NULL DEFAULT '',
    delesen varchar(100) NULL DEFAULT '',
    deaendern varchar(100) NULL DEFAULT '',
    CONSTRAINT PK_dokerw PRIMARY KEY (dewsname, deerw)
)
GO

-- writer DDWdokument (pelveRel/src/DDWrite/DDWTab/DDWdokument.cs:8); entity Dokument (garraTro/src/Models/Mention/Dokument.cs:13)
CREATE TABLE dbo.dokument (
    dointnr int NOT NULL IDENTITY(1,1),
    domankey int NULL DEFAULT 0,
    donummer varchar(50) NULL DEFAULT '',
    dodatei varchar(254) NULL DEFAULT '',
    dodatum datetime NULL,
    dokdnummer int NULL DEFAULT 0,
    dolfnummer int NULL DEFAULT 0,
    dokenn varchar(1) NULL DEFAULT '',
    doherst varchar(10) NULL DEFAULT '',
    dokat varchar(10) NULL DEFAULT '',
    dokatkd varchar(15) NULL DEFAULT '',
    dokatlf varchar(10) NULL DEFAULT '',
    dokatar varchar(10) NULL DEFAULT '',
    dobem varchar(25) NULL DEFAULT '',
    dobnummer int NULL DEFAULT 0,
    doeingabe datetime NULL,
    doarchiv int NULL DEFAULT 0,
    doddatum datetime NULL,
    dokdbeltyp varchar(1) NULL DEFAULT '',
    dokdbelnr int NULL DEFAULT 0,
    dolfbeltyp varchar(1) NULL DEFAULT '',
    dolfbelnr int NULL DEFAULT 0,
    dosuchen bit NULL DEFAULT 0,
    dowsname varchar(10) NULL DEFAULT '',
    dowszeit varchar(4) NULL DEFAULT '',
    dopfad varchar(254) NULL DEFAULT '',
    dohdnummer int NULL DEFAULT 0,
    doprojekt varchar(60) NULL DEFAULT '',
    doidnr int NULL DEFAULT 0,
    dooaktiv int NULL DEFAULT 0,
    doletztaen datetime NULL,
    doguid varchar(36) NULL DEFAULT '',
    doestatus int NULL DEFAULT 0,
    dobarcode varchar(13) NULL DEFAULT '',
    dolrbelegtyp varchar(1) NULL DEFAULT '',
    dolrbelegnr varchar(20) NULL DEFAULT '',
    doonline bit NULL DEFAULT 0,
    doonlstat int NULL DEFAULT 0,
    updtime datetime NULL,
    dokatarnr int NULL DEFAULT 0,
    dodbnummer int NULL DEFAULT 0,
    dokrnummer int NULL DEFAULT 0,
    dokrbeleg varchar(20) NULL DEFAULT '',
    dodbbeleg varchar(20) NULL DEFAULT '',
    dodocval varchar(max) NULL DEFAULT '',
    dokdbelid int NULL DEFAULT 0,
    dolfbelid int NULL DEFAULT 0,
    CONSTRAINT PK_dokument PRIMARY KEY (dointnr)
)
GO

-- writer DDWdsvroute (pelveRel/src/DDWrite/DDWTab/DDWdsvroute.cs:8)
CREATE TABLE dbo.dsvroute (
    uzlandkz varchar(3) NOT NULL DEFAULT '',
    uzplzv varchar(8) NOT NULL DEFAULT '',
    uzplzb varchar(8) NULL DEFAULT '',
    uzroute varchar(5) NULL DEFAULT '',
    CONSTRAINT PK_dsvroute PRIMARY KEY (uzlandkz, uzplzv)
)
GO

-- writer DDWeigbest (pelveRel/src/DDWrite/DDWTab/DDWeigbest.cs:14)
CREATE TABLE dbo.eigbest (
    ebdatum datetime NULL,
    ebidnr int NULL DEFAULT 0,
    ebmenge numeric(15,3) NULL DEFAULT 0,
    ebekpreis numeric(15,2) NULL DEFAULT 0,
    ebeklager numeric(15,2) NULL DEFAULT 0,
    ebmwst int NULL DEFAULT 0,
    ebnotizen varchar(max) NULL DEFAULT '',
    ebwsname varchar(10) NULL DEFAULT '',
    ebwsdatum datetime NULL,
    ebwszeit varchar(4) NULL DEFAULT '',
    ebmandwaeh varchar(4) NULL DEFAULT '',
    ebseriennr varchar(40) NULL DEFAULT '',
    ebinvnr varchar(30) NULL DEFAULT '',
    ebliefnr int NULL DEFAULT 0,
    ebbeakz int NULL DEFAULT 0,
    ebkst int NULL DEFAULT 0,
    ebort varchar(10) NULL DEFAULT '',
    ebbelnr int NULL DEFAULT 0,
    eblager varchar(10) NULL DEFAULT '',
    ebsatzid int NOT NULL IDENTITY(1,1),
    ebmankey int NULL DEFAULT 0,
    CONSTRAINT PK_eigbest PRIMARY KEY (ebsatzid)
)
GO

-- writer DDWfeiertag (pelveRel/src/DDWrite/DDWTab/DDWfeiertag.cs:13)
CREATE TABLE dbo.feiertag (
    fdatumv datetime NOT NULL,
    fdatumb datetime NOT NULL,
    flandkz varchar(3) NOT NULL DEFAULT '',
    fplzvon varchar(10) NOT NULL DEFAULT '',
    fplzbis varchar(10) NOT NULL DEFAULT '',
    fname varchar(80) NULL DEFAULT '',
    CONSTRAINT PK_feiertag PRIMARY KEY (fdatumv, fdatumb, flandkz, fplzvon, fplzbis)
)
GO

-- writer DDWfimand (pelveRel/src/DDWrite/DDWTab/DDWfimand.cs:9); entity Mandant (garraTro/src/Models/Mention/Mandant.cs:10)
CREATE TABLE dbo.fimand (
    fmmankey int NOT NULL DEFAULT 0,
    fmkname varchar(15) NULL DEFAULT '',
    fmfamtname varchar(40) NULL DEFAULT '',
    fmfamtstnr varchar(28) NULL DEFAULT '',
    fmgjahrbeg varchar(6) NULL DEFAULT '',
    fmbuperbeg varchar(6) NULL DEFAULT '',
    fmbuperend varchar(6) NULL DEFAULT '',
    fmsakkeyv int NULL DEFAULT 0,
    fmsakkeyb int NULL DEFAULT 0,
    fmsakktokl int NULL DEFAULT 0,
    fmdebkeyv int NULL DEFAULT 0,
    fmdebkeyb int NULL DEFAULT 0,
    fmsak14001 int NULL DEFAULT 0,
    fmsak14002 int NULL DEFAULT 0,
    fmkrekeyv int NULL DEFAULT 0,
    fmkrekeyb int NULL DEFAULT 0,
    fmsak16001 int NULL DEFAULT 0,
    fmsak16002 int NULL DEFAULT 0,
    fmvonman int NULL DEFAULT 0,
    fmdsmain varchar(40) NULL DEFAULT '',
    fmopdebf1 int NULL DEFAULT 0,
    fmopdebf2 int NULL DEFAULT 0,
    fmopdebf3 int NULL DEFAULT 0,
    fmopdebf4 int NULL DEFAULT 0,
    fmopdebf5 int NULL DEFAULT 0,
    fmopkref1 int NULL DEFAULT 0,
    fmopkref2 int NULL DEFAULT 0,
    fmopkref3 int NULL DEFAULT 0,
    fmopkref4 int NULL DEFAULT 0,
    fmopkref5 int NULL DEFAULT 0,
    fmfamtstr varchar(60) NULL DEFAULT '',
    fmfamtlandkz varchar(3) NULL DEFAULT '',
    fmfamtplz varchar(40) NULL DEFAULT '',
    fmfamtort varchar(40) NULL DEFAULT '',
    fmabeldeb int NULL DEFAULT 0,
    fmebelkre int NULL DEFAULT 0,
    fmzeexp int NULL DEFAULT 0,
    fmzaexp int NULL DEFAULT 0,
    fmadnummer int NULL DEFAULT 0,
    fmautodeb bit NULL DEFAULT 0,
    fmautokred bit NULL DEFAULT 0,
    fmwaehrung varchar(4) NULL DEFAULT '',
    fmsakrdifa int NULL DEFAULT 0,
    fmwaehbuch varchar(4) NULL DEFAULT '',
    fmwwwaebel varchar(4) NULL DEFAULT '',
    fmwwortsch varchar(20) NULL DEFAULT '',
    fmwwlistkn varchar(20) NULL DEFAULT '',
    fmwwmankun int NULL DEFAULT 0,
    fmwwmanlie int NULL DEFAULT 0,
    fmwwmanael int NULL DEFAULT 0,
    fmwwmanmit int NULL DEFAULT 0,
    fmkonto int NULL DEFAULT 0,
    fmafakonto int NULL DEFAULT 0,
    fmdatahk datetime NULL,
    fmdauer int NULL DEFAULT 0,
    fmschrott numeric(15,2) NULL DEFAULT 0,
    fmdatbeg datetime NULL,
    fmabgesp int NULL DEFAULT 0,
    fmehnr varchar(10) NULL DEFAULT '',
    fmpressart bit NULL DEFAULT 0,
    fmbelanz int NULL DEFAULT 0,
    fmwwman320 int NULL DEFAULT 0,
    fmwwman321 int NULL DEFAULT 0,
    fmwwman322 int NULL DEFAULT 0,
    fmwwman323 int NULL DEFAULT 0,
    fmwwman334 int NULL DEFAULT 0,
    fmwwman335 int NULL DEFAULT 0,
    fmwwman336 int NULL DEFAULT 0,
    fmwwman337 int NULL DEFAULT 0,
    fmwwman338 int NULL DEFAULT 0,
    fmwwman339 int NULL DEFAULT 0,
    fmwwman340 int NULL DEFAULT 0,
    fmwwman341 int NULL DEFAULT 0,
    fmwwman342 int NULL DEFAULT 0,
    fmwwman343 int NULL DEFAULT 0,
    fmwwman344 int NULL DEFAULT 0,
    fmwwman345 int NULL DEFAULT 0,
    fmwwman346 int NULL DEFAULT 0,
    fmwwman347 int NULL DEFAULT 0,
    fmwwman348 int NULL DEFAULT 0,
    fmwwman349 int NULL DEFAULT 0,
    fmwwman350 int NULL DEFAULT 0,
    fmwwman351 int NULL DEFAULT 0,
    fmwwman352 int NULL DEFAULT 0,
    fmwwman353 int NULL DEFAULT 0,
    fmwwman354 int NULL DEFAULT 0,
    fmwwman355 int NULL DEFAULT 0,
    fmwwman356 int NULL DEFAULT 0,
    fmwwman357 int NULL DEFAULT 0,
    fmwwman358 int NULL DEFAULT 0,
    fmwwman359 int NULL DEFAULT 0,
    fmwwman360 int NULL DEFAULT 0,
    fmrdpos numeric(15,2) NULL DEFAULT 0,
    fmwaehland varchar(4) NULL DEFAULT '',
    fmaltwaeh varchar(4) NULL DEFAULT '',
    fmumstper varchar(6) NULL DEFAULT '',
    fmumstdat datetime NULL,
    fmumstws varchar(10) NULL DEFAULT '',
    fmwwskey int NULL DEFAULT 0,
    fmfinkey int NULL DEFAULT 0,
    fmdebmah bit NULL DEFAULT 0,
    fmkreopk bit NULL DEFAULT 0,
    fmkddebnr bit NULL DEFAULT 0,
    fmlfkrenr bit NULL DEFAULT 0,
    fmist bit NULL DEFAULT 0,
    fmafamon int NULL DEFAULT 0,
    fmustid varchar(15) NULL DEFAULT '',
    fmdebkeyv1 int NULL DEFAULT 0,
    fmdebkeyb1 int NULL DEFAULT 0,
    fmwwmanavk int NULL DEFAULT 0,
    fmvzeexp int NULL DEFAULT 0,
    fmlogo varchar(254) NULL DEFAULT '',
    fmminper varchar(6) NULL DEFAULT '',
    fmci varchar(35) NULL DEFAULT '',
    fmhinweis varchar(max) NULL DEFAULT '',
    fmwwmanrab int NULL DEFAULT 0,
    CONSTRAINT PK_fimand PRIMARY KEY (fmmankey)
)
GO

-- writer DDWhashtag (pelveRel/src/DDWrite/DDWTab/DDWhashtag.cs:11); entity Hashtag (garraTro/src/Models/Mention/Hashtag.cs:12)
CREATE TABLE dbo.hashtag (
    xsatzid int NOT NULL IDENTITY(1,1),
    htmankey int NULL DEFAULT 0,
    htkey varchar(20) NULL DEFAULT '',
    hthashtag varchar(20) NULL DEFAULT '',
    htwsname varchar(10) NULL DEFAULT '',
    xtime datetime NULL DEFAULT GETDATE(),
    xuser varchar(40) NULL DEFAULT '',
    httab varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_hashtag PRIMARY KEY (xsatzid)
)
GO

-- writer DDWhdaction (pelveRel/src/ddwhdaction.cs:18); entity HelpDeskTicketAktion (garraTro/src/Models/Mention/HelpDeskTicketAktion.cs:11)
CREATE TABLE dbo.hdaction (
    hpaction int NOT NULL DEFAULT 0,
    hpaorder int NULL DEFAULT 0,
    hpatitel varchar(40) NULL DEFAULT '',
    hpanoaktiv tinyint NULL DEFAULT 0,
    CONSTRAINT PK_hdaction PRIMARY KEY (hpaction)
)
GO

-- writer DDWhdbaum (pelveRel/src/ddwhdbaum.cs:17)
CREATE TABLE dbo.hdbaum (
    hdbkey int NOT NULL IDENTITY(1,1),
    hdbparent int NULL DEFAULT 0,
    hdbtext varchar(60) NULL DEFAULT '',
    hdbonline int NULL DEFAULT 0,
    CONSTRAINT PK_hdbaum PRIMARY KEY (hdbkey)
)
GO

-- writer DDWhdbea (pelveRel/src/DDWrite/DDWTab/DDWhdbea.cs:10)
CREATE TABLE dbo.hdbea (
    hbbnummer int NOT NULL DEFAULT 0,
    hbbarchiv int NULL DEFAULT 0,
    CONSTRAINT PK_hdbea PRIMARY KEY (hbbnummer)
)
GO

-- writer DDWhdcomments (pelveRel/src/ddwhdcomments.cs:17); entity HelpDeskTicketKommentar (garraTro/src/Models/Mention/HelpDeskTicketKommentar.cs:13)
CREATE TABLE dbo.hdcomments (
    xsatzid int NOT NULL IDENTITY(1,1),
    hdcnummer int NULL DEFAULT 0,
    hdccomment varchar(max) NULL DEFAULT '',
    hdcdateadded datetime NULL,
    hdcwsname varchar(10) NULL DEFAULT '',
    xsynchronized int NULL DEFAULT 0,
    CONSTRAINT PK_hdcomments PRIMARY KEY (xsatzid)
)
GO

-- writer DDWhdmain (pelveRel/src/ddwhdmain.cs:18); entity HelpDeskTicket (garraTro/src/Models/Mention/HelpDeskTicket.cs:11)
CREATE TABLE dbo.hdmain (
    hdnummer int NOT NULL DEFAULT 0,
    hdhist int NOT NULL DEFAULT 0,
    xsatzid int NOT NULL IDENTITY(1,1),
    hdtitel varchar(150) NULL DEFAULT '',
    hdstatus int NULL DEFAULT 0,
    hdaction int NULL DEFAULT 0,
    hdprio int NULL DEFAULT 0,
    hdtermin datetime NULL,
    hdbnummer int NULL DEFAULT 0,
    hdwbnummer int NULL DEFAULT 0,
    hdwbclosed tinyint NULL DEFAULT 0,
    hdkdnummer int NULL DEFAULT 0,
    hdpalfdnr int NULL DEFAULT 0,
    hdtext1 varchar(max) NULL DEFAULT '',
    hdtext2 varchar(max) NULL DEFAULT '',
    hdtext3 varchar(max) NULL DEFAULT '',
    hdwsname varchar(10) NULL DEFAULT '',
    hdwsdatum datetime NULL,
    hdwszeit varchar(4) NULL DEFAULT '',
    hdbaumkey int NULL DEFAULT 0,
    hdkdmankey int NULL DEFAULT 0,
    xsynchronized int NULL DEFAULT 0,
    hdonline int NULL DEFAULT 0,
    hdzeit1 numeric(15,2) NULL DEFAULT 0,
    hdzeit2 numeric(15,2) NULL DEFAULT 0,
    hdzeit3 numeric(15,2) NULL DEFAULT 0,
    hdkdmail int NULL DEFAULT 0,
    hdrefnr int NULL DEFAULT 0,
    hdrefauto int NULL DEFAULT 0,
    hdstatus2 tinyint NULL DEFAULT 0,
    hdstatus3 tinyint NULL DEFAULT 0,
    hdstatus4 tinyint NULL DEFAULT 0,
    hdinfo1 varchar(100) NULL DEFAULT '',
    hdinfo2 varchar(100) NULL DEFAULT '',
    hdinfo3 varchar(100) NULL DEFAULT '',
    hderled numeric(9,2) NULL DEFAULT 0,
    hdberfasst int NULL DEFAULT 0,
    hderftime datetime NULL,
    hdgelesen datetime NULL,
    hdzeit4 numeric(15,2) NULL DEFAULT 0,
    hdstatus5 tinyint NULL DEFAULT 0,
    hdstatus6 tinyint NULL DEFAULT 0,
    hdestermin datetime NULL,
    hdleiter int NULL DEFAULT 0,
    hdzeiteinh varchar(1) NULL DEFAULT '',
    hdschema varchar(10) NULL DEFAULT '',
    hdschemstat1 int NULL DEFAULT 0,
    hdschemstat2 int NULL DEFAULT 0,
    hdentwickler int NULL DEFAULT 0,
    hdparenthd int NULL DEFAULT 0,
    hdrgtermin datetime NULL,
    hdliefdatum datetime NULL,
    hdentwende datetime NULL,
    CONSTRAINT PK_hdmain PRIMARY KEY (hdnummer, hdhist)
)
GO

-- writer DDWhdmatch (pelveRel/src/ddwhdmatch.cs:18)
CREATE TABLE dbo.hdmatch (
    xsatzid int NOT NULL IDENTITY(1,1),
    hmnummer int NULL DEFAULT 0,
    hmnumatch int NULL DEFAULT 0,
    hmatchkenn varchar(2) NULL DEFAULT '',
    hmatchtext varchar(30) NULL DEFAULT '',
    hmatchdat datetime NULL,
    hmmankey int NULL DEFAULT 0,
    CONSTRAINT PK_hdmatch PRIMARY KEY (xsatzid)
)
GO

-- writer DDWhdprio (pelveRel/src/ddwhdprio.cs:17); entity HelpDeskTicketPrioritaet (garraTro/src/Models/Mention/HelpDeskTicketPrioritaet.cs:11)
CREATE TABLE dbo.hdprio (
    hpprio int NOT NULL DEFAULT 0,
    hpporder int NULL DEFAULT 0,
    hpptitel varchar(40) NULL DEFAULT '',
    hppnoaktiv tinyint NULL DEFAULT 0,
    hpfarbe int NULL DEFAULT 0,
    farbe int NULL DEFAULT 0,
    CONSTRAINT PK_hdprio PRIMARY KEY (hpprio)
)
GO

-- writer DDWhdstatus (pelveRel/src/ddwhdstatus.cs:18); entity HelpDeskTicketStatus (garraTro/src/Models/Mention/HelpDeskTicketStatus.cs:11)
CREATE TABLE dbo.hdstatus (
    hpstatus int NOT NULL DEFAULT 0,
    hpsorder int NULL DEFAULT 0,
    hpstitel varchar(40) NULL DEFAULT '',
    hpsnoaktiv tinyint NULL DEFAULT 0,
    CONSTRAINT PK_hdstatus PRIMARY KEY (hpstatus)
)
GO

-- writer DDWhdstatus2 (pelveRel/src/DDWrite/DDWTab/DDWhdstatus2.cs:5); entity HelpDeskTicketStatus2 (garraTro/src/Models/Mention/HelpDeskTicketStatus2.cs:12)
CREATE TABLE dbo.hdstatus2 (
    hp2status tinyint NOT NULL DEFAULT 0,
    hp2order tinyint NULL DEFAULT 0,
    hp2titel varchar(40) NULL DEFAULT '',
    hp2noaktiv tinyint NULL DEFAULT 0,
    CONSTRAINT PK_hdstatus2 PRIMARY KEY (hp2status)
)
GO

-- writer DDWhdstatus3 (pelveRel/src/DDWrite/DDWTab/DDWhdstatus3.cs:5); entity HelpDeskTicketStatus3 (garraTro/src/Models/Mention/HelpDeskTicketStatus3.cs:12)
CREATE TABLE dbo.hdstatus3 (
    hp3status tinyint NOT NULL DEFAULT 0,
    hp3order tinyint NULL DEFAULT 0,
    hp3titel varchar(40) NULL DEFAULT '',
    hp3noaktiv tinyint NULL DEFAULT 0,
    CONSTRAINT PK_hdstatus3 PRIMARY KEY (hp3status)
)
GO

-- writer DDWhdstatus4 (pelveRel/src/ddwhdstatus4.cs:18); entity HelpDeskTicketStatus4 (garraTro/src/Models/Mention/HelpDeskTicketStatus4.cs:12)
CREATE TABLE dbo.hdstatus4 (
    hp4status tinyint NOT NULL DEFAULT 0,
    hp4order tinyint NULL DEFAULT 0,
    hp4titel varchar(40) NULL DEFAULT '',
    hp4noaktiv tinyint NULL DEFAULT 0,
    CONSTRAINT PK_hdstatus4 PRIMARY KEY (hp4status)
)
GO

-- writer DDWhdstatus5 (pelveRel/src/ddwhdstatus5.cs:18); entity HelpDeskTicketStatus5 (garraTro/src/Models/Mention/HelpDeskTicketStatus5.cs:12)
CREATE TABLE dbo.hdstatus5 (
    hp5status tinyint NOT NULL DEFAULT 0,
    hp5order tinyint NULL DEFAULT 0,
    hp5titel varchar(40) NULL DEFAULT '',
    hp5noaktiv tinyint NULL DEFAULT 0,
    CONSTRAINT PK_hdstatus5 PRIMARY KEY (hp5status)
)
GO

-- writer DDWhdstatus6 (pelveRel/src/ddwhdstatus6.cs:18); entity HelpDeskTicketStatus6 (garraTro/src/Models/Mention/HelpDeskTicketStatus6.cs:12)
CREATE TABLE dbo.hdstatus6 (
    hp6status tinyint NOT NULL DEFAULT 0,
    hp6order tinyint NULL DEFAULT 0,
    hp6titel varchar(40) NULL DEFAULT '',
    hp6noaktiv tinyint NULL DEFAULT 0,
    CONSTRAINT PK_hdstatus6 PRIMARY KEY (hp6status)
)
GO

-- writer DDWhdzeit (pelveRel/src/ddwhdzeit.cs:17); entity HelpDeskTicketZeit (garraTro/src/Models/Mention/HelpDeskTicketZeit.cs:16)
CREATE TABLE dbo.hdzeit (
    hzsatzid int NOT NULL IDENTITY(1,1),
    hznummer int NULL DEFAULT 0,
    hzbea int NULL DEFAULT 0,
    hzbmankey int NULL DEFAULT 0,
    hzstart datetime NULL,
    hzende datetime NULL,
    hzdauer int NULL DEFAULT 0,
    hzwsname varchar(10) NULL DEFAULT '',
    hzsaved char(1) NULL DEFAULT '',
    hzaktivdauer int NULL DEFAULT 0,
    CONSTRAINT PK_hdzeit PRIMARY KEY (hzsatzid)
)
GO

-- entity IaDetail (garraTro/src/Models/Mention/IaDetail.cs:12); entity InfoModulAuswertungsDetail (garraTro/src/Models/Mention/InfoModulAuswertungsDetail.cs:12)
CREATE TABLE dbo.iadetail (
    ianr int NULL DEFAULT 0,
    iatyp int NULL DEFAULT 0,
    iakon1 varchar(max) NULL DEFAULT '',
    iakon2 varchar(max) NULL DEFAULT '',
    iakon3 varchar(max) NULL DEFAULT '',
    iaid int NULL DEFAULT 0,
    iasort int NULL DEFAULT 0,
    iadesc bit NULL DEFAULT 0,
    iazsumm bit NULL DEFAULT 0,
    iagsumm bit NULL DEFAULT 0,
    iacol int NULL DEFAULT 0,
    iawidth int NULL DEFAULT 0,
    iaalign int NULL DEFAULT 0,
    iaoperator int NULL DEFAULT 0,
    iadvon datetime NULL,
    iadbis datetime NULL,
    ianvon numeric(19,4) NULL DEFAULT 0,
    ianbis numeric(19,4) NULL DEFAULT 0,
    iaor bit NULL DEFAULT 0,
    iakonst int NULL DEFAULT 0,
    iadec int NULL DEFAULT 0,
    iawsname varchar(max) NULL DEFAULT '',
    iaiddbf int NULL DEFAULT 0,
    iakon3dbf varchar(max) NULL DEFAULT '',
    iafiltbez varchar(max) NULL DEFAULT '',
    iafunkgrup int NULL DEFAULT 0,
    iafunkges int NULL DEFAULT 0,
    iasortgr int NULL DEFAULT 0,
    iadescgr bit NULL DEFAULT 0,
    iafiltgr bit NULL DEFAULT 0,
    iacalctyp varchar(max) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1),
    iaausdrgr varchar(max) NULL DEFAULT '',
    iaausdrges varchar(max) NULL DEFAULT '',
    iasortnoz bit NULL DEFAULT 0,
    iagesvonz bit NULL DEFAULT 0,
    iasql varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_iadetail PRIMARY KEY (xsatzid)
)
GO

-- writer DDWiaheader (pelveRel/src/DDWrite/DDWTab/DDWiaheader.cs:11); entity IaHeader (garraTro/src/Models/Mention/IaHeader..cs:13); entity InfoModulAuswertung (garraTro/src/Models/Mention/InfoModulAuswertung.cs:12)
CREATE TABLE dbo.iaheader (
    ihnr int NOT NULL DEFAULT 0,
    ihfileid int NULL DEFAULT 0,
    ihkat varchar(80) NULL DEFAULT '',
    ihname varchar(254) NULL DEFAULT '',
    ihbea int NULL DEFAULT 0,
    ihprotect int NULL DEFAULT 0,
    ihpublic int NULL DEFAULT 0,
    ihdate datetime NULL,
    ihpfad varchar(200) NULL DEFAULT '',
    ihbeschr varchar(max) NULL DEFAULT '',
    ihkatid int NULL DEFAULT 0,
    ihonline int NULL DEFAULT 0,
    ihtop int NULL DEFAULT 0,
    ihtopgr int NULL DEFAULT 0,
    ihhistdb int NULL DEFAULT 0,
    ihimport int NULL DEFAULT 0,
    ihexpdatei varchar(254) NULL DEFAULT '',
    ihnoshow tinyint NULL DEFAULT 0,
    ihimpexpd tinyint NULL DEFAULT 0,
    ihsuform varchar(2) NULL DEFAULT '',
    ihrepnr int NULL DEFAULT 0,
    ihexpcopy varchar(254) NULL DEFAULT '',
    ihmandve tinyint NULL DEFAULT 0,
    CONSTRAINT PK_iaheader PRIMARY KEY (ihnr)
)
GO

-- writer DDWimheader (pelveRel/src/DDWrite/DDWTab/DDWimheader.cs:11)
CREATE TABLE dbo.imheader (
    imhnr int NOT NULL DEFAULT 0,
    imhname varchar(254) NULL DEFAULT '',
    imhdatei varchar(254) NULL DEFAULT '',
    imhdatum datetime NULL,
    imhbea int NULL DEFAULT 0,
    imhlfnr int NULL DEFAULT 0,
    imhneu int NULL DEFAULT 0,
    imhkat varchar(15) NULL DEFAULT '',
    imhfeldcnt int NULL DEFAULT 0,
    imhblatt int NULL DEFAULT 0,
    imhtyp varchar(2) NULL DEFAULT '',
    imhtren varchar(1) NULL DEFAULT '',
    imhtrentxt varchar(1) NULL DEFAULT '',
    imhvon int NULL DEFAULT 0,
    imhherst int NULL DEFAULT 0,
    imhartyp varchar(1) NULL DEFAULT '',
    imhfeldlen int NULL DEFAULT 0,
    imhsofsp int NULL DEFAULT 0,
    imhdistrib varchar(15) NULL DEFAULT '',
    imhwoche varchar(7) NULL DEFAULT '',
    imheinmal datetime NULL,
    imhzeit varchar(4) NULL DEFAULT '',
    imhmdbtab varchar(100) NULL DEFAULT '',
    imhtrenrow varchar(50) NULL DEFAULT '',
    imhfilter varchar(max) NULL DEFAULT '',
    imhdoppel int NULL DEFAULT 0,
    imhhistorie bit NULL DEFAULT 0,
    imhtstamp bit NULL DEFAULT 0,
    CONSTRAINT PK_imheader PRIMARY KEY (imhnr)
)
GO

-- writer DDWinter (pelveRel/src/DDWrite/DDWTab/DDWInter.cs:10)
CREATE TABLE dbo.inter (
    kdnummer int NOT NULL DEFAULT 0,
    kdmankey int NOT NULL DEFAULT 0,
    kdbnummer int NULL DEFAULT 0,
    kdeingabe datetime NULL,
    kdbem varchar(25) NULL DEFAULT '',
    kdhin varchar(60) NULL DEFAULT '',
    kdwsname varchar(10) NULL DEFAULT '',
    kdwszeit varchar(4) NULL DEFAULT '',
    kdtyp varchar(1) NULL DEFAULT '',
    kdsausr varchar(40) NULL DEFAULT '',
    kdanzmit int NULL DEFAULT 0,
    kdstrukt varchar(40) NULL DEFAULT '',
    kdorg varchar(40) NULL DEFAULT '',
    kdmail int NULL DEFAULT 0,
    kdfaxmail int NULL DEFAULT 0,
    kdadnummer int NULL DEFAULT 0,
    kdgebiet int NULL DEFAULT 0,
    kdemailmail int NULL DEFAULT 0,
    kdpostmail int NULL DEFAULT 0,
    CONSTRAINT PK_inter PRIMARY KEY (kdnummer, kdmankey)
)
GO

-- writer DDWinterka (pelveRel/src/DDWrite/DDWTab/DDWInterka.cs:10)
CREATE TABLE dbo.interka (
    xsatzid int NOT NULL IDENTITY(1,1),
    kkmankey int NULL DEFAULT 0,
    kknummer int NULL DEFAULT 0,
    kkkat varchar(15) NULL DEFAULT '',
    kklfdnr int NULL DEFAULT 0,
    CONSTRAINT PK_interka PRIMARY KEY (xsatzid)
)
GO

-- writer DDWinventur (pelveRel/src/DDWrite/DDWTab/DDWinventur.cs:11)
CREATE TABLE dbo.inventur (
    insatzid int NOT NULL DEFAULT 0,
    inmankey int NULL DEFAULT 0,
    inkenn varchar(1) NULL DEFAULT '',
    indatum datetime NULL,
    intyp varchar(1) NULL DEFAULT '',
    inbestand numeric(15,3) NULL DEFAULT 0,
    inrepbest numeric(15,3) NULL DEFAULT 0,
    inletztek numeric(15,2) NULL DEFAULT 0,
    inekpreis numeric(15,2) NULL DEFAULT 0,
    inlagort int NULL DEFAULT 0,
    inblatt int NULL DEFAULT 0,
    inbest2 numeric(15,3) NULL DEFAULT 0,
    inekprep numeric(15,2) NULL DEFAULT 0,
    inbestwe numeric(15,3) NULL DEFAULT 0,
    inlager varchar(10) NULL DEFAULT '',
    inidnr int NULL DEFAULT 0,
    inwaehrung varchar(4) NULL DEFAULT '',
    inbeakz int NULL DEFAULT 0,
    inzaehler int NULL DEFAULT 0,
    inwsname varchar(10) NULL DEFAULT '',
    innetname varchar(10) NULL DEFAULT '',
    intime datetime NULL,
    inkat varchar(10) NULL DEFAULT '',
    inart varchar(1) NULL DEFAULT '',
    ingruppe varchar(1) NULL DEFAULT '',
    inlago1 varchar(25) NULL DEFAULT '',
    inlago2 varchar(25) NULL DEFAULT '',
    inlago3 varchar(25) NULL DEFAULT '',
    inlago4 varchar(25) NULL DEFAULT '',
    inlago5 varchar(25) NULL DEFAULT '',
    insalag bit NULL DEFAULT 0,
    inbem varchar(20) NULL DEFAULT '',
    inbestdiff numeric(15,3) NULL DEFAULT 0,
    CONSTRAINT PK_inventur PRIMARY KEY (insatzid)
)
GO

-- entity InfoTable (garraTro/src/Models/Mention/InfoTable.cs:11)
CREATE TABLE dbo.itab (
    field_data varchar(max) NULL DEFAULT '',
    field_dord int NULL DEFAULT 0,
    field_dbf varchar(max) NULL DEFAULT '',
    field_name varchar(max) NULL DEFAULT '',
    field_alia varchar(max) NULL DEFAULT '',
    field_calc bit NULL DEFAULT 0,
    field_type varchar(max) NULL DEFAULT '',
    field_len int NULL DEFAULT 0,
    field_dec int NULL DEFAULT 0,
    field_long varchar(max) NULL DEFAULT '',
    field_expr varchar(254) NULL DEFAULT '',
    field_exp1 varchar(254) NULL DEFAULT '',
    field_add varchar(254) NULL DEFAULT '',
    field_nequ varchar(100) NULL DEFAULT '',
    field_mand varchar(max) NULL DEFAULT '',
    field_mval varchar(max) NULL DEFAULT '',
    field_liz varchar(254) NULL DEFAULT '',
    field_prim varchar(max) NULL DEFAULT '',
    field_ausw varchar(max) NULL DEFAULT '',
    field_id int NOT NULL DEFAULT 0,
    kode_obj varchar(max) NULL DEFAULT '',
    kode_xchec bit NULL DEFAULT 0,
    col_kode int NULL DEFAULT 0,
    col_beschr int NULL DEFAULT 0,
    field_arr varchar(max) NULL DEFAULT '',
    field_arri int NULL DEFAULT 0,
    CONSTRAINT PK_itab PRIMARY KEY (field_id)
)
GO

-- entity InfoTableRelation (garraTro/src/Models/Mention/InfoTableRelation.cs:11)
CREATE TABLE dbo.itabrela (
    rela_id int NOT NULL IDENTITY(1,1),
    rela_ord int NULL DEFAULT 0,
    rela_qtab varchar(max) NULL DEFAULT '',
    rela_rtab varchar(max) NULL DEFAULT '',
    rela_rid int NULL DEFAULT 0,
    rela_chain varchar(max) NULL DEFAULT '',
    rela_sel varchar(max) NULL DEFAULT '',
    rela_join varchar(max) NULL DEFAULT '',
    rela_key varchar(max) NULL DEFAULT '',
    rela_key2 varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_itabrela PRIMARY KEY (rela_id)
)
GO

-- writer DDWkassprot (pelveRel/src/DDWrite/DDWTab/DDWkassprot.cs:6)
CREATE TABLE dbo.kassprot (
    xsatzid int NOT NULL IDENTITY(1,1),
    kpknnummer int NULL DEFAULT 0,
    kpdatum datetime NULL,
    kpzeit varchar(4) NULL DEFAULT '',
    kpwechgeld numeric(15,2) NULL DEFAULT 0,
    kpclose int NULL DEFAULT 0,
    kpmankey int NULL DEFAULT 0,
    kpbardiff numeric(15,2) NULL DEFAULT 0,
    kpk1diff numeric(15,2) NULL DEFAULT 0,
    kpk2diff numeric(15,2) NULL DEFAULT 0,
    kpk3diff numeric(15,2) NULL DEFAULT 0,
    kpk4diff numeric(15,2) NULL DEFAULT 0,
    kpk5diff numeric(15,2) NULL DEFAULT 0,
    kpzbonnr int NULL DEFAULT 0,
    kpwaehrung varchar(4) NULL DEFAULT '',
    kpbeakz int NULL DEFAULT 0,
    kpbearb varchar(20) NULL DEFAULT '',
    kpwsname varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_kassprot PRIMARY KEY (xsatzid)
)
GO

-- writer DDWkatkonten (pelveRel/src/DDWrite/DDWTab/DDWkatkonten.cs:12)
CREATE TABLE dbo.katkonten (
    kymankey int NOT NULL DEFAULT 0,
    kykat varchar(15) NOT NULL DEFAULT '',
    kyssid int NOT NULL DEFAULT 0,
    kykonto int NULL DEFAULT 0,
    kygueltig datetime NOT NULL,
    kytime datetime NULL DEFAULT GETDATE(),
    kyuser varchar(20) NULL DEFAULT '',
    kyapp varchar(20) NULL DEFAULT '',
    kyart varchar(1) NOT NULL DEFAULT '',
    kyversand varchar(1) NOT NULL DEFAULT '',
    CONSTRAINT PK_katkonten PRIMARY KEY (kykat, kyssid, kygueltig, kyart, kyversand, kymankey)
)
GO

-- writer DDWkatppar (pelveRel/src/DDWrite/DDWTab/DDWkatppar.cs:6)
CREATE TABLE dbo.katppar (
    akkat varchar(10) NOT NULL DEFAULT '',
    akpid int NOT NULL DEFAULT 0,
    akmankey int NOT NULL DEFAULT 0,
    akpprek numeric(15,2) NULL DEFAULT 0,
    updtime datetime NULL,
    CONSTRAINT PK_katppar PRIMARY KEY (akkat, akpid, akmankey)
)
GO

-- writer DDWkdartnum (pelveRel/src/DDWrite/DDWTab/DDWkdartnum.cs:12)
CREATE TABLE dbo.kdartnum (
    kaaridnr int NOT NULL DEFAULT 0,
    kakdnummer int NOT NULL DEFAULT 0,
    kamankey int NOT NULL DEFAULT 0,
    kakdartnr varchar(30) NULL DEFAULT '',
    kakdartnr2 varchar(30) NULL DEFAULT '',
    kakdartnr3 varchar(30) NULL DEFAULT '',
    kakdartnr4 varchar(30) NULL DEFAULT '',
    kakdartnr5 varchar(30) NULL DEFAULT '',
    kakdartnr6 varchar(30) NULL DEFAULT '',
    kakdartnr7 varchar(30) NULL DEFAULT '',
    kakdartnr8 varchar(30) NULL DEFAULT '',
    kakdartnr9 varchar(30) NULL DEFAULT '',
    kakdartnr10 varchar(30) NULL DEFAULT '',
    CONSTRAINT PK_kdartnum PRIMARY KEY (kaaridnr, kakdnummer, kamankey)
)
GO

-- writer DDWkoabwes (pelveRel/src/DDWrite/DDWTab/DDWkoabwes.cs:7)
CREATE TABLE dbo.koabwes (
    xsatzid int NOT NULL IDENTITY(1,1),
    kbwmankey int NULL DEFAULT 0,
    kbwbea int NULL DEFAULT 0,
    kbwvon datetime NULL,
    kbwbis datetime NULL,
    kbwbem varchar(100) NULL DEFAULT '',
    CONSTRAINT PK_koabwes PRIMARY KEY (xsatzid)
)
GO

-- writer DDWkoaelboni (pelveRel/src/DDWrite/DDWTab/DDWkoaelboni.cs:10)
CREATE TABLE dbo.koaelboni (
    kbabnummer varchar(20) NOT NULL DEFAULT '',
    kbabbez varchar(254) NULL DEFAULT '',
    kbabmankey int NOT NULL DEFAULT 0,
    kbabbestpr bit NULL DEFAULT 0,
    kbogvon datetime NULL,
    kbogbis datetime NULL,
    kbstaffkey varchar(20) NULL DEFAULT '',
    kbreferenz bit NULL DEFAULT 0,
    CONSTRAINT PK_koaelboni PRIMARY KEY (kbabnummer, kbabmankey)
)
GO

-- writer DDWkoaelparpro (pelveRel/src/DDWrite/DDWTab/DDWkoaelparpro.cs:10)
CREATE TABLE dbo.koaelparpro (
    bppidnr int NOT NULL DEFAULT 0,
    bppmankey int NOT NULL DEFAULT 0,
    bppkz varchar(10) NOT NULL DEFAULT '',
    bppmaxmenge int NULL DEFAULT 0,
    CONSTRAINT PK_koaelparpro PRIMARY KEY (bppidnr, bppmankey, bppkz)
)
GO

-- writer DDWkoanrede (pelveRel/src/DDWrite/DDWTab/DDWkoanrede.cs:6)
CREATE TABLE dbo.koanrede (
    koanummer int NOT NULL DEFAULT 0,
    koatitel varchar(20) NULL DEFAULT '',
    koaanrede varchar(50) NULL DEFAULT '',
    koaallg int NULL DEFAULT 0,
    CONSTRAINT PK_koanrede PRIMARY KEY (koanummer)
)
GO

-- writer DDWkoanz (pelveRel/src/DDWrite/DDWTab/DDWkoanz.cs:6)
CREATE TABLE dbo.koanz (
    kaznummer int NOT NULL DEFAULT 0,
    kazmankey int NOT NULL DEFAULT 0,
    kaztext1 varchar(65) NULL DEFAULT '',
    kaztext2 varchar(65) NULL DEFAULT '',
    kaztexta1 varchar(65) NULL DEFAULT '',
    kaztexta2 varchar(65) NULL DEFAULT '',
    kazbem varchar(40) NULL DEFAULT '',
    kaztage int NULL DEFAULT 0,
    kazproz numeric(6,2) NULL DEFAULT 0,
    kazkasse int NULL DEFAULT 0,
    CONSTRAINT PK_koanz PRIMARY KEY (kaznummer, kazmankey)
)
GO

-- writer DDWkoapspez (pelveRel/src/DDWrite/DDWTab/DDWkoapspez.cs:7)
CREATE TABLE dbo.koapspez (
    apspez varchar(30) NOT NULL DEFAULT '',
    CONSTRAINT PK_koapspez PRIMARY KEY (apspez)
)
GO

-- writer DDWkoauto (pelveRel/src/DDWrite/DDWTab/DDWkoauto.cs:6)
CREATE TABLE dbo.koauto (
    koauto varchar(40) NOT NULL DEFAULT '',
    komankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_koauto PRIMARY KEY (koauto, komankey)
)
GO

-- writer DDWkobea (pelveRel/src/DDWrite/DDWTab/DDWkobea.cs:16); entity Bearbeiter (garraTro/src/Models/Mention/garraTro.Models.Mention.Bearbeiter.cs:12)
CREATE TABLE dbo.kobea (
    kobnummer int NOT NULL DEFAULT 0,
    kobmankey int NOT NULL DEFAULT 0,
    kobname varchar(20) NULL DEFAULT '',
    kobvname varchar(20) NULL DEFAULT '',
    kobfax varchar(25) NULL DEFAULT '',
    kobtelefon varchar(25) NULL DEFAULT '',
    kobtelefon2 varchar(25) NULL DEFAULT '',
    kobtelefon3 varchar(25) NULL DEFAULT '',
    kobtelefon4 varchar(25) NULL DEFAULT '',
    kobtelefon5 varchar(25) NULL DEFAULT '',
    kobemail varchar(100) NULL DEFAULT '',
    kobemail2 varchar(100) NULL DEFAULT '',
    kobemail3 varchar(100) NULL DEFAULT '',
    kobpicture varchar(40) NULL DEFAULT '',
    kobarchiv int NULL DEFAULT 0,
    kobplzv varchar(10) NULL DEFAULT '',
    kobplzb varchar(10) NULL DEFAULT '',
    kobkasse bit NULL DEFAULT 0,
    kobkeinums int NULL DEFAULT 0,
    kobwvmaxt int NULL DEFAULT 0,
    kobsign varchar(max) NULL DEFAULT '',
    kobsmtpsrv varchar(50) NULL DEFAULT '',
    kobsmtpusr varchar(50) NULL DEFAULT '',
    kobsmtppwt varchar(50) NULL DEFAULT '',
    kobsmtpssl int NULL DEFAULT 0,
    kobfil varchar(10) NULL DEFAULT '',
    kobminroh numeric(15,2) NULL DEFAULT 0,
    kobintmail varchar(100) NULL DEFAULT '',
    kobvertret varchar(254) NULL DEFAULT '',
    kobbild varchar(254) NULL DEFAULT '',
    kobwerkst bit NULL DEFAULT 0,
    kobkdbea bit NULL DEFAULT 0,
    kobmanfilter varchar(254) NULL DEFAULT '',
    kobkatfilter varchar(254) NULL DEFAULT '',
    kobfunk varchar(25) NULL DEFAULT '',
    kobgrupnr int NULL DEFAULT 0,
    kobtypgrup bit NULL DEFAULT 0,
    kobsmtpport int NULL DEFAULT 0,
    azureadobjectid varchar(255) NULL DEFAULT '',
    CONSTRAINT PK_kobea PRIMARY KEY (kobnummer, kobmankey)
)
GO

-- writer DDWkobefe (pelveRel/src/DDWrite/DDWTab/DDWkobefe.cs:7)
CREATE TABLE dbo.kobefe (
    kbfid int NOT NULL DEFAULT 0,
    kbfarray int NOT NULL DEFAULT 0,
    kbfchar varchar(254) NOT NULL DEFAULT '',
    kbfnum numeric(15,6) NOT NULL DEFAULT 0,
    kbfmankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_kobefe PRIMARY KEY (kbfid, kbfarray, kbfchar, kbfnum, kbfmankey)
)
GO

-- writer DDWkobelkz (pelveRel/src/DDWrite/DDWTab/DDWkobelkz.cs:6)
CREATE TABLE dbo.kobelkz (
    bzkz varchar(10) NOT NULL DEFAULT '',
    bzbez varchar(100) NULL DEFAULT '',
    bztyp int NULL DEFAULT 0,
    CONSTRAINT PK_kobelkz PRIMARY KEY (bzkz)
)
GO

-- writer DDWkobelsperr (pelveRel/src/DDWrite/DDWTab/DDWkobelsperr.cs:7)
CREATE TABLE dbo.kobelsperr (
    kobspkey varchar(3) NOT NULL DEFAULT '',
    kobsptext varchar(80) NULL DEFAULT '',
    kobspbea bit NULL DEFAULT 0,
    kobspsamm bit NULL DEFAULT 0,
    kobsplief bit NULL DEFAULT 0,
    kobsprg bit NULL DEFAULT 0,
    kobsponl int NULL DEFAULT 0,
    kobspkbed bit NULL DEFAULT 0,
    kobspautoaufl bit NULL DEFAULT 0,
    kobspberecht varchar(4000) NULL DEFAULT '',
    CONSTRAINT PK_kobelsperr PRIMARY KEY (kobspkey)
)
GO

-- writer DDWkobez (pelveRel/src/DDWrite/DDWTab/DDWkobez.cs:7)
CREATE TABLE dbo.kobez (
    kbebez varchar(150) NOT NULL DEFAULT '',
    kbetyp int NOT NULL DEFAULT 0,
    CONSTRAINT PK_kobez PRIMARY KEY (kbebez, kbetyp)
)
GO

-- writer DDWkoblz (pelveRel/src/DDWrite/DDWTab/DDWkoblz.cs:10)
CREATE TABLE dbo.koblz (
    bzblz varchar(254) NOT NULL DEFAULT '',
    bzbank varchar(50) NULL DEFAULT '',
    bzplz varchar(10) NULL DEFAULT '',
    bzort varchar(40) NULL DEFAULT '',
    CONSTRAINT PK_koblz PRIMARY KEY (bzblz)
)
GO

-- writer DDWkobonstaff (pelveRel/src/DDWrite/DDWTab/DDWkobonstaff.cs:13)
CREATE TABLE dbo.kobonstaff (
    ksbstaffkey varchar(20) NOT NULL DEFAULT '',
    ksbstaffbez varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_kobonstaff PRIMARY KEY (ksbstaffkey)
)
GO

-- writer DDWkobutxt (pelveRel/src/DDWrite/DDWTab/DDWkobutxt.cs:8)
CREATE TABLE dbo.kobutxt (
    kotnummer int NOT NULL DEFAULT 0,
    kotext varchar(80) NULL DEFAULT '',
    kokto int NULL DEFAULT 0,
    CONSTRAINT PK_kobutxt PRIMARY KEY (kotnummer)
)
GO

-- writer DDWkocoupon (pelveRel/src/DDWrite/DDWTab/DDWkocoupon.cs:6)
CREATE TABLE dbo.kocoupon (
    kccode varchar(10) NOT NULL DEFAULT '',
    kcbez varchar(100) NULL DEFAULT '',
    kcidnr int NULL DEFAULT 0,
    kcdatumvon datetime NULL,
    kcdatumbis datetime NULL,
    kcmindwert numeric(15,2) NULL DEFAULT 0,
    kcbetrag numeric(15,2) NULL DEFAULT 0,
    kcproz numeric(9,2) NULL DEFAULT 0,
    kcxmal int NULL DEFAULT 0,
    CONSTRAINT PK_kocoupon PRIMARY KEY (kccode)
)
GO

-- writer DDWkoebaycas (pelveRel/src/DDWrite/DDWTab/DDWkoebaycas.cs:7)
CREATE TABLE dbo.koebaycas (
    giacc int NOT NULL DEFAULT 0,
    giid varchar(254) NOT NULL DEFAULT '',
    giparentid varchar(254) NULL DEFAULT '',
    gilevel int NULL DEFAULT 0,
    giname varchar(254) NULL DEFAULT '',
    giresptime varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_koebaycas PRIMARY KEY (giacc, giid)
)
GO

-- writer DDWkoebaycat (pelveRel/src/DDWrite/DDWTab/DDWkoebaycat.cs:6)
CREATE TABLE dbo.koebaycat (
    giid int NOT NULL DEFAULT 0,
    giparentid int NULL DEFAULT 0,
    gilevel int NULL DEFAULT 0,
    giname varchar(254) NULL DEFAULT '',
    giresptime varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_koebaycat PRIMARY KEY (giid)
)
GO

-- writer DDWkoebayitc (pelveRel/src/DDWrite/DDWTab/DDWkoebayitc.cs:9)
CREATE TABLE dbo.koebayitc (
    gisubject int NOT NULL DEFAULT 0,
    giname varchar(254) NULL DEFAULT '',
    gidescript varchar(254) NULL DEFAULT '',
    giresptime varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_koebayitc PRIMARY KEY (gisubject)
)
GO

-- writer DDWkoebaylid (pelveRel/src/DDWrite/DDWTab/DDWkoebaylid.cs:9)
CREATE TABLE dbo.koebaylid (
    gisubject int NOT NULL DEFAULT 0,
    giname varchar(254) NULL DEFAULT '',
    gidescript varchar(254) NULL DEFAULT '',
    giresptime varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_koebaylid PRIMARY KEY (gisubject)
)
GO

-- writer DDWkoebaypam (pelveRel/src/DDWrite/DDWTab/DDWkoebaypam.cs:9)
CREATE TABLE dbo.koebaypam (
    gisubject int NOT NULL DEFAULT 0,
    giname varchar(254) NULL DEFAULT '',
    gidescript varchar(254) NULL DEFAULT '',
    giresptime varchar(254) NULL DEFAULT '',
    giwwszb int NULL DEFAULT 0,
    CONSTRAINT PK_koebaypam PRIMARY KEY (gisubject)
)
GO

-- writer DDWkoebayshs (pelveRel/src/DDWrite/DDWTab/DDWkoebayshs.cs:9)
CREATE TABLE dbo.koebayshs (
    gisubject int NOT NULL DEFAULT 0,
    giname varchar(254) NULL DEFAULT '',
    gidescript varchar(254) NULL DEFAULT '',
    giresptime varchar(254) NULL DEFAULT '',
    givkintern int NULL DEFAULT 0,
    givkvalue1 numeric(15,2) NULL DEFAULT 0,
    givkvaluew numeric(15,2) NULL DEFAULT 0,
    givkaddcos numeric(15,2) NULL DEFAULT 0,
    givkinscos numeric(15,2) NULL DEFAULT 0,
    giwwsva int NULL DEFAULT 0,
    CONSTRAINT PK_koebayshs PRIMARY KEY (gisubject)
)
GO

-- writer DDWkoeksperr (pelveRel/src/DDWrite/DDWTab/DDWkoeksperr.cs:11)
CREATE TABLE dbo.koeksperr (
    koespkey varchar(3) NOT NULL DEFAULT '',
    koesptext varchar(80) NULL DEFAULT '',
    koespbea int NULL DEFAULT 0,
    koespdruck int NULL DEFAULT 0,
    koesppos int NULL DEFAULT 0,
    koespapp int NULL DEFAULT 0,
    koesploe int NULL DEFAULT 0,
    CONSTRAINT PK_koeksperr PRIMARY KEY (koespkey)
)
GO

-- writer DDWkoekupd (pelveRel/src/DDWrite/DDWTab/DDWkoekupd.cs:8)
CREATE TABLE dbo.koekupd (
    koeukey varchar(3) NOT NULL DEFAULT '',
    koeumankey int NOT NULL DEFAULT 0,
    koeusatzid int NOT NULL IDENTITY(1,1),
    koeutext varchar(40) NULL DEFAULT '',
    CONSTRAINT PK_koekupd PRIMARY KEY (koeukey, koeumankey)
)
GO

-- writer DDWkoenerg (pelveRel/src/DDWrite/DDWTab/DDWkoenerg.cs:9)
CREATE TABLE dbo.koenerg (
    eek varchar(5) NOT NULL DEFAULT '',
    CONSTRAINT PK_koenerg PRIMARY KEY (eek)
)
GO

-- writer DDWkoereig (pelveRel/src/DDWrite/DDWTab/DDWkoereig.cs:15)
CREATE TABLE dbo.koereig (
    xsatzid int NOT NULL IDENTITY(1,1),
    kermankey int NULL DEFAULT 0,
    kerbez varchar(100) NULL DEFAULT '',
    kertyp tinyint NULL DEFAULT 0,
    kerstammnr int NULL DEFAULT 0,
    keridnr int NULL DEFAULT 0,
    kerlager varchar(10) NULL DEFAULT '',
    kervalue numeric(15,2) NULL DEFAULT 0,
    keroper varchar(2) NULL DEFAULT '',
    kerbeltyp varchar(20) NULL DEFAULT '',
    kerbelstatkz varchar(10) NULL DEFAULT '',
    kerbelsammstat varchar(10) NULL DEFAULT '',
    kerbelvartnr varchar(50) NULL DEFAULT '',
    kerbelzb varchar(50) NULL DEFAULT '',
    kerbellkz varchar(50) NULL DEFAULT '',
    kerbeakz int NULL DEFAULT 0,
    kerbetreff varchar(254) NULL DEFAULT '',
    kertext varchar(max) NULL DEFAULT '',
    kerprio int NULL DEFAULT 0,
    keremadr varchar(254) NULL DEFAULT '',
    kerembetr varchar(254) NULL DEFAULT '',
    keremtext varchar(max) NULL DEFAULT '',
    kererbeakz int NULL DEFAULT 0,
    kererstdat datetime NULL,
    kernoaktiv int NULL DEFAULT 0,
    kerbeaw varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_koereig PRIMARY KEY (xsatzid)
)
GO

-- writer DDWkofil (pelveRel/src/DDWrite/DDWTab/DDWkofil.cs:9)
CREATE TABLE dbo.kofil (
    kflkz varchar(10) NOT NULL DEFAULT '',
    kfmankey int NOT NULL DEFAULT 0,
    kflbez varchar(100) NULL DEFAULT '',
    kfllagervk varchar(10) NULL DEFAULT '',
    kfllagerek varchar(10) NULL DEFAULT '',
    kfllagerwe varchar(10) NULL DEFAULT '',
    kfkdnummer int NULL DEFAULT 0,
    kfkdmankey int NULL DEFAULT 0,
    kflfnummer int NULL DEFAULT 0,
    kflfmankey int NULL DEFAULT 0,
    kfeiglfdnr int NULL DEFAULT 0,
    kflsignat varchar(max) NULL DEFAULT '',
    kfentfern int NULL DEFAULT 0,
    kfllagerwm varchar(10) NULL DEFAULT '',
    kflfilwm varchar(10) NULL DEFAULT '',
    kflzentrale int NULL DEFAULT 0,
    CONSTRAINT PK_kofil PRIMARY KEY (kflkz, kfmankey)
)
GO

-- writer DDWkofilpc (pelveRel/src/DDWrite/DDWTab/DDWkofilpc.cs:9)
CREATE TABLE dbo.kofilpc (
    kfpkz varchar(10) NOT NULL DEFAULT '',
    kfppcname varchar(100) NOT NULL DEFAULT '',
    kfpmankey int NULL DEFAULT 0,
    CONSTRAINT PK_kofilpc PRIMARY KEY (kfpkz, kfppcname)
)
GO

-- writer DDWkoforcast (pelveRel/src/DDWrite/DDWTab/DDWkoforcast.cs:10)
CREATE TABLE dbo.koforcast (
    kfckz varchar(5) NOT NULL DEFAULT '',
    kfcbez varchar(100) NULL DEFAULT '',
    kfcproz numeric(6,2) NULL DEFAULT 0,
    CONSTRAINT PK_koforcast PRIMARY KEY (kfckz)
)
GO

-- writer DDWkofunk (pelveRel/src/DDWrite/DDWTab/DDWkofunk.cs:9)
CREATE TABLE dbo.kofunk (
    kofunk varchar(25) NOT NULL DEFAULT '',
    kofkenn int NULL DEFAULT 0,
    kopflicht int NULL DEFAULT 0,
    CONSTRAINT PK_kofunk PRIMARY KEY (kofunk)
)
GO

-- writer DDWkogark (pelveRel/src/DDWrite/DDWTab/DDWkogark.cs:9)
CREATE TABLE dbo.kogark (
    kogkey varchar(3) NOT NULL DEFAULT '',
    kogmankey int NOT NULL DEFAULT 0,
    kotext varchar(30) NULL DEFAULT '',
    komon numeric(9,2) NULL DEFAULT 0,
    CONSTRAINT PK_kogark PRIMARY KEY (kogkey, kogmankey)
)
GO

-- writer DDWkogebiet (pelveRel/src/DDWrite/DDWTab/DDWkogebiet.cs:9)
CREATE TABLE dbo.kogebiet (
    gbnummer int NOT NULL DEFAULT 0,
    gbmankey int NOT NULL DEFAULT 0,
    gbtext varchar(40) NULL DEFAULT '',
    CONSTRAINT PK_kogebiet PRIMARY KEY (gbnummer, gbmankey)
)
GO

-- writer DDWkogefgu (pelveRel/src/DDWrite/DDWTab/DDWkogefgu.cs:13)
CREATE TABLE dbo.kogefgu (
    kogefgumau int NOT NULL IDENTITY(1,1),
    kogunnumm varchar(10) NULL DEFAULT '',
    kogununter varchar(10) NULL DEFAULT '',
    kogbub1 varchar(max) NULL DEFAULT '',
    kogbub2 varchar(max) NULL DEFAULT '',
    kogbub3 varchar(max) NULL DEFAULT '',
    kogbub4 varchar(max) NULL DEFAULT '',
    kogverpgru varchar(10) NULL DEFAULT '',
    kogklcode varchar(10) NULL DEFAULT '',
    koggewbgm numeric(10,3) NULL DEFAULT 0,
    koggewfrm numeric(10,3) NULL DEFAULT 0,
    kogdointnr int NULL DEFAULT 0,
    CONSTRAINT PK_kogefgu PRIMARY KEY (kogefgumau)
)
GO

-- writer DDWkogeo (pelveRel/src/DDWrite/DDWTab/DDWkogeo.cs:10)
CREATE TABLE dbo.kogeo (
    gecountry varchar(2) NOT NULL DEFAULT '',
    gezip varchar(10) NOT NULL DEFAULT '',
    gecity varchar(50) NOT NULL DEFAULT '',
    gearea varchar(60) NOT NULL DEFAULT '',
    geregion1 varchar(50) NULL DEFAULT '',
    geregion2 varchar(50) NULL DEFAULT '',
    geregion3 varchar(50) NULL DEFAULT '',
    geregion4 varchar(50) NULL DEFAULT '',
    gelat numeric(9,5) NULL DEFAULT 0,
    gelng numeric(9,5) NULL DEFAULT 0,
    CONSTRAINT PK_kogeo PRIMARY KEY (gecountry, gezip, gecity, gearea)
)
GO

-- writer DDWkogesber (pelveRel/src/DDWrite/DDWTab/DDWkogesber.cs:10)
CREATE TABLE dbo.kogesber (
    kogkenn int NOT NULL DEFAULT 0,
    kogmankey int NOT NULL DEFAULT 0,
    kogtext varchar(30) NULL DEFAULT '',
    CONSTRAINT PK_kogesber PRIMARY KEY (kogkenn, kogmankey)
)
GO

-- writer DDWkoherst (pelveRel/src/DDWrite/DDWTab/DDWkoherst.cs:9)
CREATE TABLE dbo.koherst (
    xsatzid int NOT NULL IDENTITY(1,1),
    kohkenn varchar(6) NOT NULL DEFAULT '',
    kohmankey int NOT NULL DEFAULT 0,
    kohtext varchar(30) NULL DEFAULT '',
    koheanauto bit NULL DEFAULT 0,
    kohurl varchar(254) NULL DEFAULT '',
    kohoaktiv numeric(15,0) NULL DEFAULT 0,
    kohprodm int NULL DEFAULT 0,
    koheink int NULL DEFAULT 0,
    kohotext varchar(30) NULL DEFAULT '',
    kohitext varchar(254) NULL DEFAULT '',
    updtime datetime NULL DEFAULT GETDATE(),
    kohonlid varchar(50) NULL DEFAULT '',
    kohoefauf int NULL DEFAULT 0,
    koheanerst varchar(9) NULL DEFAULT '',
    CONSTRAINT PK_koherst PRIMARY KEY (kohkenn, kohmankey)
)
GO

-- writer DDWkokadimens (pelveRel/src/DDWrite/DDWTab/DDWkokadimens.cs:13)
CREATE TABLE dbo.kokadimens (
    ktdcode varchar(30) NOT NULL DEFAULT '',
    ktddesc varchar(50) NULL DEFAULT '',
    ktdlength numeric(4,1) NULL DEFAULT 0,
    ktdwidth numeric(4,1) NULL DEFAULT 0,
    ktdheight numeric(4,1) NULL DEFAULT 0,
    CONSTRAINT PK_kokadimens PRIMARY KEY (ktdcode)
)
GO

-- writer DDWkokasse (pelveRel/src/DDWrite/DDWTab/DDWkokasse.cs:10)
CREATE TABLE dbo.kokasse (
    koknummer int NOT NULL DEFAULT 0,
    komankey int NOT NULL DEFAULT 0,
    kokname varchar(30) NULL DEFAULT '',
    CONSTRAINT PK_kokasse PRIMARY KEY (koknummer, komankey)
)
GO

-- writer DDWkokassn (pelveRel/src/DDWrite/DDWTab/DDWkokassn.cs:11)
CREATE TABLE dbo.kokassn (
    koknnummer int NOT NULL DEFAULT 0,
    komankey int NOT NULL DEFAULT 0,
    koknname varchar(30) NULL DEFAULT '',
    koknuebung bit NULL DEFAULT 0,
    koknwaeh varchar(4) NULL DEFAULT '',
    koknkbar int NULL DEFAULT 0,
    koknkkk1 int NULL DEFAULT 0,
    koknkkk2 int NULL DEFAULT 0,
    koknkkk3 int NULL DEFAULT 0,
    koknkkk4 int NULL DEFAULT 0,
    koknkkk5 int NULL DEFAULT 0,
    kokfilkz varchar(10) NULL DEFAULT '',
    koktsesernr varchar(254) NULL DEFAULT '',
    koktseeascode varchar(254) NULL DEFAULT '',
    koktseportnr int NULL DEFAULT 0,
    CONSTRAINT PK_kokassn PRIMARY KEY (koknnummer, komankey)
)
GO

-- writer DDWkokatad (pelveRel/src/DDWrite/DDWTab/DDWkokatad.cs:8)
CREATE TABLE dbo.kokatad (
    kakat varchar(10) NOT NULL DEFAULT '',
    katext varchar(30) NULL DEFAULT '',
    CONSTRAINT PK_kokatad PRIMARY KEY (kakat)
)
GO

-- writer DDWkokatael (pelveRel/src/DDWrite/DDWTab/DDWkokatael.cs:10)
CREATE TABLE dbo.kokatael (
    xsatzid int NOT NULL IDENTITY(1,1),
    kaelkat varchar(10) NOT NULL DEFAULT '',
    kaelmankey int NOT NULL DEFAULT 0,
    kaeltext varchar(150) NULL DEFAULT '',
    kaelitext varchar(254) NULL DEFAULT '',
    kaelobkat varchar(10) NULL DEFAULT '',
    kaelonl int NULL DEFAULT 0,
    kaonlshort varchar(max) NULL DEFAULT '',
    kaonlkeywo varchar(max) NULL DEFAULT '',
    kaonlmetti varchar(max) NULL DEFAULT '',
    kaonlmetde varchar(max) NULL DEFAULT '',
    kaonlmetky varchar(max) NULL DEFAULT '',
    kaonlid varchar(50) NULL DEFAULT '',
    kaotext varchar(150) NULL DEFAULT '',
    kasortord int NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    kaeltext1 varchar(150) NULL DEFAULT '',
    kaelnoakt int NULL DEFAULT 0,
    kasosrefid varchar(5) NULL DEFAULT '',
    CONSTRAINT PK_kokatael PRIMARY KEY (kaelkat, kaelmankey)
)
GO

-- writer DDWkokatael3 (pelveRel/src/DDWrite/DDWTab/DDWkokatael3.cs:13)
CREATE TABLE dbo.kokatael3 (
    kaelkat3 varchar(10) NOT NULL DEFAULT '',
    kaelmankey3 int NOT NULL DEFAULT 0,
    kaeltext3 varchar(60) NULL DEFAULT '',
    kaelitext3 varchar(254) NULL DEFAULT '',
    kaelobkat3 varchar(10) NULL DEFAULT '',
    kaelonl3 int NULL DEFAULT 0,
    kaonlshort varchar(max) NULL DEFAULT '',
    kaonlkeywo varchar(max) NULL DEFAULT '',
    kaonlmetti varchar(max) NULL DEFAULT '',
    kaonlmetde varchar(max) NULL DEFAULT '',
    kaonlmetky varchar(max) NULL DEFAULT '',
    kaonlid varchar(50) NULL DEFAULT '',
    kaotext varchar(60) NULL DEFAULT '',
    kasortord int NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    kaeltext31 varchar(150) NULL DEFAULT '',
    kaelnoakt3 int NULL DEFAULT 0,
    kasosrefid varchar(5) NULL DEFAULT '',
    CONSTRAINT PK_kokatael3 PRIMARY KEY (kaelkat3, kaelmankey3)
)
GO

-- writer DDWkokatael4 (pelveRel/src/DDWrite/DDWTab/DDWkokatael4.cs:15)
CREATE TABLE dbo.kokatael4 (
    kaelkat4 varchar(10) NOT NULL DEFAULT '',
    kaelmankey4 int NOT NULL DEFAULT 0,
    kaeltext4 varchar(60) NULL DEFAULT '',
    CONSTRAINT PK_kokatael4 PRIMARY KEY (kaelkat4, kaelmankey4)
)
GO

-- writer DDWkokatar (pelveRel/src/DDWrite/DDWTab/DDWkokatar.cs:10)
CREATE TABLE dbo.kokatar (
    xsatzid int NOT NULL IDENTITY(1,1),
    kakat varchar(10) NOT NULL DEFAULT '',
    kamankey int NOT NULL DEFAULT 0,
    katext varchar(60) NULL DEFAULT '',
    kame int NULL DEFAULT 0,
    kaoaktiv int NULL DEFAULT 0,
    kave28pk1 numeric(15,2) NULL DEFAULT 0,
    kave28pk2 numeric(15,2) NULL DEFAULT 0,
    kave28pk3 numeric(15,2) NULL DEFAULT 0,
    kave28pk4 numeric(15,2) NULL DEFAULT 0,
    kave28pk5 numeric(15,2) NULL DEFAULT 0,
    kave28pk6 numeric(15,2) NULL DEFAULT 0,
    kaek2proz numeric(15,2) NULL DEFAULT 0,
    kaobkat varchar(10) NULL DEFAULT '',
    kaprodm int NULL DEFAULT 0,
    kaaufschl1 numeric(15,2) NULL DEFAULT 0,
    kaaufschl2 numeric(15,2) NULL DEFAULT 0,
    kaaufschl3 numeric(15,2) NULL DEFAULT 0,
    kaaufwae1 varchar(4) NULL DEFAULT '',
    kaaufwae2 varchar(4) NULL DEFAULT '',
    kaaufwae3 varchar(4) NULL DEFAULT '',
    kaintrast int NULL DEFAULT 0,
    kaparent varchar(10) NULL DEFAULT '',
    kaotext varchar(60) NULL DEFAULT '',
    kaosuche bit NULL DEFAULT 0,
    karanka numeric(15,3) NULL DEFAULT 0,
    karankb numeric(15,3) NULL DEFAULT 0,
    karankc numeric(15,3) NULL DEFAULT 0,
    karankd numeric(15,3) NULL DEFAULT 0,
    kaitext varchar(254) NULL DEFAULT '',
    updtime datetime NULL DEFAULT GETDATE(),
    kamerkgr varchar(254) NULL DEFAULT '',
    kaearquote numeric(9,2) NULL DEFAULT 0,
    kaearkost numeric(9,2) NULL DEFAULT 0,
    kaonlid varchar(50) NULL DEFAULT '',
    kaerwben varchar(max) NULL DEFAULT '',
    kaonlshort varchar(max) NULL DEFAULT '',
    kaonlkeywo varchar(max) NULL DEFAULT '',
    kaonlmetti varchar(max) NULL DEFAULT '',
    kaonlmetde varchar(max) NULL DEFAULT '',
    kaonlmetky varchar(max) NULL DEFAULT '',
    kacrosssel varchar(254) NULL DEFAULT '',
    kasortord int NULL DEFAULT 0,
    kamwstrsv bit NULL DEFAULT 0,
    katext1 varchar(150) NULL DEFAULT '',
    kaeek bit NULL DEFAULT 0,
    kanoakt int NULL DEFAULT 0,
    kasosrefid varchar(5) NULL DEFAULT '',
    kalifecvor int NULL DEFAULT 0,
    kadrpdf varchar(255) NULL DEFAULT '',
    CONSTRAINT PK_kokatar PRIMARY KEY (kakat, kamankey)
)
GO

-- writer DDWkokatdef (pelveRel/src/DDWrite/DDWTab/DDWkokatdef.cs:7)
CREATE TABLE dbo.kokatdef (
    itkat varchar(100) NOT NULL DEFAULT '',
    itmankey int NOT NULL DEFAULT 0,
    itkatdef varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_kokatdef PRIMARY KEY (itkat, itmankey)
)
GO

-- writer DDWkokatdo (pelveRel/src/DDWrite/DDWTab/DDWkokatdo.cs:7)
CREATE TABLE dbo.kokatdo (
    kakat varchar(10) NOT NULL DEFAULT '',
    kamankey int NOT NULL DEFAULT 0,
    katext varchar(30) NULL DEFAULT '',
    kapfad varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_kokatdo PRIMARY KEY (kakat, kamankey)
)
GO

-- writer DDWkokatkd (pelveRel/src/DDWrite/DDWTab/DDWkokatkd.cs:7)
CREATE TABLE dbo.kokatkd (
    kakat varchar(15) NOT NULL DEFAULT '',
    kamankey int NOT NULL DEFAULT 0,
    katext varchar(40) NULL DEFAULT '',
    karabatt numeric(15,2) NULL DEFAULT 0,
    kaparent varchar(15) NULL DEFAULT '',
    kaschlagwo varchar(254) NULL DEFAULT '',
    kabeaonl int NULL DEFAULT 0,
    CONSTRAINT PK_kokatkd PRIMARY KEY (kakat, kamankey)
)
GO

-- writer DDWkokatlf (pelveRel/src/DDWrite/DDWTab/DDWkokatlf.cs:7)
CREATE TABLE dbo.kokatlf (
    kakat varchar(10) NOT NULL DEFAULT '',
    kamankey int NOT NULL DEFAULT 0,
    katext varchar(30) NULL DEFAULT '',
    kaparent varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_kokatlf PRIMARY KEY (kakat, kamankey)
)
GO

-- writer DDWkokatma (pelveRel/src/DDWrite/DDWTab/DDWkokatma.cs:7)
CREATE TABLE dbo.kokatma (
    kakat varchar(10) NOT NULL DEFAULT '',
    kamankey int NOT NULL DEFAULT 0,
    katext varchar(30) NULL DEFAULT '',
    CONSTRAINT PK_kokatma PRIMARY KEY (kakat, kamankey)
)
GO

-- writer DDWkokatre (pelveRel/src/DDWrite/DDWTab/DDWkokatre.cs:7)
CREATE TABLE dbo.kokatre (
    kakat varchar(10) NOT NULL DEFAULT '',
    katext varchar(30) NULL DEFAULT '',
    CONSTRAINT PK_kokatre PRIMARY KEY (kakat)
)
GO

-- writer DDWkokatver (pelveRel/src/DDWrite/DDWTab/DDWkokatver.cs:7)
CREATE TABLE dbo.kokatver (
    kkvkat varchar(5) NOT NULL DEFAULT '',
    kkvprio int NULL DEFAULT 0,
    CONSTRAINT PK_kokatver PRIMARY KEY (kkvkat)
)
GO

-- writer DDWkokdrating (pelveRel/src/DDWrite/DDWTab/DDWkokdrating.cs:9); entity KundenRating (garraTro/src/Models/Mention/KundenRating.cs:13)
CREATE TABLE dbo.kokdrating (
    krtname varchar(20) NOT NULL DEFAULT '',
    krtmankey int NOT NULL DEFAULT 0,
    krttyp tinyint NULL DEFAULT 0,
    krtwert1 numeric(15,2) NULL DEFAULT 0,
    krtwert2 numeric(15,2) NULL DEFAULT 0,
    krttage int NULL DEFAULT 0,
    CONSTRAINT PK_kokdrating PRIMARY KEY (krtname, krtmankey)
)
GO

-- writer DDWkokdtyp (pelveRel/src/DDWrite/DDWTab/DDWkokdtyp.cs:7)
CREATE TABLE dbo.kokdtyp (
    kokdtyp varchar(1) NOT NULL DEFAULT '',
    kokdmankey int NOT NULL DEFAULT 0,
    kokdtypbez varchar(40) NULL DEFAULT '',
    CONSTRAINT PK_kokdtyp PRIMARY KEY (kokdtyp, kokdmankey)
)
GO

-- writer DDWkokobar (pelveRel/src/DDWrite/DDWTab/DDWkokobar.cs:7)
CREATE TABLE dbo.kokobar (
    koobkat varchar(10) NOT NULL DEFAULT '',
    koobmankey int NOT NULL DEFAULT 0,
    koobtext varchar(30) NULL DEFAULT '',
    koobrfprod int NULL DEFAULT 0,
    CONSTRAINT PK_kokobar PRIMARY KEY (koobkat, koobmankey)
)
GO

-- writer DDWkokomanb (pelveRel/src/DDWrite/DDWTab/DDWkokomanb.cs:7)
CREATE TABLE dbo.kokomanb (
    kombkey varchar(3) NOT NULL DEFAULT '',
    kombmankey int NOT NULL DEFAULT 0,
    kombtext varchar(40) NULL DEFAULT '',
    CONSTRAINT PK_kokomanb PRIMARY KEY (kombkey, kombmankey)
)
GO

-- writer DDWkokoop (pelveRel/src/DDWrite/DDWTab/DDWkokoop.cs:10)
CREATE TABLE dbo.kokoop (
    kookz varchar(4) NOT NULL DEFAULT '',
    kootext varchar(30) NULL DEFAULT '',
    kooprkz int NULL DEFAULT 0,
    kooproz numeric(15,2) NULL DEFAULT 0,
    koonurek tinyint NULL DEFAULT 0,
    kooexpformat int NULL DEFAULT 0,
    koobelimp varchar(254) NULL DEFAULT '',
    koobelexp1 varchar(254) NULL DEFAULT '',
    koobelexp2 varchar(254) NULL DEFAULT '',
    koobelexp3 varchar(254) NULL DEFAULT '',
    kooarkat varchar(10) NULL DEFAULT '',
    koofestbetr numeric(9,2) NULL DEFAULT 0,
    CONSTRAINT PK_kokoop PRIMARY KEY (kookz)
)
GO

-- writer DDWkokrvers (pelveRel/src/DDWrite/DDWTab/DDWkokrvers.cs:7)
CREATE TABLE dbo.kokrvers (
    krvkey varchar(10) NOT NULL DEFAULT '',
    krvtext varchar(100) NULL DEFAULT '',
    CONSTRAINT PK_kokrvers PRIMARY KEY (krvkey)
)
GO

-- writer DDWkokundparpro (pelveRel/src/DDWrite/DDWTab/DDWkokundparpro.cs:5)
CREATE TABLE dbo.kokundparpro (
    kuppkdnummer int NOT NULL DEFAULT 0,
    kuppkdmankey int NOT NULL DEFAULT 0,
    kuppkz varchar(10) NOT NULL DEFAULT '',
    kuppidnr int NOT NULL DEFAULT 0,
    kupparmankey int NOT NULL DEFAULT 0,
    kuppmaxmenge int NULL DEFAULT 0,
    kuppbem varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_kokundparpro PRIMARY KEY (kuppkdnummer, kuppkdmankey, kuppkz, kuppidnr, kupparmankey)
)
GO

-- writer DDWkokz (pelveRel/src/DDWrite/DDWTab/DDWkokz.cs:7)
CREATE TABLE dbo.kokz (
    kkzkz varchar(10) NOT NULL DEFAULT '',
    kkztyp varchar(1) NOT NULL DEFAULT '',
    kkzbez varchar(100) NULL DEFAULT '',
    CONSTRAINT PK_kokz PRIMARY KEY (kkzkz, kkztyp)
)
GO

-- writer DDWkolaglfek (pelveRel/src/DDWrite/DDWTab/DDWkolaglfek.cs:10)
CREATE TABLE dbo.kolaglfek (
    kqidnr int NOT NULL DEFAULT 0,
    kqlfnr int NOT NULL DEFAULT 0,
    kqlfmankey int NOT NULL DEFAULT 0,
    kqlager varchar(10) NOT NULL DEFAULT '',
    kqmankey int NOT NULL DEFAULT 0,
    kqekpreis numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_kolaglfek PRIMARY KEY (kqidnr, kqlfnr, kqlfmankey, kqlager, kqmankey)
)
GO

-- writer DDWkolago (pelveRel/src/DDWrite/DDWTab/DDWkolago.cs:7)
CREATE TABLE dbo.kolago (
    kolago1 varchar(25) NOT NULL DEFAULT '',
    kolamankey int NOT NULL DEFAULT 0,
    kolagob varchar(50) NULL DEFAULT '',
    kolvstype int NULL DEFAULT 0,
    kolaort varchar(25) NULL DEFAULT '',
    koloprop tinyint NULL DEFAULT 0,
    CONSTRAINT PK_kolago PRIMARY KEY (kolago1, kolamankey)
)
GO

-- writer DDWkolagp (pelveRel/src/DDWrite/DDWTab/DDWkolagp.cs:10)
CREATE TABLE dbo.kolagp (
    lpplvstype int NOT NULL DEFAULT 0,
    lppdesc varchar(30) NULL DEFAULT '',
    lppfunc tinyint NULL DEFAULT 0,
    lppkomm int NULL DEFAULT 0,
    lppprio tinyint NULL DEFAULT 0,
    lppvpem int NULL DEFAULT 0,
    lppzbv1 varchar(30) NULL DEFAULT '',
    lppzbv2 varchar(30) NULL DEFAULT '',
    lppzbv3 varchar(30) NULL DEFAULT '',
    lppzbv4 varchar(30) NULL DEFAULT '',
    lppzbv5 varchar(30) NULL DEFAULT '',
    CONSTRAINT PK_kolagp PRIMARY KEY (lpplvstype)
)
GO

-- writer DDWkolagr (pelveRel/src/DDWrite/DDWTab/DDWKOLAGR.cs:8)
CREATE TABLE dbo.kolagr (
    kolrort varchar(10) NOT NULL DEFAULT '',
    kolrbez varchar(100) NULL DEFAULT '',
    kolrmankey int NULL DEFAULT 0,
    CONSTRAINT PK_kolagr PRIMARY KEY (kolrort)
)
GO

-- writer DDWkolandkz (pelveRel/src/DDWrite/DDWTab/DDWkolandkz.cs:11)
CREATE TABLE dbo.kolandkz (
    lkzlandkz varchar(3) NOT NULL DEFAULT '',
    lkzland varchar(40) NULL DEFAULT '',
    lkzisocode varchar(3) NULL DEFAULT '',
    lkzeuaus int NULL DEFAULT 0,
    lkzustid varchar(50) NULL DEFAULT '',
    lkzstbhkz varchar(7) NULL DEFAULT '',
    lkzisocod3 varchar(7) NULL DEFAULT '',
    lkzahskz varchar(3) NULL DEFAULT '',
    lkzkurzbez varchar(15) NULL DEFAULT '',
    lkzpraefkz varchar(7) NULL DEFAULT '',
    lkzkfzkenn varchar(3) NULL DEFAULT '',
    lkzvkrganz int NULL DEFAULT 0,
    CONSTRAINT PK_kolandkz PRIMARY KEY (lkzlandkz)
)
GO

-- writer DDWkolfherst (pelveRel/src/DDWrite/DDWTab/DDWkolfherst.cs:6)
CREATE TABLE dbo.kolfherst (
    lhlfnr int NOT NULL DEFAULT 0,
    lhherstkz varchar(6) NOT NULL DEFAULT '',
    lhlfmankey int NOT NULL DEFAULT 0,
    lhhmankey int NOT NULL DEFAULT 0,
    lhbem varchar(50) NULL DEFAULT '',
    lhkakat varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_kolfherst PRIMARY KEY (lhlfnr, lhherstkz, lhlfmankey, lhhmankey)
)
GO

-- writer DDWkolinks (pelveRel/src/DDWrite/DDWTab/DDWkolinks.cs:10)
CREATE TABLE dbo.kolinks (
    lnknr int NOT NULL DEFAULT 0,
    lnklink varchar(254) NULL DEFAULT '',
    lnkart varchar(2) NULL DEFAULT '',
    lnkcaption varchar(50) NULL DEFAULT '',
    lnkpicture varchar(254) NULL DEFAULT '',
    lnktooltip varchar(254) NULL DEFAULT '',
    lnksepar int NULL DEFAULT 0,
    lnknoaktiv int NULL DEFAULT 0,
    lnkmodul varchar(20) NULL DEFAULT '',
    CONSTRAINT PK_kolinks PRIMARY KEY (lnknr)
)
GO

-- writer DDWkolobewa (pelveRel/src/DDWrite/DDWTab/DDWkolobewa.cs:9)
CREATE TABLE dbo.kolobewa (
    kmbewart int NOT NULL DEFAULT 0,
    xsatzid int NOT NULL IDENTITY(1,1),
    kmbewbez varchar(30) NULL DEFAULT '',
    kmbestidv int NULL DEFAULT 0,
    kmbestlav varchar(10) NULL DEFAULT '',
    kmbestkyv varchar(3) NULL DEFAULT '',
    kmbestidn int NULL DEFAULT 0,
    kmbestlan varchar(10) NULL DEFAULT '',
    kmbestkyn varchar(3) NULL DEFAULT '',
    kmmankey int NULL DEFAULT 0,
    CONSTRAINT PK_kolobewa PRIMARY KEY (kmbewart)
)
GO

-- writer DDWkomailtxt (pelveRel/src/DDWrite/DDWTab/DDWkomailtxt.cs:8)
CREATE TABLE dbo.komailtxt (
    mtkey varchar(20) NOT NULL DEFAULT '',
    mtsprach varchar(3) NOT NULL DEFAULT '',
    mtmankey int NOT NULL DEFAULT 0,
    mtbez varchar(254) NULL DEFAULT '',
    mttext varchar(max) NULL DEFAULT '',
    mtfilename varchar(256) NULL DEFAULT '',
    CONSTRAINT PK_komailtxt PRIMARY KEY (mtkey, mtsprach, mtmankey)
)
GO

-- writer DDWkomandauf (pelveRel/src/DDWrite/DDWTab/DDWkomandauf.cs:8)
CREATE TABLE dbo.komandauf (
    kmamandvon int NOT NULL DEFAULT 0,
    kmamandzu int NOT NULL DEFAULT 0,
    kmaidnr int NOT NULL DEFAULT 0,
    kmakat varchar(10) NOT NULL DEFAULT '',
    kmaaufproz numeric(15,2) NULL DEFAULT 0,
    kmaaufbetr numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_komandauf PRIMARY KEY (kmamandvon, kmamandzu, kmaidnr, kmakat)
)
GO

-- writer DDWkomarker (pelveRel/src/DDWrite/DDWTab/DDWkomarker.cs:10)
CREATE TABLE dbo.komarker (
    komakey varchar(10) NOT NULL DEFAULT '',
    komatext varchar(100) NULL DEFAULT '',
    komadatv datetime NULL,
    komadatb datetime NULL,
    komafarbe int NULL DEFAULT 0,
    komafunc int NULL DEFAULT 0,
    komafarfo int NULL DEFAULT 0,
    CONSTRAINT PK_komarker PRIMARY KEY (komakey)
)
GO

-- writer DDWkome (pelveRel/src/DDWrite/DDWTab/DDWkome.cs:4)
CREATE TABLE dbo.kome (
    komnummer int NOT NULL DEFAULT 0,
    kommankey int NOT NULL DEFAULT 0,
    komtext varchar(15) NULL DEFAULT '',
    komabk varchar(5) NULL DEFAULT '',
    komdez int NULL DEFAULT 0,
    komdru int NULL DEFAULT 0,
    komunece varchar(3) NULL DEFAULT '',
    CONSTRAINT PK_kome PRIMARY KEY (komnummer, kommankey)
)
GO

-- writer DDWkomearbprofil (pelveRel/src/DDWrite/DDWTab/DDWkomearbprofil.cs:9)
CREATE TABLE dbo.komearbprofil (
    komezapbez varchar(50) NOT NULL DEFAULT '',
    komezapmomax numeric(9,2) NULL DEFAULT 0,
    komezapdimax numeric(9,2) NULL DEFAULT 0,
    komezapmimax numeric(9,2) NULL DEFAULT 0,
    komezapdomax numeric(9,2) NULL DEFAULT 0,
    komezapfrmax numeric(9,2) NULL DEFAULT 0,
    komezapsamax numeric(9,2) NULL DEFAULT 0,
    komezapsomax numeric(9,2) NULL DEFAULT 0,
    komezapkerneingleit varchar(254) NULL DEFAULT '',
    komezapkernausgleit varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_komearbprofil PRIMARY KEY (komezapbez)
)
GO

-- writer DDWkomenmeuralmitstaffel (pelveRel/src/DDWrite/DDWTab/DDWkomenmeuralmitstaffel.cs:7)
CREATE TABLE dbo.komenmeuralmitstaffel (
    komemstkobnummer int NOT NULL DEFAULT 0,
    komestgueltigdatum datetime NOT NULL,
    komesturtage int NULL DEFAULT 0,
    CONSTRAINT PK_komenmeuralmitstaffel PRIMARY KEY (komemstkobnummer, komestgueltigdatum)
)
GO

-- writer DDWkomenmitarbeiter (pelveRel/src/DDWrite/DDWTab/DDWkomenmitarbeiter.cs:6)
CREATE TABLE dbo.komenmitarbeiter (
    komemebeanr int NOT NULL DEFAULT 0,
    komemezapbez varchar(50) NULL DEFAULT '',
    komemegebdatum datetime NULL,
    komemeeintrittdatum datetime NULL,
    komemegleitzeituernahme numeric(9,2) NULL DEFAULT 0,
    komemeistschwerbehindert bit NULL DEFAULT 0,
    komemeistraucher bit NULL DEFAULT 0,
    komenistadmin bit NULL DEFAULT 0,
    komemeaustrittdatum datetime NULL,
    komemegueltigdatum datetime NULL,
    komenmekommentar varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_komenmitarbeiter PRIMARY KEY (komemebeanr)
)
GO

-- writer DDWkomerk (pelveRel/src/DDWrite/DDWTab/DDWkomerk.cs:13)
CREATE TABLE dbo.komerk (
    xsatzid int NOT NULL IDENTITY(1,1),
    kmmkz varchar(50) NOT NULL DEFAULT '',
    kmmbez varchar(254) NULL DEFAULT '',
    kmmtyp varchar(1) NULL DEFAULT '',
    kmmdef varchar(254) NULL DEFAULT '',
    kmmzulwert varchar(max) NULL DEFAULT '',
    kmmmult int NULL DEFAULT 0,
    kmmgrup varchar(10) NULL DEFAULT '',
    kmmorder int NULL DEFAULT 0,
    kmmme varchar(10) NULL DEFAULT '',
    kmmkzinter varchar(254) NULL DEFAULT '',
    kmmsource int NULL DEFAULT 0,
    updtime datetime NULL,
    CONSTRAINT PK_komerk PRIMARY KEY (kmmkz)
)
GO

-- writer DDWkomerkgr (pelveRel/src/DDWrite/DDWTab/DDWkomerkgr.cs:10)
CREATE TABLE dbo.komerkgr (
    xsatzid int NOT NULL IDENTITY(1,1),
    kmgkz varchar(10) NOT NULL DEFAULT '',
    kmgbez varchar(254) NULL DEFAULT '',
    kmgorder int NULL DEFAULT 0,
    updtime datetime NULL,
    CONSTRAINT PK_komerkgr PRIMARY KEY (kmgkz)
)
GO

-- writer DDWkomeuralstaffel (pelveRel/src/DDWrite/DDWTab/DDWkomeuralstaffel.cs:8)
CREATE TABLE dbo.komeuralstaffel (
    komeustafjahre int NOT NULL DEFAULT 0,
    komeustafurltage int NULL DEFAULT 0,
    komeustafbez varchar(50) NULL DEFAULT '',
    CONSTRAINT PK_komeuralstaffel PRIMARY KEY (komeustafjahre)
)
GO

-- writer DDWkontkat (pelveRel/src/DDWrite/DDWTab/DDWkontkat.cs:4)
CREATE TABLE dbo.kontkat (
    ntkat varchar(30) NOT NULL DEFAULT '',
    ntmankey int NULL DEFAULT 0,
    CONSTRAINT PK_kontkat PRIMARY KEY (ntkat)
)
GO

-- writer DDWkontkatael (pelveRel/src/DDWrite/DDWTab/DDWKONTKATAEL.cs:9)
CREATE TABLE dbo.kontkatael (
    ntkat varchar(30) NOT NULL DEFAULT '',
    ntmankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_kontkatael PRIMARY KEY (ntkat, ntmankey)
)
GO

-- writer DDWkoopk (pelveRel/src/DDWrite/DDWTab/DDWKOOPK.cs:12)
CREATE TABLE dbo.koopk (
    kookey varchar(3) NOT NULL DEFAULT '',
    kotext varchar(100) NULL DEFAULT '',
    komahn int NULL DEFAULT 0,
    kokeinleifsp int NULL DEFAULT 0,
    CONSTRAINT PK_koopk PRIMARY KEY (kookey)
)
GO

-- writer DDWkoorg (pelveRel/src/DDWrite/DDWTab/DDWKOORG.cs:9)
CREATE TABLE dbo.koorg (
    koorg varchar(40) NOT NULL DEFAULT '',
    komankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_koorg PRIMARY KEY (koorg, komankey)
)
GO

-- writer DDWkoparpro (pelveRel/src/DDWrite/DDWTab/DDWkoparpro.cs:5)
CREATE TABLE dbo.koparpro (
    kppkz varchar(10) NOT NULL DEFAULT '',
    kppmankey int NOT NULL DEFAULT 0,
    kppbez varchar(254) NULL DEFAULT '',
    kppmaxmenge int NULL DEFAULT 0,
    CONSTRAINT PK_koparpro PRIMARY KEY (kppkz, kppmankey)
)
GO

-- writer DDWkope (pelveRel/src/DDWrite/DDWTab/DDWKOPE.cs:9)
CREATE TABLE dbo.kope (
    kope int NOT NULL DEFAULT 0,
    kopmankey int NOT NULL DEFAULT 0,
    koptext varchar(15) NULL DEFAULT '',
    CONSTRAINT PK_kope PRIMARY KEY (kope, kopmankey)
)
GO

-- writer DDWkoplz (pelveRel/src/DDWrite/DDWTab/DDWKOPLZ.cs:9)
CREATE TABLE dbo.koplz (
    pzplz varchar(10) NOT NULL DEFAULT '',
    pzort varchar(40) NOT NULL DEFAULT '',
    CONSTRAINT PK_koplz PRIMARY KEY (pzplz, pzort)
)
GO

-- writer DDWkoproj (pelveRel/src/DDWrite/DDWTab/DDWKOPROJ.cs:8)
CREATE TABLE dbo.koproj (
    koproj varchar(60) NOT NULL DEFAULT '',
    komankey int NOT NULL DEFAULT 0,
    kobezeich varchar(254) NULL DEFAULT '',
    kobem1 varchar(max) NULL DEFAULT '',
    kobem2 varchar(max) NULL DEFAULT '',
    kobem3 varchar(max) NULL DEFAULT '',
    kobem4 varchar(max) NULL DEFAULT '',
    kobem5 varchar(max) NULL DEFAULT '',
    kobem6 varchar(max) NULL DEFAULT '',
    kointnr int NULL DEFAULT 0,
    koantrdat datetime NULL,
    kobewdat datetime NULL,
    koprbeakz int NULL DEFAULT 0,
    kocomment varchar(254) NULL DEFAULT '',
    konoaktiv int NULL DEFAULT 0,
    CONSTRAINT PK_koproj PRIMARY KEY (koproj, komankey)
)
GO

-- writer DDWkoprojkatkd (pelveRel/src/DDWrite/DDWTab/DDWkoprojkatkd.cs:10)
CREATE TABLE dbo.koprojkatkd (
    pyktkz varchar(50) NOT NULL DEFAULT '',
    pyktkat varchar(15) NOT NULL DEFAULT '',
    pyktmankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_koprojkatkd PRIMARY KEY (pyktkz, pyktkat, pyktmankey)
)
GO

-- writer DDWkoprojkd (pelveRel/src/DDWrite/DDWTab/DDWkoprojkd.cs:10)
CREATE TABLE dbo.koprojkd (
    pykdkz varchar(50) NOT NULL DEFAULT '',
    pykdnummer int NOT NULL DEFAULT 0,
    pykdmankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_koprojkd PRIMARY KEY (pykdkz, pykdnummer, pykdmankey)
)
GO

-- writer DDWkoprojlf (pelveRel/src/DDWrite/DDWTab/DDWkoprojlf.cs:10)
CREATE TABLE dbo.koprojlf (
    pylfkz varchar(50) NOT NULL DEFAULT '',
    pylfnummer int NOT NULL DEFAULT 0,
    pylfmankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_koprojlf PRIMARY KEY (pylfkz, pylfnummer, pylfmankey)
)
GO

-- writer DDWkoprojmappe (pelveRel/src/DDWrite/DDWTab/DDWkoprojmappe.cs:5)
CREATE TABLE dbo.koprojmappe (
    pjmkz varchar(10) NOT NULL DEFAULT '',
    pjmbez varchar(254) NULL DEFAULT '',
    pjmziel int NULL DEFAULT 0,
    pjmentwplandat1 datetime NULL,
    pjmentwplandat2 datetime NULL,
    pjmentwfaktdat1 datetime NULL,
    pjmentwfaktdat2 datetime NULL,
    pjmvkjahrwertplan int NULL DEFAULT 0,
    pjmvkjahrwertfakt int NULL DEFAULT 0,
    pjmvkjahrmengeplan int NULL DEFAULT 0,
    pjmvkjahrmengefakt int NULL DEFAULT 0,
    CONSTRAINT PK_koprojmappe PRIMARY KEY (pjmkz)
)
GO

-- writer DDWkoprojpr (pelveRel/src/DDWrite/DDWTab/DDWKOPROJPR.cs:9)
CREATE TABLE dbo.koprojpr (
    pjkz varchar(10) NOT NULL DEFAULT '',
    pjmankey int NOT NULL DEFAULT 0,
    pjlfnummer int NULL DEFAULT 0,
    pjlfmankey int NULL DEFAULT 0,
    pjkdnummer int NULL DEFAULT 0,
    pjkdmankey int NULL DEFAULT 0,
    pjherst varchar(6) NULL DEFAULT '',
    pjidnr int NULL DEFAULT 0,
    pjarkat varchar(10) NULL DEFAULT '',
    pjekpreis numeric(15,2) NULL DEFAULT 0,
    pjvkpreis numeric(15,2) NULL DEFAULT 0,
    pjdatumv datetime NULL,
    pjdatumb datetime NULL,
    CONSTRAINT PK_koprojpr PRIMARY KEY (pjkz, pjmankey)
)
GO

-- writer DDWkoprojyy (pelveRel/src/DDWrite/DDWTab/DDWKOPROJYY.cs:9)
CREATE TABLE dbo.koprojyy (
    pykz varchar(50) NOT NULL DEFAULT '',
    pyidnr int NOT NULL DEFAULT 0,
    pymankey int NOT NULL DEFAULT 0,
    pybez varchar(100) NULL DEFAULT '',
    pydatumv datetime NULL,
    pydatumb datetime NULL,
    pyekpreis numeric(15,2) NULL DEFAULT 0,
    pymaxmenge int NULL DEFAULT 0,
    pyfrontup int NULL DEFAULT 0,
    CONSTRAINT PK_koprojyy PRIMARY KEY (pykz, pyidnr, pymankey)
)
GO

-- writer DDWkorabtyp (pelveRel/src/DDWrite/DDWTab/DDWKORABTYP.cs:11)
CREATE TABLE dbo.korabtyp (
    rbttyp varchar(10) NOT NULL DEFAULT '',
    rbtmankey int NOT NULL DEFAULT 0,
    rbtbez varchar(150) NULL DEFAULT '',
    rbtproz numeric(6,2) NULL DEFAULT 0,
    rbtbetr numeric(8,2) NULL DEFAULT 0,
    CONSTRAINT PK_korabtyp PRIMARY KEY (rbttyp, rbtmankey)
)
GO

-- writer DDWkore (pelveRel/src/DDWrite/DDWTab/DDWKORE.cs:9)
CREATE TABLE dbo.kore (
    kores varchar(30) NOT NULL DEFAULT '',
    komankey int NOT NULL DEFAULT 0,
    kobez varchar(60) NULL DEFAULT '',
    kokat varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_kore PRIMARY KEY (kores, komankey)
)
GO

-- writer DDWkormalf (pelveRel/src/DDWrite/DDWTab/DDWKORMALF.cs:11)
CREATE TABLE dbo.kormalf (
    slidnr int NOT NULL DEFAULT 0,
    sllfnummer int NOT NULL DEFAULT 0,
    sllfmankey int NOT NULL DEFAULT 0,
    slmankey int NOT NULL DEFAULT 0,
    slherst varchar(6) NOT NULL DEFAULT '',
    slrmalf int NULL DEFAULT 0,
    CONSTRAINT PK_kormalf PRIMARY KEY (slidnr, sllfnummer, sllfmankey, slmankey, slherst)
)
GO

-- writer DDWkoroute (pelveRel/src/DDWrite/DDWTab/DDWKOROUTE.cs:9)
CREATE TABLE dbo.koroute (
    krokz varchar(5) NOT NULL DEFAULT '',
    kromankey int NOT NULL DEFAULT 0,
    krobez varchar(50) NULL DEFAULT '',
    krolager varchar(254) NULL DEFAULT '',
    krofarbe int NULL DEFAULT 0,
    CONSTRAINT PK_koroute PRIMARY KEY (krokz, kromankey)
)
GO

-- writer DDWkosammpr (pelveRel/src/DDWrite/DDWTab/DDWKOSAMMPR.cs:10)
CREATE TABLE dbo.kosammpr (
    kspid int NOT NULL DEFAULT 0,
    kspben varchar(30) NULL DEFAULT '',
    kspstand int NULL DEFAULT 0,
    kspwave varchar(500) NULL DEFAULT '',
    ksstatk int NULL DEFAULT 0,
    ksvkomml int NULL DEFAULT 0,
    CONSTRAINT PK_kosammpr PRIMARY KEY (kspid)
)
GO

-- writer DDWkosammprv (pelveRel/src/DDWrite/DDWTab/DDWKOSAMMPRV.cs:9)
CREATE TABLE dbo.kosammprv (
    kswid int NOT NULL DEFAULT 0,
    kswvart int NOT NULL DEFAULT 0,
    kswplzvon varchar(10) NOT NULL DEFAULT '',
    kswplzbis varchar(10) NOT NULL DEFAULT '',
    kswlandkz varchar(3) NOT NULL DEFAULT '',
    CONSTRAINT PK_kosammprv PRIMARY KEY (kswid, kswvart, kswplzvon, kswplzbis, kswlandkz)
)
GO

-- writer DDWkosausr (pelveRel/src/DDWrite/DDWTab/DDWkosausr.cs:7)
CREATE TABLE dbo.kosausr (
    kosausr varchar(40) NOT NULL DEFAULT '',
    komankey int NOT NULL DEFAULT 0,
    kosoefauf int NULL DEFAULT 0,
    CONSTRAINT PK_kosausr PRIMARY KEY (kosausr, komankey)
)
GO

-- writer DDWkosb (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:12)
CREATE TABLE dbo.kosb (
    ksbnummer int NOT NULL DEFAULT 0,
    ksbmankey int NOT NULL DEFAULT 0,
    ksbtext varchar(50) NULL DEFAULT '',
    ksbdoa int NULL DEFAULT 0,
    ksbtausch int NULL DEFAULT 0,
    ksbgsart int NULL DEFAULT 0,
    ksbrueck int NULL DEFAULT 0,
    CONSTRAINT PK_kosb PRIMARY KEY (ksbnummer, ksbmankey)
)
GO

-- writer DDWkosbvk (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:53)
CREATE TABLE dbo.kosbvk (
    ksvkdkat varchar(15) NOT NULL DEFAULT '',
    ksvarkat varchar(10) NOT NULL DEFAULT '',
    ksvmankey int NOT NULL DEFAULT 0,
    ksvnummer int NULL DEFAULT 0,
    ksvdoa int NULL DEFAULT 0,
    ksvtausch int NULL DEFAULT 0,
    ksvgsart int NULL DEFAULT 0,
    ksvrueck int NULL DEFAULT 0,
    CONSTRAINT PK_kosbvk PRIMARY KEY (ksvkdkat, ksvarkat, ksvmankey)
)
GO

-- writer DDWkosellkat (pelveRel/src/DDWrite/DDWTab/DDWkosellkat.cs:5)
CREATE TABLE dbo.kosellkat (
    soukz varchar(50) NOT NULL DEFAULT '',
    soumankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_kosellkat PRIMARY KEY (soukz, soumankey)
)
GO

-- writer DDWkosellout (pelveRel/src/DDWrite/DDWTab/DDWkosellout.cs:8)
CREATE TABLE dbo.kosellout (
    xsatzid int NOT NULL IDENTITY(1,1),
    sokalkkatkz varchar(50) NULL DEFAULT '',
    sokzzusch varchar(50) NULL DEFAULT '',
    somankey int NOT NULL DEFAULT 0,
    soidnr int NULL DEFAULT 0,
    soaelmankey int NULL DEFAULT 0,
    soherst varchar(6) NULL DEFAULT '',
    sobetrag numeric(15,2) NULL DEFAULT 0,
    soekpreis2 numeric(15,2) NULL DEFAULT 0,
    sowaeh varchar(4) NULL DEFAULT '',
    solkz varchar(3) NULL DEFAULT '',
    soohnekdlist varchar(254) NULL DEFAULT '',
    sokdmankey int NULL DEFAULT 0,
    sodatumvon datetime NULL,
    sodatumbis datetime NULL,
    sobemerk varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_kosellout PRIMARY KEY (xsatzid, somankey)
)
GO

-- writer DDWkosiproj (pelveRel/src/DDWrite/DDWTab/DDWkosiproj.cs:5)
CREATE TABLE dbo.kosiproj (
    xsatzid int NOT NULL IDENTITY(1,1),
    siprojkz varchar(50) NULL DEFAULT '',
    siidnr int NULL DEFAULT 0,
    sikdnummer int NULL DEFAULT 0,
    simankey int NOT NULL DEFAULT 0,
    siaelmankey int NULL DEFAULT 0,
    sikdmankey int NULL DEFAULT 0,
    siekpreis numeric(15,2) NULL DEFAULT 0,
    siekwaeh varchar(4) NULL DEFAULT '',
    siekpreis2 numeric(15,2) NULL DEFAULT 0,
    siek2waeh varchar(4) NULL DEFAULT '',
    sidatumvon datetime NULL,
    sidatumbis datetime NULL,
    sibemerk varchar(50) NULL DEFAULT '',
    siabrbasek numeric(9,2) NULL DEFAULT 0,
    siabrbaswaeh varchar(4) NULL DEFAULT '',
    CONSTRAINT PK_kosiproj PRIMARY KEY (xsatzid, simankey)
)
GO

-- writer DDWkosnrctrl (pelveRel/src/DDWrite/DDWTab/DDWkosnrctrl.cs:9)
CREATE TABLE dbo.kosnrctrl (
    kcsnrctrl int NOT NULL DEFAULT 0,
    kcbez varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_kosnrctrl PRIMARY KEY (kcsnrctrl)
)
GO

-- writer DDWkososref (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:154)
CREATE TABLE dbo.kososref (
    lrsosrefid varchar(5) NOT NULL DEFAULT '',
    lrsosdesc varchar(150) NULL DEFAULT '',
    lrsosid tinyint NULL DEFAULT 0,
    CONSTRAINT PK_kososref PRIMARY KEY (lrsosrefid)
)
GO

-- writer DDWkospez (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:193)
CREATE TABLE dbo.kospez (
    kospez varchar(40) NOT NULL DEFAULT '',
    komankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_kospez PRIMARY KEY (kospez, komankey)
)
GO

-- writer DDWkosprach (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:241); entity KategorienArtikelSprache (garraTro/src/Models/Mention/KategorienArtikelSprache.cs:12)
CREATE TABLE dbo.kosprach (
    kospkz varchar(3) NOT NULL DEFAULT '',
    kospbez varchar(20) NULL DEFAULT '',
    kospid int NULL DEFAULT 0,
    kospdez varchar(1) NULL DEFAULT '',
    kospgrup varchar(1) NULL DEFAULT '',
    kospdatum varchar(10) NULL DEFAULT '',
    CONSTRAINT PK_kosprach PRIMARY KEY (kospkz)
)
GO

-- writer DDWkostrukt (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:295)
CREATE TABLE dbo.kostrukt (
    kostrukt varchar(40) NOT NULL DEFAULT '',
    komankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_kostrukt PRIMARY KEY (kostrukt, komankey)
)
GO

-- writer DDWkostsatz (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:342)
CREATE TABLE dbo.kostsatz (
    kossid int NOT NULL DEFAULT 0,
    kossdat datetime NOT NULL,
    kosslandkz varchar(3) NOT NULL DEFAULT '',
    kossmankey int NOT NULL DEFAULT 0,
    kosssatz numeric(15,2) NULL DEFAULT 0,
    xsatzid int NOT NULL IDENTITY(1,1),
    updtime datetime NULL DEFAULT GETDATE(),
    CONSTRAINT PK_kostsatz PRIMARY KEY (kossid, kossdat, kosslandkz, kossmankey)
)
GO

-- writer DDWkosvk (pelveRel/src/DDWrite/DDWTab/DDWkosb.cs:428)
CREATE TABLE dbo.kosvk (
    koskey varchar(10) NOT NULL DEFAULT '',
    kostext varchar(100) NULL DEFAULT '',
    kosdatumv datetime NULL,
    kosdatumb datetime NULL,
    kosfarbe int NULL DEFAULT 0,
    koshinweis int NULL DEFAULT 0,
    kosgesch int NULL DEFAULT 0,
    CONSTRAINT PK_kosvk PRIMARY KEY (koskey)
)
GO

-- writer DDWkotbez (pelveRel/src/DDWrite/DDWTab/DDWkotbez.cs:9)
CREATE TABLE dbo.kotbez (
    kotnummer int NOT NULL DEFAULT 0,
    kotext varchar(40) NULL DEFAULT '',
    kotyp int NULL DEFAULT 0,
    CONSTRAINT PK_kotbez PRIMARY KEY (kotnummer)
)
GO

-- writer DDWkoterm (pelveRel/src/DDWrite/DDWTab/DDWkotbez.cs:55)
CREATE TABLE dbo.koterm (
    tatast varchar(4) NOT NULL DEFAULT '',
    tatext varchar(50) NULL DEFAULT '',
    tabest int NULL DEFAULT 0,
    CONSTRAINT PK_koterm PRIMARY KEY (tatast)
)
GO

-- writer DDWkotolvers (pelveRel/src/DDWrite/DDWTab/DDWkotolvers.cs:8)
CREATE TABLE dbo.kotolvers (
    ktpackgew numeric(10,3) NOT NULL DEFAULT 0,
    ktabwunten numeric(7,3) NULL DEFAULT 0,
    ktabwoben numeric(7,3) NULL DEFAULT 0,
    CONSTRAINT PK_kotolvers PRIMARY KEY (ktpackgew)
)
GO

-- writer DDWkoustid (pelveRel/src/DDWrite/DDWTab/DDWkotbez.cs:85)
CREATE TABLE dbo.koustid (
    klulandkz varchar(3) NOT NULL DEFAULT '',
    klufil varchar(10) NOT NULL DEFAULT '',
    klumankey int NOT NULL DEFAULT 0,
    kluustid varchar(15) NULL DEFAULT '',
    klufremdst int NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    kluinlkz0 varchar(100) NULL DEFAULT '',
    kluinlkz1 varchar(100) NULL DEFAULT '',
    kluinoss tinyint NULL DEFAULT 0,
    kluausoss tinyint NULL DEFAULT 0,
    CONSTRAINT PK_koustid PRIMARY KEY (klulandkz, klufil, klumankey)
)
GO

-- writer DDWkovaraut (pelveRel/src/DDWrite/DDWTab/DDWkovaraut.cs:12)
CREATE TABLE dbo.kovaraut (
    auvlkz varchar(3) NOT NULL DEFAULT '',
    auidnr int NOT NULL DEFAULT 0,
    auvmankey int NOT NULL DEFAULT 0,
    auvkat varchar(5) NULL DEFAULT '',
    CONSTRAINT PK_kovaraut PRIMARY KEY (auvlkz, auidnr, auvmankey)
)
GO

-- writer DDWkovargw (pelveRel/src/DDWrite/DDWTab/DDWkovargw.cs:12)
CREATE TABLE dbo.kovargw (
    gwlkz varchar(3) NOT NULL DEFAULT '',
    gwgwkl varchar(5) NOT NULL DEFAULT '',
    gwmankey int NOT NULL DEFAULT 0,
    gwvtyp int NULL DEFAULT 0,
    CONSTRAINT PK_kovargw PRIMARY KEY (gwlkz, gwgwkl, gwmankey)
)
GO

-- writer DDWkovarid (pelveRel/src/DDWrite/DDWTab/DDWkovarid.cs:12)
CREATE TABLE dbo.kovarid (
    ktvarid int NOT NULL DEFAULT 0,
    ktvarbez varchar(15) NULL DEFAULT '',
    CONSTRAINT PK_kovarid PRIMARY KEY (ktvarid)
)
GO

-- writer DDWkovart (pelveRel/src/DDWrite/DDWTab/DDWkovart.cs:13)
CREATE TABLE dbo.kovart (
    kovnummer int NOT NULL DEFAULT 0,
    kovmankey int NOT NULL DEFAULT 0,
    kotext varchar(70) NULL DEFAULT '',
    kovskenn int NULL DEFAULT 0,
    koversand numeric(19,3) NULL DEFAULT 0,
    kovpkenn int NULL DEFAULT 0,
    koverpack numeric(19,3) NULL DEFAULT 0,
    kovikenn int NULL DEFAULT 0,
    koversich numeric(19,3) NULL DEFAULT 0,
    kovtyp int NULL DEFAULT 0,
    kovmindfr int NULL DEFAULT 0,
    kovpgffid int NULL DEFAULT 0,
    kovpgcode varchar(50) NULL DEFAULT '',
    kovsinland int NULL DEFAULT 0,
    kovabhol int NULL DEFAULT 0,
    kosammkont int NULL DEFAULT 0,
    kovspedit int NULL DEFAULT 0,
    koonltext varchar(80) NULL DEFAULT '',
    kogewicht numeric(15,3) NULL DEFAULT 0,
    komaxnn numeric(15,2) NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    koinco varchar(254) NULL DEFAULT '',
    kovpgpoid int NULL DEFAULT 0,
    kovmaut int NULL DEFAULT 0,
    kovumwelt int NULL DEFAULT 0,
    kovfrfrign int NULL DEFAULT 0,
    kovzuglkz varchar(254) NULL DEFAULT '',
    koversandin numeric(19,3) NULL DEFAULT 0,
    koverpackin numeric(19,3) NULL DEFAULT 0,
    koversichin numeric(19,3) NULL DEFAULT 0,
    kovmitls int NULL DEFAULT 0,
    kovsadruf int NULL DEFAULT 0,
    kovtariflink varchar(254) NULL DEFAULT '',
    kovkomml int NULL DEFAULT 0,
    kovkeinrg int NULL DEFAULT 0,
    kovnoaktiv int NULL DEFAULT 0,
    kovtypauto int NULL DEFAULT 0,
    komingew numeric(15,2) NULL DEFAULT 0,
    kopackvsd int NULL DEFAULT 0,
    kopackwsd int NULL DEFAULT 0,
    kovdirekt int NULL DEFAULT 0,
    kovverbwort varchar(254) NULL DEFAULT '',
    kovluftverk int NULL DEFAULT 0,
    kovamzshsi varchar(254) NULL DEFAULT '',
    komaxwwert numeric(15,2) NULL DEFAULT 0,
    kobisuhr varchar(4) NULL DEFAULT '',
    koinetmark int NULL DEFAULT 0,
    kovzollinh int NULL DEFAULT 0,
    kokennwort int NULL DEFAULT 0,
    kovpostfach int NULL DEFAULT 0,
    kosaohnepv tinyint NULL DEFAULT 0,
    kovintpack tinyint NULL DEFAULT 0,
    kosarginl int NULL DEFAULT 0,
    kosargaus int NULL DEFAULT 0,
    kosargdri int NULL DEFAULT 0,
    CONSTRAINT PK_kovart PRIMARY KEY (kovnummer, kovmankey)
)
GO

-- writer DDWkovarva (pelveRel/src/DDWrite/DDWTab/DDWkovarva.cs:11)
CREATE TABLE dbo.kovarva (
    kvvarid int NOT NULL DEFAULT 0,
    kvvaria varchar(15) NOT NULL DEFAULT '',
    kvbez varchar(254) NULL DEFAULT '',
    kvtyp varchar(10) NULL DEFAULT '',
    kvorder int NULL DEFAULT 0,
    CONSTRAINT PK_kovarva PRIMARY KEY (kvvarid, kvvaria)
)
GO

-- writer DDWkoverpackf (pelveRel/src/DDWrite/DDWTab/DDWkoverpackf.cs:5)
CREATE TABLE dbo.koverpackf (
    vfkenn varchar(6) NOT NULL DEFAULT '',
    vfbez varchar(50) NULL DEFAULT '',
    CONSTRAINT PK_koverpackf PRIMARY KEY (vfkenn)
)
GO

-- writer DDWkoverspg (pelveRel/src/DDWrite/DDWTab/DDWkoverspg.cs:13)
CREATE TABLE dbo.koverspg (
    kvpgffid int NOT NULL DEFAULT 0,
    kvanzpak int NOT NULL DEFAULT 0,
    kvplzbis varchar(10) NOT NULL DEFAULT '',
    kvvnummer int NOT NULL DEFAULT 0,
    kvgewicht numeric(15,3) NOT NULL DEFAULT 0,
    kvlandkz varchar(3) NOT NULL DEFAULT '',
    kvplzvon varchar(10) NULL DEFAULT '',
    kvversand numeric(15,3) NULL DEFAULT 0,
    kvverpack numeric(15,3) NULL DEFAULT 0,
    kvversich numeric(15,3) NULL DEFAULT 0,
    kvpgpoid int NULL DEFAULT 0,
    CONSTRAINT PK_koverspg PRIMARY KEY (kvpgffid, kvanzpak, kvplzbis, kvvnummer, kvgewicht, kvlandkz)
)
GO

-- writer DDWkovkekminder (pelveRel/src/DDWrite/DDWTab/DDWkovkekminder.cs:5)
CREATE TABLE dbo.kovkekminder (
    kxmkz varchar(10) NOT NULL DEFAULT '',
    kxmbez varchar(100) NULL DEFAULT '',
    kxmarkat varchar(254) NULL DEFAULT '',
    kxmproz numeric(9,2) NULL DEFAULT 0,
    CONSTRAINT PK_kovkekminder PRIMARY KEY (kxmkz)
)
GO

-- writer DDWkovkzuschl (pelveRel/src/DDWrite/DDWTab/DDWkovkzuschl.cs:12)
CREATE TABLE dbo.kovkzuschl (
    kvzkz varchar(20) NOT NULL DEFAULT '',
    kvzbez varchar(254) NULL DEFAULT '',
    kvzrohbetr numeric(15,3) NULL DEFAULT 0,
    kvzlegbetr numeric(15,3) NULL DEFAULT 0,
    kvzroheing int NULL DEFAULT 0,
    kvzlegeing int NULL DEFAULT 0,
    CONSTRAINT PK_kovkzuschl PRIMARY KEY (kvzkz)
)
GO

-- writer DDWkowaeh (pelveRel/src/DDWrite/DDWTab/DDWkowaeh.cs:11)
CREATE TABLE dbo.kowaeh (
    koukey varchar(4) NOT NULL DEFAULT '',
    koutext varchar(25) NULL DEFAULT '',
    koucode varchar(3) NULL DEFAULT '',
    koudcode varchar(3) NULL DEFAULT '',
    kouewu int NULL DEFAULT 0,
    koudrucken varchar(4) NULL DEFAULT '',
    kouletztaen datetime NULL,
    koueingabe datetime NULL,
    kouwsname varchar(10) NULL DEFAULT '',
    kouwszeit varchar(4) NULL DEFAULT '',
    wslock varchar(10) NULL DEFAULT '',
    kounotizen varchar(max) NULL DEFAULT '',
    koraprun int NULL DEFAULT 0,
    kounoaktiv int NULL DEFAULT 0,
    koutagkurs int NULL DEFAULT 0,
    CONSTRAINT PK_kowaeh PRIMARY KEY (koukey)
)
GO

-- writer DDWkowaeh2 (pelveRel/src/DDWrite/DDWTab/DDWkowaeh2.cs:11)
CREATE TABLE dbo.kowaeh2 (
    koukey2 varchar(4) NULL DEFAULT '',
    koudatum2 datetime NULL,
    koukurs2 numeric(15,6) NULL DEFAULT 0,
    koueinh2 numeric(15,6) NULL DEFAULT 0,
    koudez2 int NULL DEFAULT 0,
    koubkey2 varchar(4) NULL DEFAULT '',
    kounotiz2 varchar(max) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1),
    kouwsname2 varchar(10) NULL DEFAULT '',
    kouwsdat2 datetime NULL,
    CONSTRAINT PK_kowaeh2 PRIMARY KEY (xsatzid)
)
GO

-- writer DDWkowetx (pelveRel/src/DDWrite/DDWTab/DDWkowetx.cs:12)
CREATE TABLE dbo.kowetx (
    kowekey varchar(3) NOT NULL DEFAULT '',
    kowemankey int NOT NULL DEFAULT 0,
    kowetext varchar(80) NULL DEFAULT '',
    CONSTRAINT PK_kowetx PRIMARY KEY (kowekey, kowemankey)
)
GO

-- writer DDWkowmkat (pelveRel/src/DDWrite/DDWTab/DDWkowmkat.cs:11)
CREATE TABLE dbo.kowmkat (
    wmkat varchar(40) NOT NULL DEFAULT '',
    wmmankey int NOT NULL DEFAULT 0,
    wmarchiv int NULL DEFAULT 0,
    wmnotizen varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_kowmkat PRIMARY KEY (wmkat, wmmankey)
)
GO

-- writer DDWkowstat (pelveRel/src/DDWrite/DDWTab/DDWkowstat.cs:11)
CREATE TABLE dbo.kowstat (
    awtast varchar(4) NOT NULL DEFAULT '',
    awmankey int NOT NULL DEFAULT 0,
    awtext varchar(15) NULL DEFAULT '',
    awfertig int NULL DEFAULT 0,
    CONSTRAINT PK_kowstat PRIMARY KEY (awtast, awmankey)
)
GO

-- writer DDWkowterm (pelveRel/src/DDWrite/DDWTab/DDWkowterm.cs:12)
CREATE TABLE dbo.kowterm (
    awtast varchar(4) NOT NULL DEFAULT '',
    awmankey int NOT NULL DEFAULT 0,
    awtext varchar(15) NULL DEFAULT '',
    CONSTRAINT PK_kowterm PRIMARY KEY (awtast, awmankey)
)
GO

-- writer DDWkowzub (pelveRel/src/DDWrite/DDWTab/DDWkowzub.cs:12)
CREATE TABLE dbo.kowzub (
    kowzkey varchar(5) NOT NULL DEFAULT '',
    kowzmankey int NOT NULL DEFAULT 0,
    kowztext varchar(50) NULL DEFAULT '',
    kowzart int NULL DEFAULT 0,
    CONSTRAINT PK_kowzub PRIMARY KEY (kowzkey, kowzmankey)
)
GO

-- writer DDWkozalimit (pelveRel/src/DDWrite/DDWTab/DDWkozalimit.cs:12)
CREATE TABLE dbo.kozalimit (
    zlzahlkey varchar(3) NOT NULL DEFAULT '',
    zlmankey int NOT NULL DEFAULT 0,
    zlbez varchar(60) NULL DEFAULT '',
    zlzawws int NULL DEFAULT 0,
    zlltage int NULL DEFAULT 0,
    CONSTRAINT PK_kozalimit PRIMARY KEY (zlzahlkey, zlmankey)
)
GO

-- writer DDWkozb (pelveRel/src/DDWrite/DDWTab/DDWkozb.cs:14); entity Zahlungsbedingung (garraTro/src/Models/Mention/Zahlungsbedingung.cs:13)
CREATE TABLE dbo.kozb (
    kzzb int NOT NULL DEFAULT 0,
    kzmankey int NOT NULL DEFAULT 0,
    kztext1 varchar(100) NULL DEFAULT '',
    kztext2 varchar(100) NULL DEFAULT '',
    kztexta1 varchar(100) NULL DEFAULT '',
    kztexta2 varchar(100) NULL DEFAULT '',
    kztgreal int NULL DEFAULT 0,
    kztgintern int NULL DEFAULT 0,
    kztgstop int NULL DEFAULT 0,
    kzskproz numeric(15,2) NULL DEFAULT 0,
    kzsktage int NULL DEFAULT 0,
    kzzart int NULL DEFAULT 0,
    kzrkreis int NULL DEFAULT 0,
    kzvskenn int NULL DEFAULT 0,
    kzversand numeric(15,2) NULL DEFAULT 0,
    kzvpkenn int NULL DEFAULT 0,
    kzverpack numeric(15,2) NULL DEFAULT 0,
    kzvikenn int NULL DEFAULT 0,
    kzversich numeric(15,2) NULL DEFAULT 0,
    kzvart int NULL DEFAULT 0,
    kznn int NULL DEFAULT 0,
    kzbeleg tinyint NULL DEFAULT 0,
    kzfactor int NULL DEFAULT 0,
    kzbem varchar(40) NULL DEFAULT '',
    kzctrl1 tinyint NULL DEFAULT 0,
    kzctrl2 int NULL DEFAULT 0,
    kzfactzb varchar(3) NULL DEFAULT '',
    kznolimit int NULL DEFAULT 0,
    kzkhktext varchar(20) NULL DEFAULT '',
    kzkasse int NULL DEFAULT 0,
    kzvorkasse int NULL DEFAULT 0,
    kzmindbetr int NULL DEFAULT 0,
    kzzugvart varchar(254) NULL DEFAULT '',
    kzinland int NULL DEFAULT 0,
    kzkennwort int NULL DEFAULT 0,
    kzonltext varchar(100) NULL DEFAULT '',
    kznomahn int NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    kzraten int NULL DEFAULT 0,
    kzzfrei int NULL DEFAULT 0,
    kzsperr varchar(3) NULL DEFAULT '',
    kzbezvork int NULL DEFAULT 0,
    kzrabtyp varchar(10) NULL DEFAULT '',
    kzdrucker int NULL DEFAULT 0,
    kzgszb int NULL DEFAULT 0,
    kzgebkenn int NULL DEFAULT 0,
    kzgebzahl numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_kozb PRIMARY KEY (kzzb, kzmankey)
)
GO

-- writer DDWkundaut (pelveRel/src/DDWrite/DDWTab/DDWkundaut.cs:9)
CREATE TABLE dbo.kundaut (
    kskdnummer int NOT NULL DEFAULT 0,
    ksmankey int NOT NULL DEFAULT 0,
    ksauto varchar(40) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1),
    CONSTRAINT PK_kundaut PRIMARY KEY (kskdnummer, ksmankey)
)
GO

-- writer DDWkundboni (pelveRel/src/DDWrite/DDWTab/DDWtab.cs:16)
CREATE TABLE dbo.kundboni (
    xsatzid int NOT NULL IDENTITY(1,1),
    kbokdnummer int NULL DEFAULT 0,
    kbobonummer varchar(20) NULL DEFAULT '',
    kboogvon datetime NULL,
    kboogbis datetime NULL,
    kbomankey int NULL DEFAULT 0,
    CONSTRAINT PK_kundboni PRIMARY KEY (xsatzid)
)
GO

-- writer DDWkunden (pelveRel/src/DDWrite/DDWTab/DDWkunden.cs:8); entity Kunde (garraTro/src/Models/Mention/Kunde.cs:13)
CREATE TABLE dbo.kunden (
    kdnummer int NOT NULL DEFAULT 0,
    kdmankey int NOT NULL DEFAULT 0,
    kdadnummer int NULL DEFAULT 0,
    kdbnummer int NULL DEFAULT 0,
    kdrabatt numeric(15,2) NULL DEFAULT 0,
    kdeingabe datetime NULL,
    kdletztbew datetime NULL,
    kdletztaen datetime NULL,
    kdbem varchar(50) NULL DEFAULT '',
    kdhin varchar(60) NULL DEFAULT '',
    kdvnummer int NULL DEFAULT 0,
    kdoprg numeric(15,2) NULL DEFAULT 0,
    kdopva numeric(15,2) NULL DEFAULT 0,
    kdoprgfael numeric(15,2) NULL DEFAULT 0,
    kdopvafael numeric(15,2) NULL DEFAULT 0,
    kdfactornr int NULL DEFAULT 0,
    kdlimit numeric(15,2) NULL DEFAULT 0,
    kdlimitint numeric(15,2) NULL DEFAULT 0,
    kdversich int NULL DEFAULT 0,
    kdrdatreal datetime NULL,
    kdrdatint datetime NULL,
    kdrdatstop datetime NULL,
    kdlspreis int NULL DEFAULT 0,
    kdzbkenn int NULL DEFAULT 0,
    kdzb01 int NULL DEFAULT 0,
    kdzb02 int NULL DEFAULT 0,
    kdzb03 int NULL DEFAULT 0,
    kdzb04 int NULL DEFAULT 0,
    kdzb05 int NULL DEFAULT 0,
    kdzb06 int NULL DEFAULT 0,
    kdzb07 int NULL DEFAULT 0,
    kdzb08 int NULL DEFAULT 0,
    kdzb09 int NULL DEFAULT 0,
    kdzb10 int NULL DEFAULT 0,
    kdmwstkz int NULL DEFAULT 0,
    kdmahnkz int NULL DEFAULT 0,
    kdwerkkz int NULL DEFAULT 0,
    kdfaxmail int NULL DEFAULT 0,
    kdmail int NULL DEFAULT 0,
    kdliefsp int NULL DEFAULT 0,
    kdpreiskz int NULL DEFAULT 0,
    kdvanummer int NULL DEFAULT 0,
    kdranummer int NULL DEFAULT 0,
    kdustid varchar(15) NULL DEFAULT '',
    wslock varchar(10) NULL DEFAULT '',
    kdwsname varchar(10) NULL DEFAULT '',
    kdwszeit varchar(4) NULL DEFAULT '',
    kdvart int NULL DEFAULT 0,
    kdtyp varchar(1) NULL DEFAULT '',
    kdsausr varchar(40) NULL DEFAULT '',
    kdanzmit int NULL DEFAULT 0,
    kdstrukt varchar(40) NULL DEFAULT '',
    kdorg varchar(40) NULL DEFAULT '',
    kdfibkonto int NULL DEFAULT 0,
    kdlimitdat datetime NULL,
    kdrabdruck int NULL DEFAULT 0,
    kdstfpreis int NULL DEFAULT 0,
    kdabnummer int NULL DEFAULT 0,
    kdwaeh varchar(4) NULL DEFAULT '',
    kdbrutto bit NULL DEFAULT 0,
    kdgebiet int NULL DEFAULT 0,
    kdcomdanr varchar(10) NULL DEFAULT '',
    kdovsandtp int NULL DEFAULT 0,
    kdovsandwt numeric(15,2) NULL DEFAULT 0,
    kdustiddat datetime NULL,
    kdfactspr varchar(2) NULL DEFAULT '',
    kdapvers int NULL DEFAULT 0,
    kdaprech int NULL DEFAULT 0,
    kdapab int NULL DEFAULT 0,
    kdsprach varchar(3) NULL DEFAULT '',
    kdarchiv int NULL DEFAULT 0,
    kdwerbernr int NULL DEFAULT 0,
    kdsteuernr varchar(28) NULL DEFAULT '',
    kdprofrg bit NULL DEFAULT 0,
    kdlfiln varchar(13) NULL DEFAULT '',
    kdlfnr varchar(20) NULL DEFAULT '',
    kdfrfrei int NULL DEFAULT 0,
    kdmindfr numeric(15,2) NULL DEFAULT 0,
    kdkondit numeric(15,2) NULL DEFAULT 0,
    kdemailmail int NULL DEFAULT 0,
    kdpostmail int NULL DEFAULT 0,
    kdemkenn varchar(10) NULL DEFAULT '',
    kdememail varchar(254) NULL DEFAULT '',
    kdemformat int NULL DEFAULT 0,
    kdemtrweg int NULL DEFAULT 0,
    kdmandnr int NULL DEFAULT 0,
    kdendkunde int NULL DEFAULT 0,
    kdkoopkz varchar(4) NULL DEFAULT '',
    kdkoopnr varchar(15) NULL DEFAULT '',
    kdkoopvon datetime NULL,
    kdkoopbis datetime NULL,
    kdsvswert numeric(15,2) NULL DEFAULT 0,
    kdsanummer int NULL DEFAULT 0,
    kdapsa int NULL DEFAULT 0,
    kdapdr varchar(20) NULL DEFAULT '',
    kdfrfrwert numeric(15,2) NULL DEFAULT 0,
    kdprov numeric(15,2) NULL DEFAULT 0,
    kdvsichfr int NULL DEFAULT 0,
    kdvkproz numeric(15,2) NULL DEFAULT 0,
    kdwerbbem varchar(50) NULL DEFAULT '',
    kdrgex int NULL DEFAULT 0,
    kdneunr int NULL DEFAULT 0,
    kdkz varchar(10) NULL DEFAULT '',
    kdlimintd1 datetime NULL,
    kdlimitd1 datetime NULL,
    kdlimitd2 datetime NULL,
    kdrsdat datetime NULL,
    kdsndruck bit NULL DEFAULT 0,
    kdsammls bit NULL DEFAULT 0,
    kdempreis bit NULL DEFAULT 0,
    kddvsprach varchar(3) NULL DEFAULT '',
    kdvadirekt int NULL DEFAULT 0,
    kdedipanr varchar(20) NULL DEFAULT '',
    kdrabtyp1 varchar(10) NULL DEFAULT '',
    kdrabtyp2 varchar(10) NULL DEFAULT '',
    kdsnzwang bit NULL DEFAULT 0,
    kdrating varchar(15) NULL DEFAULT '',
    kdkeinmaut bit NULL DEFAULT 0,
    kdbeatech int NULL DEFAULT 0,
    kdbeaauss int NULL DEFAULT 0,
    kdrefnrel varchar(20) NULL DEFAULT '',
    kdwerkhin varchar(254) NULL DEFAULT '',
    kdfremdid int NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    kdtextkund varchar(40) NULL DEFAULT '',
    kddrkeindr bit NULL DEFAULT 0,
    kddremail bit NULL DEFAULT 0,
    kddr2art int NULL DEFAULT 0,
    kddr2form int NULL DEFAULT 0,
    kddr2adr varchar(254) NULL DEFAULT '',
    kddr2fname varchar(50) NULL DEFAULT '',
    kddr3art int NULL DEFAULT 0,
    kddr3form int NULL DEFAULT 0,
    kddr3adr varchar(254) NULL DEFAULT '',
    kddr3fname varchar(50) NULL DEFAULT '',
    kdeiganschr int NULL DEFAULT 0,
    kdkeinigl bit NULL DEFAULT 0,
    kdeuustid varchar(50) NULL DEFAULT '',
    kdvershin varchar(254) NULL DEFAULT '',
    kdverknr int NULL DEFAULT 0,
    kdwaetnodr bit NULL DEFAULT 0,
    kdeingabebea int NULL DEFAULT 0,
    kdkeinauto bit NULL DEFAULT 0,
    kdgemafrei bit NULL DEFAULT 0,
    kdemailkz varchar(5) NULL DEFAULT '',
    kdbestnrpruef bit NULL DEFAULT 0,
    kdausgherstnr bit NULL DEFAULT 0,
    kddrgsoptr bit NULL DEFAULT 0,
    kdrefnrhd varchar(32) NULL DEFAULT '',
    kdprojkz varchar(60) NULL DEFAULT '',
    kdfibsamm int NULL DEFAULT 0,
    kddrkopie bit NULL DEFAULT 0,
    kdmailkz varchar(254) NULL DEFAULT '',
    kdkeinsammrg bit NULL DEFAULT 0,
    kdkeinzusfas bit NULL DEFAULT 0,
    kdsrgauftr bit NULL DEFAULT 0,
    kdbezugnah bit NULL DEFAULT 0,
    kddr2kopie bit NULL DEFAULT 0,
    kddr3kopie bit NULL DEFAULT 0,
    kdemailkopie bit NULL DEFAULT 0,
    kflifecvor int NULL DEFAULT 0,
    kdlager varchar(10) NULL DEFAULT '',
    kdrefnrgls varchar(20) NULL DEFAULT '',
    kddsgvo tinyint NULL DEFAULT 0,
    kdadvdokidnr int NULL DEFAULT 0,
    kddsedokidnr int NULL DEFAULT 0,
    CONSTRAINT PK_kunden PRIMARY KEY (kdnummer, kdmankey)
)
GO

-- writer DDWkunden2 (pelveRel/src/DDWrite/DDWTab/DDWkunden2.cs:9); entity Kunde2 (garraTro/src/Models/Mention/Kunde2.cs:12)
CREATE TABLE dbo.kunden2 (
    kunummer int NOT NULL DEFAULT 0,
    kumankey int NOT NULL DEFAULT 0,
    kuausk varchar(60) NULL DEFAULT '',
    kuausd datetime NULL,
    kugesf varchar(60) NULL DEFAULT '',
    kugesi varchar(60) NULL DEFAULT '',
    kugfue varchar(60) NULL DEFAULT '',
    kumita varchar(60) NULL DEFAULT '',
    kuzahl varchar(60) NULL DEFAULT '',
    kustka int NULL DEFAULT 0,
    kusove int NULL DEFAULT 0,
    kuumsa int NULL DEFAULT 0,
    kulagb int NULL DEFAULT 0,
    kukrli int NULL DEFAULT 0,
    kuanzmit int NULL DEFAULT 0,
    kuwzweig varchar(10) NULL DEFAULT '',
    kuemailkza varchar(5) NULL DEFAULT '',
    kuemailkzba varchar(5) NULL DEFAULT '',
    kuemailkzbl varchar(5) NULL DEFAULT '',
    kuemailkzf varchar(5) NULL DEFAULT '',
    kuemailkzg varchar(5) NULL DEFAULT '',
    kuemailkzl varchar(5) NULL DEFAULT '',
    kuemailkzm varchar(5) NULL DEFAULT '',
    CONSTRAINT PK_kunden2 PRIMARY KEY (kunummer, kumankey)
)
GO

-- writer DDWkundenan (pelveRel/src/DDWrite/DDWTab/DDWkundenan.cs:9); entity Kundenanschrift (garraTro/src/Models/Mention/Kundenanschrift.cs:12)
CREATE TABLE dbo.kundenan (
    krnummer int NOT NULL DEFAULT 0,
    krlfdnr int NOT NULL DEFAULT 0,
    krmankey int NOT NULL DEFAULT 0,
    krakenn varchar(1) NULL DEFAULT '',
    kradnummer int NULL DEFAULT 0,
    krmwstkz int NULL DEFAULT 0,
    krustid varchar(15) NULL DEFAULT '',
    krnoaktiv int NULL DEFAULT 0,
    krdirekt int NULL DEFAULT 0,
    krvershin varchar(254) NULL DEFAULT '',
    krverknr int NULL DEFAULT 0,
    krdreigene tinyint NULL DEFAULT 0,
    krdrkeindr bit NULL DEFAULT 0,
    krdremail bit NULL DEFAULT 0,
    krdr2art int NULL DEFAULT 0,
    krdr2form int NULL DEFAULT 0,
    krdr2adr varchar(254) NULL DEFAULT '',
    krdr2fname varchar(50) NULL DEFAULT '',
    kreingtime datetime NULL,
    kreinguser varchar(40) NULL DEFAULT '',
    kraendtime datetime NULL,
    kraenduser varchar(40) NULL DEFAULT '',
    CONSTRAINT PK_kundenan PRIMARY KEY (krnummer, krlfdnr, krmankey)
)
GO

-- writer DDWkundenger (pelveRel/src/DDWrite/DDWTab/DDWkundenger.cs:8)
CREATE TABLE dbo.kundenger (
    kgsatzid int NOT NULL IDENTITY(1,1),
    kgkdnummer int NULL DEFAULT 0,
    kgkdmankey int NULL DEFAULT 0,
    kgidnr int NULL DEFAULT 0,
    kgbeltyp varchar(1) NULL DEFAULT '',
    kgbelnr int NULL DEFAULT 0,
    kgbeldatum datetime NULL,
    kgsernr varchar(40) NULL DEFAULT '',
    kgherstnr varchar(30) NULL DEFAULT '',
    kggarkenn varchar(3) NULL DEFAULT '',
    kggarmon numeric(9,2) NULL DEFAULT 0,
    kgtanssok int NULL DEFAULT 0,
    kgtanssid varchar(10) NULL DEFAULT '',
    kgvkpreis numeric(15,2) NULL DEFAULT 0,
    kgherstkz varchar(6) NULL DEFAULT '',
    kgtext varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_kundenger PRIMARY KEY (kgsatzid)
)
GO

-- writer DDWkundenka (pelveRel/src/DDWrite/DDWTab/DDWkundenka.cs:9)
CREATE TABLE dbo.kundenka (
    kknummer int NOT NULL DEFAULT 0,
    kkmankey int NOT NULL DEFAULT 0,
    kklfdnr int NOT NULL DEFAULT 0,
    kkkat varchar(15) NULL DEFAULT '',
    kkvkber int NULL DEFAULT 0,
    CONSTRAINT PK_kundenka PRIMARY KEY (kknummer, kkmankey, kklfdnr)
)
GO

-- writer DDWkundkon (pelveRel/src/DDWrite/DDWTab/DDWtab.cs:66)
CREATE TABLE dbo.kundkon (
    kxnummer int NOT NULL DEFAULT 0,
    kxssid int NOT NULL DEFAULT 0,
    kxkonto int NULL DEFAULT 0,
    kxgueltig datetime NOT NULL,
    kxmankey int NOT NULL DEFAULT 0,
    kxtime datetime NULL DEFAULT GETDATE(),
    kxuser varchar(20) NULL DEFAULT '',
    kxapp varchar(20) NULL DEFAULT '',
    CONSTRAINT PK_kundkon PRIMARY KEY (kxmankey, kxnummer, kxssid, kxgueltig)
)
GO

-- writer DDWkundminderkz (pelveRel/src/DDWrite/DDWTab/DDWtab.cs:107)
CREATE TABLE dbo.kundminderkz (
    kuxmkdnummer int NOT NULL DEFAULT 0,
    kuxmkdmankey int NOT NULL DEFAULT 0,
    kuxmkz varchar(10) NOT NULL DEFAULT '',
    xbez varchar(256) NULL DEFAULT '',
    kuxmbem varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_kundminderkz PRIMARY KEY (kuxmkdnummer, kuxmkdmankey, kuxmkz)
)
GO

-- writer DDWkundpoid (pelveRel/src/DDWrite/DDWTab/DDWtab.cs:137); kupbenutzer and kupkennwort hold the encrypted bytes of pelveRel/src/CalneRio/CalneRioForView/DDFVvekundpoid.cs
CREATE TABLE dbo.kundpoid (
    kupkdnummer int NOT NULL DEFAULT 0,
    kuppgpoid int NOT NULL DEFAULT 0,
    kupkdmankey int NULL DEFAULT 0,
    kupleitcodierung bit NULL DEFAULT 0,
    kupbenutzer varbinary(254) NULL,
    kupkennwort varbinary(254) NULL,
    kupcontact varchar(100) NULL DEFAULT '',
    kupaccountno varchar(10) NULL DEFAULT '',
    kupsendrefno varchar(50) NULL DEFAULT '',
    kupktoinhaber varchar(70) NULL DEFAULT '',
    kupktobank varchar(50) NULL DEFAULT '',
    kupktoiban varchar(34) NULL DEFAULT '',
    kupktobix varchar(11) NULL DEFAULT '',
    kupspediteur int NULL DEFAULT 0,
    kuptermstrade varchar(3) NULL DEFAULT '',
    kuptermsedit int NULL DEFAULT 0,
    kupexporttyp varchar(50) NULL DEFAULT '',
    kupexportdesc varchar(50) NULL DEFAULT '',
    kupzicopies int NULL DEFAULT 0,
    CONSTRAINT PK_kundpoid PRIMARY KEY (kupkdnummer, kuppgpoid)
)
GO

-- writer DDWkundssp (pelveRel/src/DDWrite/DDWTab/DDWkundssp.cs:8)
CREATE TABLE dbo.kundssp (
    kskdnummer int NOT NULL DEFAULT 0,
    ksmankey int NOT NULL DEFAULT 0,
    ksspez varchar(40) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1),
    CONSTRAINT PK_kundssp PRIMARY KEY (kskdnummer, ksmankey)
)
GO

-- writer DDWlief (pelveRel/src/DDWrite/DDWTab/DDWlief.cs:9); entity Lieferant (garraTro/src/Models/Mention/Lieferant.cs:11); lfbnummer from the read at pelveRel/src/Wiedervorlage.cs:182; lfdsgvo, lfadvdokidnr, lfdsedokidnr, lfkreditdt from the search at pelveRel/src/DorteRex/DDRSu/DDRSu_Funcs.cs:336; lfdistrib from pelveRel/src/DorteRex/DDRSu/DDRSu_Funcs.cs:497; the supplier's terms from the read at pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:196
CREATE TABLE dbo.lief (
    lfnummer int NOT NULL DEFAULT 0,
    lfmankey int NOT NULL DEFAULT 0,
    lfarchiv int NULL DEFAULT 0,
    lfadnummer int NULL DEFAULT 0,
    lfhin varchar(max) NULL DEFAULT '',
    lfoprg numeric(19,4) NULL DEFAULT 0,
    lfoprgfael numeric(19,4) NULL DEFAULT 0,
    lfbnummer int NULL DEFAULT 0,
    lfdsgvo tinyint NULL DEFAULT 0,
    lfadvdokidnr int NULL DEFAULT 0,
    lfdsedokidnr int NULL DEFAULT 0,
    lfkreditdt datetime NULL,
    lfdistrib varchar(15) NULL DEFAULT '',
    lfmwstkz int NULL DEFAULT 0,
    lfsktage int NULL DEFAULT 0,
    lfskproz numeric(5,2) NULL DEFAULT 0,
    lfnetage int NULL DEFAULT 0,
    lfzanummer int NULL DEFAULT 0,
    lfwae varchar(3) NULL DEFAULT '',
    lfzahlart int NULL DEFAULT 0,
    lfzbart tinyint NULL DEFAULT 0,
    CONSTRAINT PK_lief PRIMARY KEY (lfnummer, lfmankey)
)
GO

-- writer DDWliefabau (pelveRel/src/DDWrite/DDWTab/DDWtab.cs:226)
CREATE TABLE dbo.liefabau (
    xsatzid int NOT NULL IDENTITY(1,1),
    lfadatum datetime NULL,
    lfaliefnr int NULL DEFAULT 0,
    lfaaridnr int NULL DEFAULT 0,
    lfakat varchar(10) NULL DEFAULT '',
    lfagvon datetime NULL,
    lfagbis datetime NULL,
    lfaallelaeger bit NULL DEFAULT 0,
    lfaukey varchar(3) NULL DEFAULT '',
    lfaukey2 varchar(3) NULL DEFAULT '',
    lfabelegnr varchar(15) NULL DEFAULT '',
    lfabemerk varchar(max) NULL DEFAULT '',
    lfaval int NULL DEFAULT 0,
    lfawert numeric(15,2) NULL DEFAULT 0,
    lfawaehrung varchar(4) NULL DEFAULT '',
    lfaukurs numeric(15,6) NULL DEFAULT 0,
    lfaueinh numeric(15,6) NULL DEFAULT 0,
    lfamankey int NULL DEFAULT 0,
    lfabea int NULL DEFAULT 0,
    lfatime datetime NULL,
    lfauser varchar(40) NULL DEFAULT '',
    lfaproz numeric(6,2) NULL DEFAULT 0,
    lfawefw numeric(15,2) NULL DEFAULT 0,
    lfaboni bit NULL DEFAULT 0,
    CONSTRAINT PK_liefabau PRIMARY KEY (xsatzid)
)
GO

-- writer DDWliefan (pelveRel/src/DDWrite/DDWTab/DDWliefan.cs:10)
CREATE TABLE dbo.liefan (
    lanummer int NOT NULL DEFAULT 0,
    lalfdnr int NOT NULL DEFAULT 0,
    laakenn varchar(1) NULL DEFAULT '',
    laadnummer int NULL DEFAULT 0,
    lamankey int NOT NULL DEFAULT 0,
    lanoaktiv int NULL DEFAULT 0,
    CONSTRAINT PK_liefan PRIMARY KEY (lanummer, lalfdnr, lamankey)
)
GO

-- writer DDWlieffil (pelveRel/src/DDWrite/DDWTab/DDWlieffil.cs:4)
CREATE TABLE dbo.lieffil (
    linummer int NOT NULL DEFAULT 0,
    lifil varchar(10) NOT NULL DEFAULT '',
    limankey int NOT NULL DEFAULT 0,
    likdnummer varchar(12) NULL DEFAULT '',
    CONSTRAINT PK_lieffil PRIMARY KEY (linummer, lifil, limankey)
)
GO

-- writer DDWliefkon (pelveRel/src/DDWrite/DDWTab/DDWtab.cs:191)
CREATE TABLE dbo.liefkon (
    lxnummer int NOT NULL DEFAULT 0,
    lxssid int NOT NULL DEFAULT 0,
    lxkonto int NULL DEFAULT 0,
    lxgueltig datetime NOT NULL,
    lxmankey int NOT NULL DEFAULT 0,
    lxtime datetime NULL DEFAULT GETDATE(),
    lxuser varchar(20) NULL DEFAULT '',
    lxapp varchar(20) NULL DEFAULT '',
    CONSTRAINT PK_liefkon PRIMARY KEY (lxmankey, lxnummer, lxssid, lxgueltig)
)
GO

-- writer DDWliefwkz (pelveRel/src/DDWrite/DDWTab/DDWtab.cs:363)
CREATE TABLE dbo.liefwkz (
    xsatzid int NOT NULL IDENTITY(1,1),
    lwmankey int NULL DEFAULT 0,
    lwhkenn varchar(6) NULL DEFAULT '',
    lwlfnummer int NULL DEFAULT 0,
    lwproz numeric(15,2) NULL DEFAULT 0,
    lwdvon datetime NULL,
    lwdbis datetime NULL,
    lwsonder numeric(15,2) NULL DEFAULT 0,
    lwabbetrag numeric(15,2) NULL DEFAULT 0,
    lwnotizen varchar(max) NULL DEFAULT '',
    lwidnr int NULL DEFAULT 0,
    lwbetrag numeric(19,4) NULL DEFAULT 0,
    lwwaehrung varchar(4) NULL DEFAULT '',
    lweink int NULL DEFAULT 0,
    lwukey1 varchar(3) NULL DEFAULT '',
    lwukey2 varchar(3) NULL DEFAULT '',
    lwabdirect int NULL DEFAULT 0,
    lwlflist varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_liefwkz PRIMARY KEY (xsatzid)
)
GO

-- writer DDWlostord (pelveRel/src/DDWrite/DDWTab/DDWlostord.cs:10)
CREATE TABLE dbo.lostord (
    bzsatzid int NOT NULL DEFAULT 0,
    bzmankey int NULL DEFAULT 0,
    bzidnr int NULL DEFAULT 0,
    bzkdnr int NULL DEFAULT 0,
    bzbemerk varchar(30) NULL DEFAULT '',
    bzpreis numeric(15,2) NULL DEFAULT 0,
    bzstueck numeric(15,3) NULL DEFAULT 0,
    bzdatum datetime NULL,
    bzbear int NULL DEFAULT 0,
    bzbestand0 bit NULL DEFAULT 0,
    bzwaeh varchar(4) NULL DEFAULT '',
    bzwsname varchar(10) NULL DEFAULT '',
    bzwszeit varchar(4) NULL DEFAULT '',
    CONSTRAINT PK_lostord PRIMARY KEY (bzsatzid)
)
GO

-- writer DDWprbel (pelveRel/src/DDWrite/DDWTab/DDWprbel.cs:10)
CREATE TABLE dbo.prbel (
    prbid int NOT NULL DEFAULT 0,
    prbmankey int NULL DEFAULT 0,
    prbprotnr int NULL DEFAULT 0,
    prbbelnr int NULL DEFAULT 0,
    prbbeltyp varchar(1) NULL DEFAULT '',
    prbart varchar(2) NULL DEFAULT '',
    prbform varchar(10) NULL DEFAULT '',
    prboper varchar(5) NULL DEFAULT '',
    prbwsdatum datetime NULL,
    prbwszeit varchar(4) NULL DEFAULT '',
    prbwsname varchar(10) NULL DEFAULT '',
    prbworkpid int NULL DEFAULT 0,
    CONSTRAINT PK_prbel PRIMARY KEY (prbid)
)
GO

-- writer DDWprbeldruck (pelveRel/src/DDWrite/DDWTab/DDWprbeldruck.cs:10)
CREATE TABLE dbo.prbeldruck (
    pdrsatzid int NOT NULL DEFAULT 0,
    pdrmankey int NULL DEFAULT 0,
    pdrtime datetime NULL,
    pdrwsname varchar(10) NULL DEFAULT '',
    pdrapp varchar(50) NULL DEFAULT '',
    pdrbeltyp varchar(1) NULL DEFAULT '',
    pdrbelnr int NULL DEFAULT 0,
    pdrart varchar(1) NULL DEFAULT '',
    pdrprinter varchar(100) NULL DEFAULT '',
    pdrdrart varchar(1) NULL DEFAULT '',
    pdrkopie varchar(1) NULL DEFAULT '',
    pdrpages int NULL DEFAULT 0,
    pdrparam varchar(50) NULL DEFAULT '',
    CONSTRAINT PK_prbeldruck PRIMARY KEY (pdrsatzid)
)
GO

-- writer DDWprbest (pelveRel/src/DDWrite/DDWTab/DDWprbest.cs:10); entity BestandsAenderung (garraTro/src/Models/Mention/garraTro.Models.Mention.BestandsAenderung.cs:15)
CREATE TABLE dbo.prbest (
    besatzid int NOT NULL IDENTITY(1,1),
    bemankey int NULL DEFAULT 0,
    bekey varchar(3) NULL DEFAULT '',
    bewsdatum datetime NULL,
    bewszeit varchar(4) NULL DEFAULT '',
    bewsname varchar(10) NULL DEFAULT '',
    bebeltyp varchar(1) NULL DEFAULT '',
    bebelnr int NULL DEFAULT 0,
    bevormenge numeric(15,3) NULL DEFAULT 0,
    bemenge numeric(15,3) NULL DEFAULT 0,
    bevorwert numeric(15,2) NULL DEFAULT 0,
    bewert numeric(15,2) NULL DEFAULT 0,
    bebem varchar(max) NULL DEFAULT '',
    beminbest varchar(1) NULL DEFAULT '',
    belager varchar(10) NULL DEFAULT '',
    beidnr int NULL DEFAULT 0,
    beform varchar(10) NULL DEFAULT '',
    beprotnr int NULL DEFAULT 0,
    beoper varchar(5) NULL DEFAULT '',
    bembkey varchar(3) NULL DEFAULT '',
    beekpreis numeric(15,2) NULL DEFAULT 0,
    bestammnr int NULL DEFAULT 0,
    bewsdatm datetime NULL,
    CONSTRAINT PK_prbest PRIMARY KEY (besatzid)
)
GO

-- writer DDWpredi (pelveRel/src/DDWrite/DDWTab/DDWpredi.cs:10); entity Predi (garraTro/src/Models/Mention/Predi.cs:12)
CREATE TABLE dbo.predi (
    pedsatzid int NOT NULL DEFAULT 0,
    pedmankey int NULL DEFAULT 0,
    pedtime datetime NULL,
    pedwsname varchar(10) NULL DEFAULT '',
    pednetwobe varchar(100) NULL DEFAULT '',
    pedapp varchar(50) NULL DEFAULT '',
    pedformat varchar(10) NULL DEFAULT '',
    pednachr varchar(10) NULL DEFAULT '',
    pedio varchar(1) NULL DEFAULT '',
    pedart varchar(1) NULL DEFAULT '',
    pedstammnr int NULL DEFAULT 0,
    pedbeltyp varchar(1) NULL DEFAULT '',
    pedbelnr int NULL DEFAULT 0,
    pedfileloc varchar(254) NULL DEFAULT '',
    pedfilerem varchar(254) NULL DEFAULT '',
    pedfilekb numeric(15,3) NULL DEFAULT 0,
    pederror varchar(254) NULL DEFAULT '',
    pedinhalt varchar(max) NULL DEFAULT '',
    pedrefnr varchar(254) NULL DEFAULT '',
    pedresp varchar(max) NULL DEFAULT '',
    pedfbeltyp varchar(1) NULL DEFAULT '',
    pedfbelnr varchar(20) NULL DEFAULT '',
    pedabhdat datetime NULL,
    pderror varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_predi PRIMARY KEY (pedsatzid)
)
GO

-- writer DDWprotdsgvo (pelveRel/src/DDWrite/DDWTab/DDWprotdsgvo.cs:9); entity DsgvoProtokoll (garraTro/src/Models/Mention/DsgvoProtokoll.cs:14)
CREATE TABLE dbo.protdsgvo (
    xsatzid int NOT NULL IDENTITY(1,1),
    dsvmankey int NULL DEFAULT 0,
    dsvwsname varchar(10) NULL DEFAULT '',
    dsvbea int NULL DEFAULT 0,
    dsvdate datetime NULL,
    dsvkat varchar(30) NULL DEFAULT '',
    updtime datetime NULL,
    dsvuser varchar(100) NULL DEFAULT '',
    dsvapp varchar(100) NULL DEFAULT '',
    dsvnotiz varchar(max) NULL DEFAULT '',
    dsvxmlcrypt varchar(max) NULL DEFAULT '',
    dsvkz varchar(3) NULL DEFAULT '',
    dsvadnum int NULL DEFAULT 0,
    dsvnum int NULL DEFAULT 0,
    dsvdecrypt int NULL DEFAULT 0,
    dsvxmlhist varchar(max) NULL DEFAULT '',
    dsauswinh varchar(max) NULL DEFAULT '',
    dsauswzusi varchar(max) NULL DEFAULT '',
    dsvlfdnr int NULL DEFAULT 0,
    CONSTRAINT PK_protdsgvo PRIMARY KEY (xsatzid)
)
GO

-- writer DDWprovgtab (pelveRel/src/DDWrite/DDWTab/DDWprovgtab.cs:9)
CREATE TABLE dbo.provgtab (
    pggnummer int NOT NULL DEFAULT 0,
    pgbnummer int NOT NULL DEFAULT 0,
    pgmankey int NOT NULL DEFAULT 0,
    CONSTRAINT PK_provgtab PRIMARY KEY (pggnummer, pgbnummer, pgmankey)
)
GO

-- writer DDWprovkd (pelveRel/src/DDWrite/DDWTab/DDWprovkd.cs:7)
CREATE TABLE dbo.provkd (
    pkdnummer int NOT NULL DEFAULT 0,
    pkdbea int NOT NULL DEFAULT 0,
    pkdmankey int NOT NULL DEFAULT 0,
    pkdproz numeric(6,2) NULL DEFAULT 0,
    CONSTRAINT PK_provkd PRIMARY KEY (pkdnummer, pkdbea, pkdmankey)
)
GO

-- writer DDWprovktab (pelveRel/src/DDWrite/DDWTab/DDWprovktab.cs:13)
CREATE TABLE dbo.provktab (
    pbmankey int NOT NULL DEFAULT 0,
    pbart varchar(1) NOT NULL DEFAULT '',
    pbnummer int NOT NULL DEFAULT 0,
    pbben varchar(30) NULL DEFAULT '',
    pbdatumab datetime NOT NULL,
    pbdatumbis datetime NULL,
    pbgruppe int NULL DEFAULT 0,
    pbbetrag numeric(15,2) NULL DEFAULT 0,
    pbproze numeric(15,2) NULL DEFAULT 0,
    pbprozg numeric(15,2) NULL DEFAULT 0,
    pbprozf numeric(15,2) NULL DEFAULT 0,
    pbprozp numeric(15,2) NULL DEFAULT 0,
    pbpk1 int NULL DEFAULT 0,
    pbpk2 int NULL DEFAULT 0,
    pbpkm numeric(15,1) NULL DEFAULT 0,
    pbpke int NULL DEFAULT 0,
    pbpkg int NULL DEFAULT 0,
    pbpkf int NULL DEFAULT 0,
    pbpkp int NULL DEFAULT 0,
    pbziel1 numeric(15,2) NULL DEFAULT 0,
    pbziel2 numeric(15,2) NULL DEFAULT 0,
    pbziel3 numeric(15,2) NULL DEFAULT 0,
    pbziel4 numeric(15,2) NULL DEFAULT 0,
    pbziel5 numeric(15,2) NULL DEFAULT 0,
    pbziel6 numeric(15,2) NULL DEFAULT 0,
    pbziel7 numeric(15,2) NULL DEFAULT 0,
    pbziel8 numeric(15,2) NULL DEFAULT 0,
    pbziel9 numeric(15,2) NULL DEFAULT 0,
    pbziel10 numeric(15,2) NULL DEFAULT 0,
    pbziel11 numeric(15,2) NULL DEFAULT 0,
    pbziel12 numeric(15,2) NULL DEFAULT 0,
    xsatzid int NOT NULL IDENTITY(1,1),
    CONSTRAINT PK_provktab PRIMARY KEY (xsatzid, pbmankey, pbart, pbdatumab, pbnummer)
)
GO

-- writer DDWprovstab (pelveRel/src/DDWrite/DDWTab/DDWprovstab.cs:11)
CREATE TABLE dbo.provstab (
    xsatzid int NOT NULL IDENTITY(1,1),
    psbea int NULL DEFAULT 0,
    psmankey int NOT NULL DEFAULT 0,
    pskenn varchar(1) NULL DEFAULT '',
    psherst varchar(6) NULL DEFAULT '',
    psdatumab datetime NULL,
    psdatumbis datetime NULL,
    psgruppe int NULL DEFAULT 0,
    psprozent numeric(15,2) NULL DEFAULT 0,
    psbetrag numeric(15,2) NULL DEFAULT 0,
    psnurbea int NULL DEFAULT 0,
    pskat varchar(10) NULL DEFAULT '',
    pskomp bit NULL DEFAULT 0,
    psidnr int NULL DEFAULT 0,
    CONSTRAINT PK_provstab PRIMARY KEY (xsatzid, psmankey)
)
GO

-- writer DDWprpreislist (pelveRel/src/DDWrite/DDWTab/DDWprpreislist.cs:9)
CREATE TABLE dbo.prpreislist (
    pplschema varchar(20) NOT NULL DEFAULT '',
    ppluser varchar(40) NOT NULL DEFAULT '',
    ppltime datetime NULL,
    pplkdnr int NULL DEFAULT 0,
    pplvkpreis numeric(15,2) NULL DEFAULT 0,
    pplvkohnekoop numeric(15,2) NULL DEFAULT 0,
    pplidnr int NULL DEFAULT 0,
    pplkdmankey int NULL DEFAULT 0,
    pplvkmankey int NULL DEFAULT 0,
    pplsatzid int NOT NULL IDENTITY(1,1),
    CONSTRAINT PK_prpreislist PRIMARY KEY (pplschema, ppluser)
)
GO

-- writer DDWraten (pelveRel/src/DDWrite/DDWTab/DDWraten.cs:11)
CREATE TABLE dbo.raten (
    ranummer int NOT NULL DEFAULT 0,
    raanzrat int NULL DEFAULT 0,
    raaufschl numeric(7,2) NULL DEFAULT 0,
    raefzins int NULL DEFAULT 0,
    CONSTRAINT PK_raten PRIMARY KEY (ranummer)
)
GO

-- entity ArtikelBelegPosition (garraTro/src/Models/Mention/garraTro.Models.Mention.ArtikelBelegPosition.cs:12)
CREATE TABLE dbo.rechkael (
    rrbelid int NOT NULL DEFAULT 0,
    rrposnr int NOT NULL DEFAULT 0,
    rridnr int NULL DEFAULT 0,
    rrkat1 varchar(10) NULL DEFAULT '',
    rrkat2 varchar(10) NULL DEFAULT '',
    rrkat3 varchar(10) NULL DEFAULT '',
    rrgesber int NULL DEFAULT 0,
    rrkoa int NULL DEFAULT 0,
    rrkst int NULL DEFAULT 0,
    rrktr int NULL DEFAULT 0,
    rrbemerk1 varchar(50) NULL DEFAULT '',
    rrbemerk2 varchar(50) NULL DEFAULT '',
    rrbemerk3 varchar(50) NULL DEFAULT '',
    rrbemerk4 varchar(50) NULL DEFAULT '',
    rrgewicht numeric(19,4) NULL DEFAULT 0,
    CONSTRAINT PK_rechkael PRIMARY KEY (rrbelid, rrposnr)
)
GO

-- writer DDWrechkd (pelveRel/src/DDWrite/DDWTab/DDWrechkd.cs:13); entity KundenUmsatz (garraTro/src/Models/Mention/KundenUmsatz.cs:12)
CREATE TABLE dbo.rechkd (
    xsatzid int NOT NULL IDENTITY(1,1),
    bdmankey int NULL DEFAULT 0,
    bdbeltyp varchar(1) NULL DEFAULT '',
    bdbelnr int NULL DEFAULT 0,
    bdubeltyp varchar(1) NULL DEFAULT '',
    bdubelnr int NULL DEFAULT 0,
    bdustatkz varchar(1) NULL DEFAULT '',
    bdudatum datetime NULL,
    bdtext varchar(40) NULL DEFAULT '',
    bdtextkund varchar(40) NULL DEFAULT '',
    bdbestdat datetime NULL,
    bdvanummer int NULL DEFAULT 0,
    bdvartnr int NULL DEFAULT 0,
    bdversart varchar(70) NULL DEFAULT '',
    bdzusatzt varchar(max) NULL DEFAULT '',
    bdabnummer int NULL DEFAULT 0,
    bdbelid int NULL DEFAULT 0,
    bduubelnr int NULL DEFAULT 0,
    bduubeltyp varchar(1) NULL DEFAULT '',
    bduudatum datetime NULL,
    bdapvers int NULL DEFAULT 0,
    bdbestnr varchar(40) NULL DEFAULT '',
    bdextref1 varchar(50) NULL DEFAULT '',
    bdextref2 varchar(50) NULL DEFAULT '',
    bdextref3 varchar(50) NULL DEFAULT '',
    bdwartzykl int NULL DEFAULT 0,
    bdwartjahr int NULL DEFAULT 0,
    bdwartper int NULL DEFAULT 0,
    bdwartvon datetime NULL,
    bdwartbis datetime NULL,
    bdliefdat datetime NULL,
    bdbestzeit varchar(4) NULL DEFAULT '',
    bdstatkz varchar(1) NULL DEFAULT '',
    CONSTRAINT PK_rechkd PRIMARY KEY (xsatzid)
)
GO

-- writer DDWrechkk (pelveRel/src/DDWrite/DDWTab/DDWrechkk.cs:14); entity Rechnung (garraTro/src/Models/Mention/Rechnung.cs:9); bstermstart, bstermfertig, bstermversand, bslangfrbem from the statements at pelveRel/src/DorteRex/DDRForView/DDRVbsvkkopf.cs:896
CREATE TABLE dbo.rechkk (
    bsbelid int NOT NULL IDENTITY(1,1),
    bsbeltyp varchar(1) NULL DEFAULT '',
    bsbelnr int NULL DEFAULT 0,
    bskundennr int NULL DEFAULT 0,
    bsbeakz int NULL DEFAULT 0,
    bsbearb varchar(20) NULL DEFAULT '',
    bswsname varchar(10) NULL DEFAULT '',
    bswszeit varchar(4) NULL DEFAULT '',
    bsubeltyp varchar(1) NULL DEFAULT '',
    bsubelnr int NULL DEFAULT 0,
    bsdatum datetime NULL,
    bsekpreis numeric(15,2) NULL DEFAULT 0,
    bsrabatt numeric(15,2) NULL DEFAULT 0,
    bsudatum datetime NULL,
    bstext varchar(40) NULL DEFAULT '',
    bsbestdat datetime NULL,
    bsversend numeric(19,3) NULL DEFAULT 0,
    bsverpack numeric(19,3) NULL DEFAULT 0,
    bsversich numeric(19,3) NULL DEFAULT 0,
    bszb int NULL DEFAULT 0,
    bsteil bit NULL DEFAULT 0,
    bslief bit NULL DEFAULT 0,
    bsvartnr int NULL DEFAULT 0,
    bsversart varchar(70) NULL DEFAULT '',
    bsvanummer int NULL DEFAULT 0,
    bsranummer int NULL DEFAULT 0,
    bsstatkz varchar(1) NULL DEFAULT '',
    bsgara varchar(1) NULL DEFAULT '',
    bszusatzt varchar(max) NULL DEFAULT '',
    bswaehrung varchar(4) NULL DEFAULT '',
    bsukurs numeric(15,6) NULL DEFAULT 0,
    bsueinh numeric(15,6) NULL DEFAULT 0,
    bsmwstkz int NULL DEFAULT 0,
    bspalfdnr int NULL DEFAULT 0,
    bstextkund varchar(40) NULL DEFAULT '',
    bsohnesum bit NULL DEFAULT 0,
    bsohnepr bit NULL DEFAULT 0,
    bsrabdruck bit NULL DEFAULT 0,
    bsrabatt2 numeric(15,6) NULL DEFAULT 0,
    bslangfr bit NULL DEFAULT 0,
    bsprojekt varchar(60) NULL DEFAULT '',
    bsabnummer int NULL DEFAULT 0,
    bskoeink numeric(15,2) NULL DEFAULT 0,
    bskohand numeric(15,2) NULL DEFAULT 0,
    bskotest numeric(15,2) NULL DEFAULT 0,
    bskokost numeric(15,2) NULL DEFAULT 0,
    bsmandwaeh varchar(4) NULL DEFAULT '',
    bsbrbeleg bit NULL DEFAULT 0,
    bskodruck int NULL DEFAULT 0,
    bsmankey int NULL DEFAULT 0,
    bsonline bit NULL DEFAULT 0,
    bsprov numeric(15,2) NULL DEFAULT 0,
    wslock varchar(10) NULL DEFAULT '',
    bsmwstvers int NULL DEFAULT 0,
    bsmwstverp int NULL DEFAULT 0,
    bsmwstvrsi int NULL DEFAULT 0,
    bsbrutto numeric(15,2) NULL DEFAULT 0,
    bsmwst numeric(15,2) NULL DEFAULT 0,
    bsvkpreis numeric(15,2) NULL DEFAULT 0,
    bsapvers int NULL DEFAULT 0,
    bsaprech int NULL DEFAULT 0,
    bsapab int NULL DEFAULT 0,
    bsapdruck bit NULL DEFAULT 0,
    bsedatum datetime NULL,
    bsbelvers int NULL DEFAULT 0,
    bsgezahlt numeric(15,2) NULL DEFAULT 0,
    bsoffen varchar(1) NULL DEFAULT '',
    bsvorkasse int NULL DEFAULT 0,
    bshinweis varchar(max) NULL DEFAULT '',
    bsvorsatzt varchar(max) NULL DEFAULT '',
    bsforcast numeric(15,2) NULL DEFAULT 0,
    bsauto bit NULL DEFAULT 0,
    bsprio bit NULL DEFAULT 0,
    bssammstat varchar(1) NULL DEFAULT '',
    bsfaellig datetime NULL,
    bsfaelint datetime NULL,
    bsfaelsp datetime NULL,
    bsbnr varchar(1) NULL DEFAULT '',
    bsopk varchar(3) NULL DEFAULT '',
    bsmah1 datetime NULL,
    bsmah2 datetime NULL,
    bsmah3 datetime NULL,
    bsmah4 datetime NULL,
    bsmhgez1 numeric(15,2) NULL DEFAULT 0,
    bsmhgez2 numeric(15,2) NULL DEFAULT 0,
    bsmhgez3 numeric(15,2) NULL DEFAULT 0,
    bsmhgez4 numeric(15,2) NULL DEFAULT 0,
    bsmahnsp varchar(1) NULL DEFAULT '',
    bsstbear int NULL DEFAULT 0,
    bsstdatum datetime NULL,
    bsstorntxt varchar(max) NULL DEFAULT '',
    bsdrnummer int NULL DEFAULT 0,
    bsanz numeric(15,2) NULL DEFAULT 0,
    bsanznr int NULL DEFAULT 0,
    bsbar numeric(15,2) NULL DEFAULT 0,
    bsgegeben numeric(15,2) NULL DEFAULT 0,
    bsgutnr int NULL DEFAULT 0,
    bsgutschr numeric(15,2) NULL DEFAULT 0,
    bskarte1 numeric(15,2) NULL DEFAULT 0,
    bskarte2 numeric(15,2) NULL DEFAULT 0,
    bskarte3 numeric(15,2) NULL DEFAULT 0,
    bskarte4 numeric(15,2) NULL DEFAULT 0,
    bskarte5 numeric(15,2) NULL DEFAULT 0,
    bsknnummer int NULL DEFAULT 0,
    bsverknr int NULL DEFAULT 0,
    bsexpdat datetime NULL,
    bskasbeleg bit NULL DEFAULT 0,
    bswartzykl int NULL DEFAULT 0,
    bswartjahr int NULL DEFAULT 0,
    bswartper int NULL DEFAULT 0,
    bswartbel int NULL DEFAULT 0,
    bsbestnr varchar(40) NULL DEFAULT '',
    bsskproz numeric(15,2) NULL DEFAULT 0,
    bsskdatum datetime NULL,
    bsekpreis2 numeric(15,2) NULL DEFAULT 0,
    bskassbem varchar(20) NULL DEFAULT '',
    bssammpr int NULL DEFAULT 0,
    bssammls bit NULL DEFAULT 0,
    bsemenein int NULL DEFAULT 0,
    bsemenaus int NULL DEFAULT 0,
    bsustid varchar(15) NULL DEFAULT '',
    bspgffid int NULL DEFAULT 0,
    bspgcode varchar(50) NULL DEFAULT '',
    bssammkont bit NULL DEFAULT 0,
    bsanznum int NULL DEFAULT 0,
    bsanzbetr numeric(15,2) NULL DEFAULT 0,
    bssperr varchar(3) NULL DEFAULT '',
    bsebeltyp varchar(1) NULL DEFAULT '',
    bsebelnr int NULL DEFAULT 0,
    bskdtermin datetime NULL,
    bskdtermzt varchar(4) NULL DEFAULT '',
    bsbank int NULL DEFAULT 0,
    bsgema numeric(15,2) NULL DEFAULT 0,
    bsfrfrei bit NULL DEFAULT 0,
    bskoop numeric(15,6) NULL DEFAULT 0,
    bsendekd varchar(1) NULL DEFAULT '',
    bsendelf int NULL DEFAULT 0,
    bsgewicht numeric(15,3) NULL DEFAULT 0,
    bsenders bit NULL DEFAULT 0,
    bsfremdfin varchar(2) NULL DEFAULT '',
    bsversman bit NULL DEFAULT 0,
    bskoopkz varchar(4) NULL DEFAULT '',
    bsratzins numeric(15,2) NULL DEFAULT 0,
    bszahldat datetime NULL,
    bslimitdat datetime NULL,
    bskoopnr varchar(15) NULL DEFAULT '',
    bsendelfmn int NULL DEFAULT 0,
    bskdmankey int NULL DEFAULT 0,
    bsinco varchar(3) NULL DEFAULT '',
    bsincodet varchar(30) NULL DEFAULT '',
    bsekrein numeric(15,2) NULL DEFAULT 0,
    bsliefdat datetime NULL,
    bspgpoid tinyint NULL DEFAULT 0,
    bsdirekt varchar(1) NULL DEFAULT '',
    bscardnr varchar(20) NULL DEFAULT '',
    bscarddat datetime NULL,
    bsexpdst datetime NULL,
    bsfil varchar(10) NULL DEFAULT '',
    bszahlref varchar(40) NULL DEFAULT '',
    bsmnustid varchar(15) NULL DEFAULT '',
    bsmnustlkz varchar(3) NULL DEFAULT '',
    bselweg bit NULL DEFAULT 0,
    bsabhol bit NULL DEFAULT 0,
    bsrabattb numeric(15,3) NULL DEFAULT 0,
    bsmaut numeric(19,3) NULL DEFAULT 0,
    bsumwelt numeric(19,3) NULL DEFAULT 0,
    bsmwstmaut int NULL DEFAULT 0,
    bsmwstumw int NULL DEFAULT 0,
    bsabrsoll numeric(19,2) NULL DEFAULT 0,
    bsabrhaben numeric(19,2) NULL DEFAULT 0,
    bsrabtyp varchar(10) NULL DEFAULT '',
    bsrabproz numeric(9,2) NULL DEFAULT 0,
    bsopkdatum datetime NULL,
    bswerbkost bit NULL DEFAULT 0,
    bsextref1 varchar(50) NULL DEFAULT '',
    bsextref2 varchar(50) NULL DEFAULT '',
    bsextref3 varchar(50) NULL DEFAULT '',
    bskoopproz numeric(15,2) NULL DEFAULT 0,
    bskoopnurek int NULL DEFAULT 0,
    bszollwert numeric(15,2) NULL DEFAULT 0,
    bsimptext varchar(max) NULL DEFAULT '',
    bsimptyp varchar(10) NULL DEFAULT '',
    bsgs numeric(15,2) NULL DEFAULT 0,
    bsgsnr varchar(254) NULL DEFAULT '',
    bskdustid varchar(15) NULL DEFAULT '',
    bsvaustid varchar(15) NULL DEFAULT '',
    bskeinigl bit NULL DEFAULT 0,
    bsstfreikz int NULL DEFAULT 0,
    bselrgtyp int NULL DEFAULT 0,
    bselrgdat datetime NULL,
    bselrgstat varchar(1) NULL DEFAULT '',
    bsforckz varchar(5) NULL DEFAULT '',
    bshzahldat datetime NULL,
    bsdrbet numeric(15,2) NULL DEFAULT 0,
    bsdrabet numeric(15,2) NULL DEFAULT 0,
    bsdrkenn int NULL DEFAULT 0,
    bsrgdatum datetime NULL,
    bsustfrkalk int NULL DEFAULT 0,
    bsustfrcode varchar(254) NULL DEFAULT '',
    bsustfrman bit NULL DEFAULT 0,
    bsustfrbem varchar(254) NULL DEFAULT '',
    bsustfrei tinyint NULL DEFAULT 0,
    bsfbeltyp varchar(1) NULL DEFAULT '',
    bsfbelnr int NULL DEFAULT 0,
    bssondmwstid int NULL DEFAULT 0,
    bsausgherstnr bit NULL DEFAULT 0,
    bsleasing bit NULL DEFAULT 0,
    bsleasgeb numeric(15,2) NULL DEFAULT 0,
    bsleasmon int NULL DEFAULT 0,
    bsleasproz numeric(15,2) NULL DEFAULT 0,
    bsstatlvs varchar(1) NULL DEFAULT '',
    bsvshinw varchar(max) NULL DEFAULT '',
    bscoupon bit NULL DEFAULT 0,
    bswartvon datetime NULL,
    bswartbis datetime NULL,
    bswmkat varchar(40) NULL DEFAULT '',
    bsbelkz varchar(10) NULL DEFAULT '',
    bsangstat varchar(1) NULL DEFAULT '',
    bszusatzxml varchar(max) NULL DEFAULT '',
    bsbrversand numeric(15,2) NULL DEFAULT 0,
    bsfreigok int NULL DEFAULT 0,
    bsrabbetr numeric(9,2) NULL DEFAULT 0,
    bstanssid int NULL DEFAULT 0,
    bsbestzeit varchar(4) NULL DEFAULT '',
    bslifekz varchar(10) NULL DEFAULT '',
    bslifetermin datetime NULL,
    bsintkostv numeric(9,2) NULL DEFAULT 0,
    bsintkostp numeric(9,2) NULL DEFAULT 0,
    bsintkosts numeric(9,2) NULL DEFAULT 0,
    bsintkostm numeric(9,2) NULL DEFAULT 0,
    bsintkostu numeric(9,2) NULL DEFAULT 0,
    bsstornkz varchar(10) NULL DEFAULT '',
    bsustfernvk tinyint NULL DEFAULT 0,
    bstermstart datetime NULL,
    bstermfertig datetime NULL,
    bstermversand datetime NULL,
    bslangfrbem varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_rechkk PRIMARY KEY (bsbelid)
)
GO

-- entity RechnungsSteuer (garraTro/src/Models/Mention/RechnungsSteuer.cs:13)
CREATE TABLE dbo.rechkkmwst (
    xsatzid int NOT NULL IDENTITY(1,1),
    bmbelid int NULL DEFAULT 0,
    bmmwstid int NULL DEFAULT 0,
    bmvkpreis numeric(19,4) NULL DEFAULT 0,
    bmbrutto numeric(19,4) NULL DEFAULT 0,
    bmmwst numeric(19,4) NULL DEFAULT 0,
    bmustproz numeric(19,4) NULL DEFAULT 0,
    bmustlkz varchar(3) NULL DEFAULT '',
    bmrabattb numeric(19,4) NULL DEFAULT 0,
    bmversand numeric(19,4) NULL DEFAULT 0,
    CONSTRAINT PK_rechkkmwst PRIMARY KEY (xsatzid)
)
GO

-- writer DDWrechkp (pelveRel/src/DDWrite/DDWTab/DDWrechkp.cs:14); entity RechnungsPosition (garraTro/src/Models/Mention/RechnungsPosition.cs:19); bpsellout, bpsiprojxml from the statements at pelveRel/src/DorteRex/DDRForView/DDRVekdiffek2ek.cs:89
CREATE TABLE dbo.rechkp (
    xsatzid int NOT NULL IDENTITY(1,1),
    bpbeltyp varchar(1) NULL DEFAULT '',
    bpbelnr int NULL DEFAULT 0,
    bpposnr int NULL DEFAULT 0,
    bpekpreis numeric(15,2) NULL DEFAULT 0,
    bpvkpreis numeric(15,2) NULL DEFAULT 0,
    bpstueck numeric(15,3) NULL DEFAULT 0,
    bpprod varchar(1) NULL DEFAULT '',
    bprabatt numeric(15,6) NULL DEFAULT 0,
    bpreserv varchar(1) NULL DEFAULT '',
    bpgrund varchar(1) NULL DEFAULT '',
    bpmwst int NULL DEFAULT 0,
    bpmanummer int NULL DEFAULT 0,
    bptermin datetime NULL,
    bpptext varchar(max) NULL DEFAULT '',
    bpwaehrung varchar(4) NULL DEFAULT '',
    bpukurs numeric(15,6) NULL DEFAULT 0,
    bpueinh numeric(15,6) NULL DEFAULT 0,
    bpbestand numeric(15,3) NULL DEFAULT 0,
    bprepbest numeric(15,3) NULL DEFAULT 0,
    bprabatt2 numeric(15,6) NULL DEFAULT 0,
    bpkoeink numeric(15,2) NULL DEFAULT 0,
    bpkohand numeric(15,2) NULL DEFAULT 0,
    bpkotest numeric(15,2) NULL DEFAULT 0,
    bpkokost numeric(15,2) NULL DEFAULT 0,
    bpmandwaeh varchar(4) NULL DEFAULT '',
    bplager varchar(10) NULL DEFAULT '',
    bpeklager numeric(15,2) NULL DEFAULT 0,
    bpvkbrutt numeric(15,2) NULL DEFAULT 0,
    bpbelid int NULL DEFAULT 0,
    bpidnr int NULL DEFAULT 0,
    bpgrtyp varchar(1) NULL DEFAULT '',
    bpmankey int NULL DEFAULT 0,
    bpzusben varchar(150) NULL DEFAULT '',
    bptermindr datetime NULL,
    bpgrundgr varchar(1) NULL DEFAULT '',
    bpmgut numeric(15,3) NULL DEFAULT 0,
    bpubeltyp varchar(1) NULL DEFAULT '',
    bpubelnr int NULL DEFAULT 0,
    bpustatkz varchar(1) NULL DEFAULT '',
    bpaltern int NULL DEFAULT 0,
    bpekpreis2 numeric(15,2) NULL DEFAULT 0,
    bpbdatum datetime NULL,
    bpbzeit varchar(4) NULL DEFAULT '',
    bpvklim numeric(15,2) NULL DEFAULT 0,
    bptermlim datetime NULL,
    bpgema numeric(15,2) NULL DEFAULT 0,
    bpzuspos varchar(10) NULL DEFAULT '',
    bppvortext varchar(max) NULL DEFAULT '',
    bppueber varchar(max) NULL DEFAULT '',
    bpvlager varchar(10) NULL DEFAULT '',
    bpvmankey int NULL DEFAULT 0,
    bpvumbid int NULL DEFAULT 0,
    bpvtime datetime NULL,
    bpdistrib varchar(15) NULL DEFAULT '',
    bpbestnr varchar(20) NULL DEFAULT '',
    bpsammstat varchar(1) NULL DEFAULT '',
    bpkoop numeric(15,6) NULL DEFAULT 0,
    bpgara int NULL DEFAULT 0,
    bpzusatzrs varchar(max) NULL DEFAULT '',
    bpkundennr int NULL DEFAULT 0,
    bptime datetime NULL,
    bpstorno varchar(1) NULL DEFAULT '',
    bpptxtndr int NULL DEFAULT 0,
    bpurland varchar(40) NULL DEFAULT '',
    bpekrein numeric(15,2) NULL DEFAULT 0,
    bpaabelnr int NULL DEFAULT 0,
    bpfillager varchar(10) NULL DEFAULT '',
    bpfiltrst numeric(15,3) NULL DEFAULT 0,
    bparsuffix varchar(10) NULL DEFAULT '',
    bprabtyp varchar(50) NULL DEFAULT '',
    bprabproz numeric(9,2) NULL DEFAULT 0,
    bprabattb numeric(15,6) NULL DEFAULT 0,
    bplangfr int NULL DEFAULT 0,
    bpprojprkz varchar(50) NULL DEFAULT '',
    bpprojekt varchar(60) NULL DEFAULT '',
    bpabrbasis numeric(15,2) NULL DEFAULT 0,
    bpabrsoll numeric(15,2) NULL DEFAULT 0,
    bpabrhaben numeric(15,2) NULL DEFAULT 0,
    bpgridnr int NULL DEFAULT 0,
    bpgrposnr int NULL DEFAULT 0,
    bpbasisvk numeric(15,2) NULL DEFAULT 0,
    bpbasispr numeric(9,2) NULL DEFAULT 0,
    bpzollproz numeric(9,2) NULL DEFAULT 0,
    bpzollwert numeric(15,2) NULL DEFAULT 0,
    bpimptext varchar(254) NULL DEFAULT '',
    bphinweis varchar(254) NULL DEFAULT '',
    bpgrekproz numeric(15,2) NULL DEFAULT 0,
    bpgemafrei int NULL DEFAULT 0,
    bprabkz varchar(10) NULL DEFAULT '',
    bpsvkkz varchar(10) NULL DEFAULT '',
    bpbestnl numeric(15,3) NULL DEFAULT 0,
    bpuposnr int NULL DEFAULT 0,
    bphonsatz varchar(254) NULL DEFAULT '',
    bphonabr varchar(254) NULL DEFAULT '',
    bpgsbrtyp varchar(1) NULL DEFAULT '',
    bpposid varchar(36) NULL DEFAULT '',
    bpstatlvs varchar(1) NULL DEFAULT '',
    bpvshinw varchar(max) NULL DEFAULT '',
    bpkz1 varchar(10) NULL DEFAULT '',
    bpkz2 varchar(10) NULL DEFAULT '',
    bpkz3 varchar(10) NULL DEFAULT '',
    bpkz4 varchar(10) NULL DEFAULT '',
    bpvkzuroh numeric(15,3) NULL DEFAULT 0,
    bpvkzuleg numeric(15,3) NULL DEFAULT 0,
    bptauidnr int NULL DEFAULT 0,
    bphdnummer int NULL DEFAULT 0,
    bphinwfek varchar(254) NULL DEFAULT '',
    bpcoupdat varchar(50) NULL DEFAULT '',
    bpprojyy varchar(50) NULL DEFAULT '',
    bpzwsumtyp varchar(1) NULL DEFAULT '',
    bpzwsumbez varchar(254) NULL DEFAULT '',
    bpustfrei int NULL DEFAULT 0,
    bpzusatzxml varchar(max) NULL DEFAULT '',
    bpfreigok int NULL DEFAULT 0,
    bprabbetr numeric(9,2) NULL DEFAULT 0,
    bporderid varchar(50) NULL DEFAULT '',
    bplifergnr int NULL DEFAULT 0,
    bplifergpos int NULL DEFAULT 0,
    bpparpro int NULL DEFAULT 0,
    bpsellout numeric(15,2) NULL DEFAULT 0,
    bpsiprojxml varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_rechkp PRIMARY KEY (xsatzid)
)
GO

-- writer DDWrechkverpackf (pelveRel/src/DDWrite/DDWTab/DDWrechkverpackf.cs:12)
CREATE TABLE dbo.rechkverpackf (
    bvfsatzid int NOT NULL IDENTITY(1,1),
    bvfkpsatzid int NULL DEFAULT 0,
    bvftime datetime NULL DEFAULT GETDATE(),
    bvfbea int NULL DEFAULT 0,
    bvfuser varchar(40) NULL DEFAULT '',
    bvfbem varchar(254) NULL DEFAULT '',
    bvffehler varchar(6) NULL DEFAULT '',
    CONSTRAINT PK_rechkverpackf PRIMARY KEY (bvfsatzid)
)
GO

-- writer DDWrechlk (pelveRel/src/DDWrite/DDWTab/DDWrechlk.cs:9); lrbelid is the identity that DDFVliefrech.cs:1278 reads back with SCOPE_IDENTITY()
CREATE TABLE dbo.rechlk (
    lrbelid int NOT NULL IDENTITY(1,1),
    lrmankey int NULL DEFAULT 0,
    lrliefnr int NULL DEFAULT 0,
    lrbelegtyp varchar(1) NULL DEFAULT '',
    lrbelegnr varchar(36) NULL DEFAULT '',
    lrdatum datetime NULL,
    lrbeakz int NULL DEFAULT 0,
    lrbrutto numeric(15,2) NULL DEFAULT 0,
    lrkversand int NULL DEFAULT 0,
    lrversend numeric(15,2) NULL DEFAULT 0,
    lrverpack numeric(15,2) NULL DEFAULT 0,
    lrversich numeric(15,2) NULL DEFAULT 0,
    lrsktage int NULL DEFAULT 0,
    lrskproz numeric(15,2) NULL DEFAULT 0,
    lrfaellig datetime NULL,
    lroffen varchar(1) NULL DEFAULT '',
    lreingabe datetime NULL,
    lrgezahlt numeric(15,2) NULL DEFAULT 0,
    lrzahlbet numeric(15,2) NULL DEFAULT 0,
    lrzahlkenn int NULL DEFAULT 0,
    lropk varchar(3) NULL DEFAULT '',
    lrzahlung numeric(15,2) NULL DEFAULT 0,
    lrbnummer int NULL DEFAULT 0,
    lrzahltext varchar(40) NULL DEFAULT '',
    lrzahlbel varchar(15) NULL DEFAULT '',
    lrtext varchar(254) NULL DEFAULT '',
    lrbnr varchar(1) NULL DEFAULT '',
    lrstbear int NULL DEFAULT 0,
    lrstdatum datetime NULL,
    lrbem varchar(max) NULL DEFAULT '',
    lrzanummer int NULL DEFAULT 0,
    lrwaehrung varchar(4) NULL DEFAULT '',
    lrukurs numeric(15,6) NULL DEFAULT 0,
    lrueinh numeric(15,6) NULL DEFAULT 0,
    lrintbelnr int NULL DEFAULT 0,
    lrdrnummer int NULL DEFAULT 0,
    lrprojekt varchar(60) NULL DEFAULT '',
    lrmandwaeh varchar(4) NULL DEFAULT '',
    lrzbetwaeh varchar(4) NULL DEFAULT '',
    lrzbetkurs numeric(15,6) NULL DEFAULT 0,
    lrzbeteinh numeric(15,6) NULL DEFAULT 0,
    lrkversich int NULL DEFAULT 0,
    lrkverpack int NULL DEFAULT 0,
    wslock varchar(10) NULL DEFAULT '',
    lrmwst numeric(15,2) NULL DEFAULT 0,
    lrnetto numeric(15,2) NULL DEFAULT 0,
    lrexpdat datetime NULL,
    lrmwstvers int NULL DEFAULT 0,
    lrmwstverp int NULL DEFAULT 0,
    lrmwstvrsi int NULL DEFAULT 0,
    lrexpdst datetime NULL,
    lrhinweis varchar(200) NULL DEFAULT '',
    lrustdatum datetime NULL,
    lrzahldat datetime NULL,
    lrkrekto int NULL DEFAULT 0,
    lrfil varchar(10) NULL DEFAULT '',
    lrrevcharg int NULL DEFAULT 0,
    CONSTRAINT PK_rechlk PRIMARY KEY (lrbelid)
)
GO

-- entity WerkstattUmsatz (garraTro/src/Models/Mention/WerkstattUmsatz.cs:11); bweingnr, bwhist and bwsammrmanr as in bestw, which BfAbw.cs:324 copies from rechw and DDRVbsvkkopf.cs:827 searches
CREATE TABLE dbo.rechw (
    xsatzid int NOT NULL IDENTITY(1,1),
    bwmankey int NULL DEFAULT 0,
    bwbelid int NULL DEFAULT 0,
    bwbeltyp varchar(1) NULL DEFAULT '',
    bwbelnr int NULL DEFAULT 0,
    bwdatum datetime NULL,
    bwwszeit varchar(max) NULL DEFAULT '',
    bwwsname varchar(10) NULL DEFAULT '',
    bwausr int NULL DEFAULT 0,
    bwausrtyp varchar(1) NULL DEFAULT '',
    bweingnr varchar(25) NULL DEFAULT '',
    bwhist int NULL DEFAULT 0,
    bwsammrmanr varchar(20) NULL DEFAULT '',
    CONSTRAINT PK_rechw PRIMARY KEY (xsatzid)
)
GO

-- writer DDWrepben (pelveRel/src/DDWrite/DDWTab/DDWrepben.cs:9)
CREATE TABLE dbo.repben (
    rbnummer int NULL DEFAULT 0,
    rbmankey int NULL DEFAULT 0,
    rbsprach varchar(3) NULL DEFAULT '',
    rbgrnummer int NULL DEFAULT 0,
    rbtyp int NULL DEFAULT 0,
    rbben varchar(40) NULL DEFAULT '',
    rbactive bit NULL DEFAULT 0,
    rbstandard bit NULL DEFAULT 0,
    rbfrx varchar(20) NULL DEFAULT '',
    wslock varchar(10) NULL DEFAULT '',
    rbbeltyp varchar(40) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1),
    CONSTRAINT PK_repben PRIMARY KEY (xsatzid)
)
GO

-- writer DDWserien (pelveRel/src/DDWrite/DDWTab/DDWserien.cs:8)
CREATE TABLE dbo.serien (
    seserid int NOT NULL IDENTITY(1,1),
    sesernr varchar(40) NULL DEFAULT '',
    seidnr int NULL DEFAULT 0,
    selager varchar(10) NULL DEFAULT '',
    semankey int NULL DEFAULT 0,
    seaus bit NULL DEFAULT 0,
    sekltyp varchar(1) NULL DEFAULT '',
    sekdnummer int NULL DEFAULT 0,
    sebelid int NULL DEFAULT 0,
    sebeltyp varchar(1) NULL DEFAULT '',
    sebelnr int NULL DEFAULT 0,
    seposnr int NULL DEFAULT 0,
    sedatum datetime NULL,
    sezeit varchar(4) NULL DEFAULT '',
    sebea int NULL DEFAULT 0,
    selbeleg varchar(40) NULL DEFAULT '',
    sefremd int NULL DEFAULT 0,
    segarkenn varchar(3) NULL DEFAULT '',
    segarmon numeric(9,2) NULL DEFAULT 0,
    sestorno varchar(1) NULL DEFAULT '',
    sestdatum datetime NULL,
    sestzeit varchar(4) NULL DEFAULT '',
    sestname varchar(10) NULL DEFAULT '',
    sestbear int NULL DEFAULT 0,
    sestorntxt varchar(max) NULL DEFAULT '',
    seseridgr int NULL DEFAULT 0,
    sesernk int NULL DEFAULT 0,
    seserac numeric(15,3) NULL DEFAULT 0,
    sechargen bit NULL DEFAULT 0,
    semhdatum datetime NULL,
    sekztext varchar(5) NULL DEFAULT '',
    setext varchar(55) NULL DEFAULT '',
    seergmon int NULL DEFAULT 0,
    seergkenn varchar(3) NULL DEFAULT '',
    selfgmon int NULL DEFAULT 0,
    selfgkenn varchar(3) NULL DEFAULT '',
    seekredat datetime NULL,
    selfgadat datetime NULL,
    sehaunr varchar(40) NULL DEFAULT '',
    sebem1 varchar(254) NULL DEFAULT '',
    sebem2 varchar(254) NULL DEFAULT '',
    sebem3 varchar(254) NULL DEFAULT '',
    sebem4 varchar(254) NULL DEFAULT '',
    sebem5 varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_serien PRIMARY KEY (seserid)
)
GO

-- writer DDWserqual (pelveRel/src/DDWrite/DDWTab/DDWserqual.cs:13); cqbeltyp, cqbelnr and cqlpid as pelveRel/src/DorteRex/DDRForView/DDRVinchanzqual.cs reads them
CREATE TABLE dbo.serqual (
    cqidnr int NULL DEFAULT 0,
    cqcharge varchar(40) NULL DEFAULT '',
    cqmessnr int NULL DEFAULT 0,
    cqbez varchar(150) NULL DEFAULT '',
    cqwert varchar(100) NULL DEFAULT '',
    cqbea int NULL DEFAULT 0,
    xtime datetime NULL,
    xuser varchar(40) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1),
    cqbeltyp varchar(1) NULL DEFAULT '',
    cqbelnr int NULL DEFAULT 0,
    cqlpid int NULL DEFAULT 0,
    CONSTRAINT PK_serqual PRIMARY KEY (xsatzid)
)
GO

-- writer DDWstdtxtk (pelveRel/src/DDWrite/DDWTab/DDWstdtxtk.cs:4)
CREATE TABLE dbo.stdtxtk (
    txtitel varchar(40) NOT NULL DEFAULT '',
    tx varchar(max) NULL DEFAULT '',
    txtyp int NULL DEFAULT 0,
    txkz varchar(5) NULL DEFAULT '',
    txelgmon int NULL DEFAULT 0,
    txelgkenn varchar(3) NULL DEFAULT '',
    CONSTRAINT PK_stdtxtk PRIMARY KEY (txtitel)
)
GO

-- writer DDWstdtxtn (pelveRel/src/DDWrite/DDWTab/DDWstdtxtn.cs:11)
CREATE TABLE dbo.stdtxtn (
    txtitel varchar(40) NOT NULL DEFAULT '',
    tx varchar(max) NULL DEFAULT '',
    txtyp varchar(30) NULL DEFAULT '',
    txkz varchar(5) NULL DEFAULT '',
    txmankey int NULL DEFAULT 0,
    txkattable varchar(16) NULL DEFAULT '',
    CONSTRAINT PK_stdtxtn PRIMARY KEY (txtitel)
)
GO

-- writer DDWstdtxtp (pelveRel/src/DDWrite/DDWTab/DDWstdtxtp.cs:7)
CREATE TABLE dbo.stdtxtp (
    txtitel varchar(40) NOT NULL DEFAULT '',
    tx varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_stdtxtp PRIMARY KEY (txtitel)
)
GO

-- writer DDWstdtxts (pelveRel/src/DDWrite/DDWTab/DDWstdtxts.cs:7)
CREATE TABLE dbo.stdtxts (
    txtitel varchar(40) NOT NULL DEFAULT '',
    tx varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_stdtxts PRIMARY KEY (txtitel)
)
GO

-- writer DDWtestbest (pelveRel/src/DDWrite/DDWTab/DDWtestbest.cs:10)
CREATE TABLE dbo.testbest (
    tbidnr int NULL DEFAULT 0,
    tbmenge numeric(15,0) NULL DEFAULT 0,
    tbdatum datetime NULL,
    tbrdatum datetime NULL,
    tbbeakz int NULL DEFAULT 0,
    tbwszeit varchar(4) NULL DEFAULT '',
    tbnotizen varchar(max) NULL DEFAULT '',
    tbsatzid int NOT NULL IDENTITY(1,1),
    tbmankey int NULL DEFAULT 0,
    tbzeit varchar(4) NULL DEFAULT '',
    tbwsname varchar(10) NULL DEFAULT '',
    tbwsdatum datetime NULL,
    CONSTRAINT PK_testbest PRIMARY KEY (tbsatzid)
)
GO

-- writer DDWvebild (pelveRel/src/DDWrite/DDWTab/DDWvebild.cs:12); entity Bild (garraTro/src/Models/Mention/Bild.cs:10)
CREATE TABLE dbo.vebild (
    bilstammnr int NOT NULL DEFAULT 0,
    biltyp varchar(5) NOT NULL DEFAULT '',
    bilmankey int NOT NULL DEFAULT 0,
    bilauslink varchar(254) NULL DEFAULT '',
    bilext varchar(10) NULL DEFAULT '',
    bilpictval varchar(max) NULL DEFAULT '',
    bilkey2 int NULL DEFAULT 0,
    CONSTRAINT PK_vebild PRIMARY KEY (bilstammnr, biltyp, bilmankey)
)
GO

-- writer DDWvefavor (pelveRel/src/DDWrite/DDWTab/DDWvefavor.cs:10)
CREATE TABLE dbo.vefavor (
    xsatzid int NOT NULL IDENTITY(1,1),
    mfvkz varchar(10) NULL DEFAULT '',
    mfvart varchar(2) NULL DEFAULT '',
    mfvlink varchar(254) NULL DEFAULT '',
    mfvpicture varchar(254) NULL DEFAULT '',
    mfvtooltip varchar(254) NULL DEFAULT '',
    mfvnoaktiv tinyint NULL DEFAULT 0,
    mfvsepar int NULL DEFAULT 0,
    mfvalin varchar(2) NULL DEFAULT '',
    mfvsort int NULL DEFAULT 0,
    mfvflex int NULL DEFAULT 0,
    mfvwidth int NULL DEFAULT 0,
    mfvbottom tinyint NULL DEFAULT 0,
    CONSTRAINT PK_vefavor PRIMARY KEY (xsatzid)
)
GO

-- writer DDWveforms (pelveRel/src/DDWrite/DDWTab/DDWveforms.cs:11)
CREATE TABLE dbo.veforms (
    vfrwsname varchar(10) NOT NULL DEFAULT '',
    vfrformname varchar(254) NOT NULL DEFAULT '',
    vfrxml varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_veforms PRIMARY KEY (vfrwsname, vfrformname)
)
GO

-- entity VoreinstellungGlobal (garraTro/src/Models/Mention/VoreinstellungGlobal.cs:11)
CREATE TABLE dbo.veglobal (
    vgkey varchar(3) NOT NULL DEFAULT '',
    vglock varchar(10) NULL DEFAULT '',
    vg1 bit NULL DEFAULT 0,
    vg2 int NULL DEFAULT 0,
    vg3 varchar(254) NULL DEFAULT '',
    vg4 bit NULL DEFAULT 0,
    vg5 varchar(254) NULL DEFAULT '',
    vg6 bit NULL DEFAULT 0,
    vg7 bit NULL DEFAULT 0,
    vg8 int NULL DEFAULT 0,
    vg9 int NULL DEFAULT 0,
    vg10 bit NULL DEFAULT 0,
    vg11 bit NULL DEFAULT 0,
    vg12 int NULL DEFAULT 0,
    vg13 int NULL DEFAULT 0,
    vg14 bit NULL DEFAULT 0,
    vg15 bit NULL DEFAULT 0,
    vg16 bit NULL DEFAULT 0,
    vg17 bit NULL DEFAULT 0,
    vg18 int NULL DEFAULT 0,
    vg19 int NULL DEFAULT 0,
    vg20 numeric(19,4) NULL DEFAULT 0,
    vg21 numeric(19,4) NULL DEFAULT 0,
    vg22 bit NULL DEFAULT 0,
    vg23 bit NULL DEFAULT 0,
    vg24 int NULL DEFAULT 0,
    vg25 varchar(254) NULL DEFAULT '',
    vg334 bit NULL DEFAULT 0,
    vg335 bit NULL DEFAULT 0,
    vg336 bit NULL DEFAULT 0,
    vg337 bit NULL DEFAULT 0,
    vg338 bit NULL DEFAULT 0,
    vg339 bit NULL DEFAULT 0,
    vg341 bit NULL DEFAULT 0,
    vg342 bit NULL DEFAULT 0,
    vg343 bit NULL DEFAULT 0,
    vg344 bit NULL DEFAULT 0,
    vg345 bit NULL DEFAULT 0,
    vg346 bit NULL DEFAULT 0,
    vg347 bit NULL DEFAULT 0,
    vg348 bit NULL DEFAULT 0,
    vg349 bit NULL DEFAULT 0,
    vg350 bit NULL DEFAULT 0,
    vg351 bit NULL DEFAULT 0,
    vg352 bit NULL DEFAULT 0,
    vg353 bit NULL DEFAULT 0,
    vg354 bit NULL DEFAULT 0,
    vg355 bit NULL DEFAULT 0,
    vg356 bit NULL DEFAULT 0,
    vg357 bit NULL DEFAULT 0,
    vg358 bit NULL DEFAULT 0,
    vg359 bit NULL DEFAULT 0,
    vg360 bit NULL DEFAULT 0,
    vg333 int NULL DEFAULT 0,
    vg636 bit NULL DEFAULT 0,
    vg806 varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_veglobal PRIMARY KEY (vgkey)
)
GO

-- writer DDWvekontmenu (pelveRel/src/DDWrite/DDWTab/DDWvekontmenu.cs:10)
CREATE TABLE dbo.vekontmenu (
    xsatzid int NOT NULL IDENTITY(1,1),
    mtxkz varchar(10) NULL DEFAULT '',
    mtxart varchar(2) NULL DEFAULT '',
    mtxlink varchar(254) NULL DEFAULT '',
    mtxcaption varchar(254) NULL DEFAULT '',
    mtxnoaktiv tinyint NULL DEFAULT 0,
    mtxsort int NULL DEFAULT 0,
    CONSTRAINT PK_vekontmenu PRIMARY KEY (xsatzid)
)
GO

-- writer DDWvemandlagadr (pelveRel/src/DDWrite/DDWTab/DDWvemandlagadr.cs:9)
CREATE TABLE dbo.vemandlagadr (
    vallager varchar(10) NOT NULL DEFAULT '',
    valmankey int NOT NULL DEFAULT 0,
    vallfdnr int NOT NULL DEFAULT 0,
    vallagadr int NULL DEFAULT 0,
    vallagvart int NULL DEFAULT 0,
    CONSTRAINT PK_vemandlagadr PRIMARY KEY (vallager, valmankey, vallfdnr)
)
GO

-- writer DDWveorga (pelveRel/src/DDWrite/DDWTab/DDWveorga.cs:8)
CREATE TABLE dbo.veorga (
    ornummer int NOT NULL DEFAULT 0,
    oraukt int NULL DEFAULT 0,
    orbez varchar(40) NULL DEFAULT '',
    oruser varchar(50) NULL DEFAULT '',
    orpass varchar(50) NULL DEFAULT '',
    orurl varchar(500) NULL DEFAULT '',
    orsetstat int NULL DEFAULT 0,
    orvkpreis1 int NULL DEFAULT 0,
    orvkpreis2 int NULL DEFAULT 0,
    orvkpreis3 int NULL DEFAULT 0,
    orvkpreis4 int NULL DEFAULT 0,
    orvkpreis5 int NULL DEFAULT 0,
    orvkpreis6 int NULL DEFAULT 0,
    oropptext int NULL DEFAULT 0,
    ornamehand int NULL DEFAULT 0,
    orkundkat varchar(15) NULL DEFAULT '',
    orabpid varchar(50) NULL DEFAULT '',
    orabppa varchar(50) NULL DEFAULT '',
    orvkpreis int NULL DEFAULT 0,
    orkateg int NULL DEFAULT 0,
    orkattext int NULL DEFAULT 0,
    oraraidnr int NULL DEFAULT 0,
    ormaximsiz int NULL DEFAULT 0,
    orek2asvk int NULL DEFAULT 0,
    ordownint int NULL DEFAULT 0,
    orupliact int NULL DEFAULT 0,
    oruplisiz int NULL DEFAULT 0,
    orculiact int NULL DEFAULT 0,
    orculisiz int NULL DEFAULT 0,
    oruploint int NULL DEFAULT 0,
    orodliact int NULL DEFAULT 0,
    orodlisiz int NULL DEFAULT 0,
    ornpliact int NULL DEFAULT 0,
    ornplisiz int NULL DEFAULT 0,
    orupquint int NULL DEFAULT 0,
    orquliact int NULL DEFAULT 0,
    orqulisiz int NULL DEFAULT 0,
    orbestbea int NULL DEFAULT 0,
    orhttpcfg int NULL DEFAULT 0,
    orkonst1 varchar(40) NULL DEFAULT '',
    orkonst2 varchar(40) NULL DEFAULT '',
    orkonst3 varchar(40) NULL DEFAULT '',
    orkonst4 varchar(40) NULL DEFAULT '',
    orkonst5 varchar(40) NULL DEFAULT '',
    orbezug1 int NULL DEFAULT 0,
    orbezug2 int NULL DEFAULT 0,
    orbezug3 int NULL DEFAULT 0,
    orzusatzt int NULL DEFAULT 0,
    orhinweis int NULL DEFAULT 0,
    orautozb int NULL DEFAULT 0,
    orautova int NULL DEFAULT 0,
    orgruppen int NULL DEFAULT 0,
    orkoop int NULL DEFAULT 0,
    orvk4dec int NULL DEFAULT 0,
    orautor int NULL DEFAULT 0,
    orempfvk int NULL DEFAULT 0,
    orempfbr int NULL DEFAULT 0,
    orkundbea int NULL DEFAULT 0,
    orvorgvorl int NULL DEFAULT 0,
    orpaymint int NULL DEFAULT 0,
    orkundansp int NULL DEFAULT 0,
    orwvorvk int NULL DEFAULT 0,
    orsazuoael int NULL DEFAULT 0,
    orbssperr varchar(3) NULL DEFAULT '',
    orxtprodid int NULL DEFAULT 0,
    orstkdvart int NULL DEFAULT 0,
    orsprnofi int NULL DEFAULT 0,
    orsprkenn varchar(2) NULL DEFAULT '',
    oronlkat int NULL DEFAULT 0,
    oraelspe int NULL DEFAULT 0,
    orarliefzt int NULL DEFAULT 0,
    orabvart int NULL DEFAULT 0,
    orstdva int NULL DEFAULT 0,
    orupodint int NULL DEFAULT 0,
    orlagerman int NULL DEFAULT 0,
    orlagerstd varchar(250) NULL DEFAULT '',
    orlagerall int NULL DEFAULT 0,
    orsetkund int NULL DEFAULT 0,
    ororderlag varchar(10) NULL DEFAULT '',
    orupprint int NULL DEFAULT 0,
    ormandant int NULL DEFAULT 0,
    orbsteil int NULL DEFAULT 0,
    orkdzbvart int NULL DEFAULT 0,
    oroaftrbst int NULL DEFAULT 0,
    orvkproz1 numeric(15,0) NULL DEFAULT 0,
    orvkproz2 numeric(15,0) NULL DEFAULT 0,
    orvkproz3 numeric(15,0) NULL DEFAULT 0,
    orvkproz4 numeric(15,0) NULL DEFAULT 0,
    orvkproz5 numeric(15,0) NULL DEFAULT 0,
    orvkproz6 numeric(15,0) NULL DEFAULT 0,
    orshopid varchar(10) NULL DEFAULT '',
    orimportael int NULL DEFAULT 0,
    orimportaelbestand int NULL DEFAULT 0,
    orimportaelsrcfrompos int NULL DEFAULT 0,
    orimportaelsrcfromprl int NULL DEFAULT 0,
    orimportaelsrcfromprldistrib varchar(24) NULL DEFAULT '',
    orimportaelsrcfromprlcheapest int NULL DEFAULT 0,
    orrab int NULL DEFAULT 0,
    oronlartkat int NULL DEFAULT 0,
    ormvers int NULL DEFAULT 0,
    orimportaelinsertxsell int NULL DEFAULT 0,
    orimportael_itscope int NULL DEFAULT 0,
    orzielland varchar(3) NULL DEFAULT '',
    orlandspr int NULL DEFAULT 0,
    orgruppen2 int NULL DEFAULT 0,
    orversint int NULL DEFAULT 0,
    oruseitscopews int NULL DEFAULT 0,
    orziellandwaeh varchar(8) NULL DEFAULT '',
    orziellandaktiv int NULL DEFAULT 0,
    oronlint int NULL DEFAULT 0,
    orkatint int NULL DEFAULT 0,
    orartstatusbestand int NULL DEFAULT 0,
    orkatstatusbestand int NULL DEFAULT 0,
    orxslt_ael_aktiv int NULL DEFAULT 0,
    orxslt_ael_pro_kat_aktiv int NULL DEFAULT 0,
    orxslt_ael_requesttemplate varchar(max) NULL DEFAULT '',
    orxslt_ael_responsetemplate varchar(max) NULL DEFAULT '',
    orxslt_ael_srctype int NULL DEFAULT 0,
    orxslt_ael_outputdir varchar(260) NULL DEFAULT '',
    orxslt_ael_outputformatfn varchar(64) NULL DEFAULT '',
    orxslt_kat_aktiv int NULL DEFAULT 0,
    orxslt_kat_requesttemplate varchar(max) NULL DEFAULT '',
    orxslt_kat_responsetemplate varchar(max) NULL DEFAULT '',
    orxslt_kat_srctype int NULL DEFAULT 0,
    orxslt_kat_outputdir varchar(260) NULL DEFAULT '',
    orxslt_ze_aktiv int NULL DEFAULT 0,
    orxslt_ze_requesttemplate varchar(max) NULL DEFAULT '',
    orxslt_ze_responsetemplate varchar(max) NULL DEFAULT '',
    orxslt_ze_srctype int NULL DEFAULT 0,
    orxslt_ze_outputdir varchar(260) NULL DEFAULT '',
    orxslt_ze_outputformatfn varchar(64) NULL DEFAULT '',
    orxslt_vers_aktiv int NULL DEFAULT 0,
    orxslt_vers_requesttemplate varchar(max) NULL DEFAULT '',
    orxslt_vers_responsetemplate varchar(max) NULL DEFAULT '',
    orxslt_vers_srctype int NULL DEFAULT 0,
    orxslt_vers_outputdir varchar(260) NULL DEFAULT '',
    orxslt_vers_outputformatfn varchar(64) NULL DEFAULT '',
    orxslt_trans_aktiv int NULL DEFAULT 0,
    orxslt_trans_requesttemplate varchar(max) NULL DEFAULT '',
    orxslt_trans_responsetemplate varchar(max) NULL DEFAULT '',
    orxslt_trans_srctype int NULL DEFAULT 0,
    orxslt_trans_outputdir varchar(260) NULL DEFAULT '',
    orxslt_trans_outputformatfn varchar(64) NULL DEFAULT '',
    orxslt_ael_reqtemplatepre varchar(max) NULL DEFAULT '',
    orxslt_ael_resptemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_ael_resptemplatepre varchar(max) NULL DEFAULT '',
    orxslt_ael_reqtemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_kat_reqtemplatepre varchar(max) NULL DEFAULT '',
    orxslt_kat_resptemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_kat_resptemplatepre varchar(max) NULL DEFAULT '',
    orxslt_kat_reqtemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_ze_reqtemplatepre varchar(max) NULL DEFAULT '',
    orxslt_ze_resptemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_ze_resptemplatepre varchar(max) NULL DEFAULT '',
    orxslt_ze_reqtemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_vers_reqtemplatepre varchar(max) NULL DEFAULT '',
    orxslt_vers_resptemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_vers_resptemplatepre varchar(max) NULL DEFAULT '',
    orxslt_vers_reqtemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_trans_reqtemplatepre varchar(max) NULL DEFAULT '',
    orxslt_trans_resptemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_trans_resptemplatepre varchar(max) NULL DEFAULT '',
    orxslt_trans_reqtemplatesuf varchar(max) NULL DEFAULT '',
    orxslt_ael_pro_kat_kat int NULL DEFAULT 0,
    orkollekt int NULL DEFAULT 0,
    ordealer int NULL DEFAULT 0,
    orshipgr varchar(254) NULL DEFAULT '',
    ordiscon int NULL DEFAULT 0,
    orcatalog int NULL DEFAULT 0,
    orabcode varchar(20) NULL DEFAULT '',
    orabimag int NULL DEFAULT 0,
    orabipath varchar(254) NULL DEFAULT '',
    ortranzb int NULL DEFAULT 0,
    ortranva int NULL DEFAULT 0,
    orupkdint int NULL DEFAULT 0,
    orabarlvl int NULL DEFAULT 0,
    orabarlvo int NULL DEFAULT 0,
    orabauctq int NULL DEFAULT 0,
    orkompzus int NULL DEFAULT 0,
    orohnevor int NULL DEFAULT 0,
    orabdlfil int NULL DEFAULT 0,
    ornoupdad int NULL DEFAULT 0,
    orfilzuo int NULL DEFAULT 0,
    oruplnint int NULL DEFAULT 0,
    orrefitsc int NULL DEFAULT 0,
    orgrundpr int NULL DEFAULT 0,
    orgrundst int NULL DEFAULT 0,
    orgrundtm varchar(30) NULL DEFAULT '',
    orgrundfi varchar(254) NULL DEFAULT '',
    orurlpost int NULL DEFAULT 0,
    orkundonl int NULL DEFAULT 0,
    orkundpw int NULL DEFAULT 0,
    orbestctr int NULL DEFAULT 0,
    oralbestnr int NULL DEFAULT 0,
    orvkkomp int NULL DEFAULT 0,
    orimpfor int NULL DEFAULT 0,
    orimpkkat int NULL DEFAULT 0,
    orlterpos int NULL DEFAULT 0,
    oraimintv int NULL DEFAULT 0,
    oraiqordn varchar(254) NULL DEFAULT '',
    oraizordn varchar(254) NULL DEFAULT '',
    oraimfpra varchar(20) NULL DEFAULT '',
    oraimfend varchar(10) NULL DEFAULT '',
    orikonst1 varchar(40) NULL DEFAULT '',
    orikonst2 varchar(40) NULL DEFAULT '',
    orikonst3 varchar(40) NULL DEFAULT '',
    orikonst4 varchar(40) NULL DEFAULT '',
    orikonst5 varchar(40) NULL DEFAULT '',
    oribezug1 int NULL DEFAULT 0,
    oribezug2 int NULL DEFAULT 0,
    oribezug3 int NULL DEFAULT 0,
    orizusatzt int NULL DEFAULT 0,
    orihinweis int NULL DEFAULT 0,
    orkonst6 varchar(40) NULL DEFAULT '',
    orkonst7 varchar(40) NULL DEFAULT '',
    orkonst8 varchar(40) NULL DEFAULT '',
    orikonst6 varchar(40) NULL DEFAULT '',
    orikonst7 varchar(40) NULL DEFAULT '',
    orikonst8 varchar(40) NULL DEFAULT '',
    orextref1 int NULL DEFAULT 0,
    orextref2 int NULL DEFAULT 0,
    orextref3 int NULL DEFAULT 0,
    oriextref1 int NULL DEFAULT 0,
    oriextref2 int NULL DEFAULT 0,
    oriextref3 int NULL DEFAULT 0,
    orababk int NULL DEFAULT 0,
    orababg int NULL DEFAULT 0,
    orabauk int NULL DEFAULT 0,
    orabxtc int NULL DEFAULT 0,
    orbuvbint int NULL DEFAULT 0,
    orbuvrint int NULL DEFAULT 0,
    orbuliact int NULL DEFAULT 0,
    orbulisiz int NULL DEFAULT 0,
    ormaxpdfs int NULL DEFAULT 0,
    orpdfuplo int NULL DEFAULT 0,
    orbuvadat varchar(254) NULL DEFAULT '',
    orbuvabel int NULL DEFAULT 0,
    orbuvbdat varchar(254) NULL DEFAULT '',
    orbuvbbel int NULL DEFAULT 0,
    orbuvfdat varchar(254) NULL DEFAULT '',
    orbuvfbel int NULL DEFAULT 0,
    orbuvmdat varchar(254) NULL DEFAULT '',
    orbuvmbel int NULL DEFAULT 0,
    orsprazuo int NULL DEFAULT 0,
    orupdkdpr int NULL DEFAULT 0,
    orintkund int NULL DEFAULT 0,
    orzubopt int NULL DEFAULT 0,
    ornamsub int NULL DEFAULT 0,
    orcompnet int NULL DEFAULT 0,
    orzubueb int NULL DEFAULT 0,
    oretkateg varchar(10) NULL DEFAULT '',
    orsprastd varchar(3) NULL DEFAULT '',
    orimp3kdn int NULL DEFAULT 0,
    orxslt_kat_outputformatfn varchar(64) NULL DEFAULT '',
    CONSTRAINT PK_veorga PRIMARY KEY (ornummer)
)
GO

-- writer DDWvepprun (pelveRel/src/DDWrite/DDWTab/DDWvepprun.cs:7)
CREATE TABLE dbo.vepprun (
    aupid int NOT NULL DEFAULT 0,
    aumankey int NOT NULL DEFAULT 0,
    auwaehrung varchar(4) NOT NULL DEFAULT '',
    auarta tinyint NULL DEFAULT 0,
    audeza int NULL DEFAULT 0,
    auzahla numeric(15,2) NULL DEFAULT 0,
    auricha tinyint NULL DEFAULT 0,
    auarte tinyint NULL DEFAULT 0,
    audeze int NULL DEFAULT 0,
    auzahle numeric(15,2) NULL DEFAULT 0,
    auriche tinyint NULL DEFAULT 0,
    auartl tinyint NULL DEFAULT 0,
    audezl int NULL DEFAULT 0,
    auzahll numeric(15,2) NULL DEFAULT 0,
    aurichl tinyint NULL DEFAULT 0,
    auartg tinyint NULL DEFAULT 0,
    audezg int NULL DEFAULT 0,
    auzahlg numeric(15,2) NULL DEFAULT 0,
    aurichg tinyint NULL DEFAULT 0,
    CONSTRAINT PK_vepprun PRIMARY KEY (aupid, aumankey, auwaehrung)
)
GO

-- writer DDWveprpar (pelveRel/src/DDWrite/DDWTab/DDWveprpar.cs:12)
CREATE TABLE dbo.veprpar (
    aapid int NOT NULL DEFAULT 0,
    aamankey int NOT NULL DEFAULT 0,
    aaorder int NULL DEFAULT 0,
    aapbez varchar(10) NULL DEFAULT '',
    aapbem varchar(80) NULL DEFAULT '',
    aapbrucalc bit NULL DEFAULT 0,
    aappreka numeric(5,2) NULL DEFAULT 0,
    aappreke numeric(5,2) NULL DEFAULT 0,
    aapprekl numeric(5,2) NULL DEFAULT 0,
    aapprekg numeric(5,2) NULL DEFAULT 0,
    aapstafrab bit NULL DEFAULT 0,
    aapformel varchar(254) NULL DEFAULT '',
    aapvkstp1 numeric(5,2) NULL DEFAULT 0,
    aapvkstp2 numeric(5,2) NULL DEFAULT 0,
    aapvkstp3 numeric(5,2) NULL DEFAULT 0,
    aapvkstp4 numeric(5,2) NULL DEFAULT 0,
    aapvkstp5 numeric(5,2) NULL DEFAULT 0,
    aapvkstp6 numeric(5,2) NULL DEFAULT 0,
    aapvkstp7 numeric(5,2) NULL DEFAULT 0,
    aapvkstp8 numeric(5,2) NULL DEFAULT 0,
    aapvkstp9 numeric(5,2) NULL DEFAULT 0,
    aapvkstp10 numeric(5,2) NULL DEFAULT 0,
    aapwarnroh numeric(5,2) NULL DEFAULT 0,
    aapmaxnach numeric(5,2) NULL DEFAULT 0,
    aapidkun int NULL DEFAULT 0,
    aapidavk int NULL DEFAULT 0,
    aapidmit int NULL DEFAULT 0,
    aaprohfarb int NULL DEFAULT 0,
    CONSTRAINT PK_veprpar PRIMARY KEY (aapid, aamankey)
)
GO

-- entity SuchFeldVoreinstellung (garraTro/src/Models/Mention/SuchFeldVoreinstellung.cs:11)
CREATE TABLE dbo.vesuch (
    xsatzid int NOT NULL IDENTITY(1,1),
    vstyp int NULL DEFAULT 0,
    vsid int NULL DEFAULT 0,
    vssort int NULL DEFAULT 0,
    vsmankey int NULL DEFAULT 0,
    CONSTRAINT PK_vesuch PRIMARY KEY (xsatzid)
)
GO

-- writer DDWvetexte (pelveRel/src/DDWrite/DDWTab/DDWvetexte.cs:14)
CREATE TABLE dbo.vetexte (
    vekey varchar(3) NOT NULL DEFAULT '',
    vetextbez varchar(30) NULL DEFAULT '',
    vetitel varchar(30) NULL DEFAULT '',
    vetext varchar(max) NULL DEFAULT '',
    vemankey int NOT NULL DEFAULT 0,
    vesprach varchar(3) NOT NULL DEFAULT '',
    CONSTRAINT PK_vetexte PRIMARY KEY (vekey, vemankey, vesprach)
)
GO

-- entity Mandantenberechtigung (garraTro/src/Models/Mention/Mandantenberechtigung.cs:10)
CREATE TABLE dbo.vevema (
    xsatzid int NOT NULL IDENTITY(1,1),
    vmmankey int NULL DEFAULT 0,
    vmkenn1 varbinary(max) NULL,
    CONSTRAINT PK_vevema PRIMARY KEY (xsatzid)
)
GO

-- writer DDWvevezb (pelveRel/src/DDWrite/DDWTab/DDWvevezb.cs:3)
CREATE TABLE dbo.vevezb (
    vymenu1 varchar(254) NULL DEFAULT '',
    vymenu2 varchar(254) NULL DEFAULT '',
    vymenu3 varchar(254) NULL DEFAULT '',
    vymenu4 varchar(254) NULL DEFAULT '',
    wslock varchar(10) NULL DEFAULT '',
    vymain varchar(254) NULL DEFAULT '',
    vyfina varchar(254) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1),
    vykenn1 varbinary(255) NULL DEFAULT 0x,
    vykenn2 varbinary(255) NULL DEFAULT 0x,
    vykenn3 varbinary(255) NULL DEFAULT 0x,
    vykenn4 varbinary(255) NULL DEFAULT 0x,
    vykenn5 varbinary(255) NULL DEFAULT 0x,
    CONSTRAINT PK_vevezb PRIMARY KEY (xsatzid)
)
GO

-- entity Bearbeitereinstellung (garraTro/src/Models/Mention/garraTro.Models.Mention.Bearbeitereinstellung.cs:13)
CREATE TABLE dbo.vews (
    wsid int NOT NULL IDENTITY(1,1),
    wsmankey int NULL DEFAULT 0,
    wsarray varchar(max) NULL DEFAULT '',
    wsname varchar(max) NULL DEFAULT '',
    wsvalue varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_vews PRIMARY KEY (wsid)
)
GO

-- writer DDWvewws (pelveRel/src/DDWrite/DDWTab/DDWvewws.cs:3); entity Voreinstellung (garraTro/src/Models/Mention/Voreinstellung.cs:16)
CREATE TABLE dbo.vewws (
    xsatzid int NOT NULL IDENTITY(1,1),
    vwmankey int NOT NULL DEFAULT 0,
    vwarray varchar(7) NOT NULL DEFAULT '',
    vwid int NOT NULL DEFAULT 0,
    vwtyp varchar(1) NULL DEFAULT '',
    vwvalue varchar(4000) NULL DEFAULT '',
    CONSTRAINT PK_vewws PRIMARY KEY (vwmankey, vwarray, vwid)
)
GO

-- writer DDWvkrabatt (pelveRel/src/DDWrite/DDWTab/DDWvkrabatt.cs:14)
CREATE TABLE dbo.vkrabatt (
    vrsatzid int NOT NULL IDENTITY(1,1),
    vrmankey int NOT NULL DEFAULT 0,
    vrkdmankey int NOT NULL DEFAULT 0,
    vrkdnummer int NULL DEFAULT 0,
    vrkdkat varchar(15) NULL DEFAULT '',
    vrarkat varchar(10) NULL DEFAULT '',
    vrwaehrung varchar(4) NULL DEFAULT '',
    vrproz numeric(15,2) NULL DEFAULT 0,
    vrbetrag numeric(15,2) NULL DEFAULT 0,
    vrabsolut int NULL DEFAULT 0,
    vrnotizen varchar(max) NULL DEFAULT '',
    vrtyp varchar(1) NULL DEFAULT '',
    vrdatumv datetime NULL,
    vrdatumb datetime NULL,
    vrpreiskz int NULL DEFAULT 0,
    vrkzselekt varchar(6) NULL DEFAULT '',
    vrkrabatt int NULL DEFAULT 0,
    vrbrutto bit NULL DEFAULT 0,
    vridnr int NULL DEFAULT 0,
    vrprkzneu int NULL DEFAULT 0,
    vrstueck numeric(15,3) NULL DEFAULT 0,
    vrkoopkz varchar(4) NULL DEFAULT '',
    vrvkproz numeric(15,2) NULL DEFAULT 0,
    vrektyp varchar(1) NULL DEFAULT '',
    vrlandkz varchar(3) NULL DEFAULT '',
    vrprojekt varchar(60) NULL DEFAULT '',
    vrek2betr numeric(15,2) NULL DEFAULT 0,
    vrek2proz numeric(15,2) NULL DEFAULT 0,
    vrek2typ varchar(1) NULL DEFAULT '',
    vrabrbasis numeric(15,2) NULL DEFAULT 0,
    vruser varchar(20) NULL DEFAULT '',
    updtime datetime NULL,
    vrkz varchar(50) NULL DEFAULT '',
    vrsource varchar(1) NULL DEFAULT '',
    vrvanummer int NULL DEFAULT 0,
    vrapvers int NULL DEFAULT 0,
    vrbewstk numeric(15,3) NULL DEFAULT 0,
    CONSTRAINT PK_vkrabatt PRIMARY KEY (vrsatzid, vrmankey, vrkdmankey)
)
GO

-- writer DDWvsgpastd (pelveRel/src/DDWrite/DDWTab/DDWvsgpastd.cs:9)
CREATE TABLE dbo.vsgpastd (
    gpadgew numeric(15,2) NOT NULL DEFAULT 0,
    gpadgeb numeric(15,2) NULL DEFAULT 0,
    gpadeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vsgpastd PRIMARY KEY (gpadgew)
)
GO

-- writer DDWvsgptaus (pelveRel/src/DDWrite/DDWTab/DDWvsgptaus.cs:10)
CREATE TABLE dbo.vsgptaus (
    gtlandkz varchar(3) NOT NULL DEFAULT '',
    gtzone int NOT NULL DEFAULT 0,
    gtgewicht numeric(15,2) NOT NULL DEFAULT 0,
    gtbetrag numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vsgptaus PRIMARY KEY (gtlandkz, gtzone, gtgewicht)
)
GO

-- writer DDWvsgpzaus (pelveRel/src/DDWrite/DDWTab/DDWvsgpzaus.cs:10)
CREATE TABLE dbo.vsgpzaus (
    gzlandkz varchar(3) NOT NULL DEFAULT '',
    gzplzv varchar(10) NOT NULL DEFAULT '',
    gzplzb varchar(10) NOT NULL DEFAULT '',
    gzzone int NULL DEFAULT 0,
    CONSTRAINT PK_vsgpzaus PRIMARY KEY (gzlandkz, gzplzv, gzplzb)
)
GO

-- writer DDWvstabxxx (pelveRel/src/DDWrite/DDWTab/DDWvstabxxx.cs:9)
CREATE TABLE dbo.vstabxxx (
    xxnr int NOT NULL DEFAULT 0,
    xxverskdnr varchar(10) NULL DEFAULT '',
    xxverstyp varchar(50) NULL DEFAULT '',
    xxurl varchar(254) NULL DEFAULT '',
    xxpaknr int NULL DEFAULT 0,
    xxxnnbel int NULL DEFAULT 0,
    xxxnnbetr numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vstabxxx PRIMARY KEY (xxnr)
)
GO

-- writer DDWvstofabn (pelveRel/src/DDWrite/DDWTab/DDWvstofserv.cs:66)
CREATE TABLE dbo.vstofabn (
    tofdgew numeric(15,2) NOT NULL DEFAULT 0,
    tofdgeb numeric(15,2) NULL DEFAULT 0,
    tofdeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstofabn PRIMARY KEY (tofdgew)
)
GO

-- writer DDWvstofaus (pelveRel/src/DDWrite/DDWTab/DDWvstofaus.cs:10)
CREATE TABLE dbo.vstofaus (
    tofagland varchar(3) NOT NULL DEFAULT '',
    tofaggew numeric(15,2) NOT NULL DEFAULT 0,
    tofaggeb numeric(15,2) NULL DEFAULT 0,
    tofageinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstofaus PRIMARY KEY (tofagland, tofaggew)
)
GO

-- writer DDWvstofdir (pelveRel/src/DDWrite/DDWTab/DDWvstofserv.cs:76)
CREATE TABLE dbo.vstofdir (
    tofdgew numeric(15,2) NOT NULL DEFAULT 0,
    tofdgeb numeric(15,2) NULL DEFAULT 0,
    tofdeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstofdir PRIMARY KEY (tofdgew)
)
GO

-- writer DDWvstoffru (pelveRel/src/DDWrite/DDWTab/DDWvstofserv.cs:56)
CREATE TABLE dbo.vstoffru (
    tofdgew numeric(15,2) NOT NULL DEFAULT 0,
    tofdgeb numeric(15,2) NULL DEFAULT 0,
    tofdeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstoffru PRIMARY KEY (tofdgew)
)
GO

-- writer DDWvstofnl (pelveRel/src/DDWrite/DDWTab/DDWvstofnl.cs:8)
CREATE TABLE dbo.vstofnl (
    tofnlland varchar(3) NOT NULL DEFAULT '',
    tofnlplz int NOT NULL DEFAULT 0,
    tofnlcode int NULL DEFAULT 0,
    tofnlrk varchar(3) NULL DEFAULT '',
    CONSTRAINT PK_vstofnl PRIMARY KEY (tofnlland, tofnlplz)
)
GO

-- writer DDWvstofnn (pelveRel/src/DDWrite/DDWTab/DDWvstofnn.cs:8)
CREATE TABLE dbo.vstofnn (
    tofnnbetr numeric(15,2) NOT NULL DEFAULT 0,
    tofnngeb numeric(15,2) NULL DEFAULT 0,
    tofnnbar numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vstofnn PRIMARY KEY (tofnnbetr)
)
GO

-- writer DDWvstofsam (pelveRel/src/DDWrite/DDWTab/DDWvstofserv.cs:71)
CREATE TABLE dbo.vstofsam (
    tofdgew numeric(15,2) NOT NULL DEFAULT 0,
    tofdgeb numeric(15,2) NULL DEFAULT 0,
    tofdeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstofsam PRIMARY KEY (tofdgew)
)
GO

-- writer DDWvstofstd (pelveRel/src/DDWrite/DDWTab/DDWvstofserv.cs:51)
CREATE TABLE dbo.vstofstd (
    tofdgew numeric(15,2) NOT NULL DEFAULT 0,
    tofdgeb numeric(15,2) NULL DEFAULT 0,
    tofdeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstofstd PRIMARY KEY (tofdgew)
)
GO

-- writer DDWvstofver (pelveRel/src/DDWrite/DDWTab/DDWvstofserv.cs:81)
CREATE TABLE dbo.vstofver (
    tofdgew numeric(15,2) NOT NULL DEFAULT 0,
    tofdgeb numeric(15,2) NULL DEFAULT 0,
    tofdeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstofver PRIMARY KEY (tofdgew)
)
GO

-- writer DDWvstofvers (pelveRel/src/DDWrite/DDWTab/DDWvstofvers.cs:9)
CREATE TABLE dbo.vstofvers (
    tofvsbetr numeric(15,2) NOT NULL DEFAULT 0,
    tofvssvs numeric(15,3) NULL DEFAULT 0,
    tofvsproz bit NULL DEFAULT 0,
    tofvsrvs numeric(15,3) NULL DEFAULT 0,
    CONSTRAINT PK_vstofvers PRIMARY KEY (tofvsbetr)
)
GO

-- writer DDWvstofvor (pelveRel/src/DDWrite/DDWTab/DDWvstofserv.cs:61)
CREATE TABLE dbo.vstofvor (
    tofdgew numeric(15,2) NOT NULL DEFAULT 0,
    tofdgeb numeric(15,2) NULL DEFAULT 0,
    tofdeinh int NULL DEFAULT 0,
    CONSTRAINT PK_vstofvor PRIMARY KEY (tofdgew)
)
GO

-- writer DDWvsupsaus (pelveRel/src/DDWrite/DDWTab/DDWvsupsaus.cs:8)
CREATE TABLE dbo.vsupsaus (
    uauslandkz varchar(3) NOT NULL DEFAULT '',
    uausplzv varchar(10) NOT NULL DEFAULT '',
    uausplzb varchar(10) NOT NULL DEFAULT '',
    uausstd int NULL DEFAULT 0,
    uausexp int NULL DEFAULT 0,
    uausepp int NULL DEFAULT 0,
    uauslc varchar(3) NULL DEFAULT '',
    uausiata varchar(4) NULL DEFAULT '',
    uausexd int NULL DEFAULT 0,
    uausexs int NULL DEFAULT 0,
    uausaugb bit NULL DEFAULT 0,
    CONSTRAINT PK_vsupsaus PRIMARY KEY (uauslandkz, uausplzv, uausplzb)
)
GO

-- writer DDWvsupsdat (pelveRel/src/DDWrite/DDWTab/DDWvsupsdat.cs:10)
CREATE TABLE dbo.vsupsdat (
    xsatzid int NOT NULL IDENTITY(1,1),
    udmankey int NULL DEFAULT 0,
    udnrkenn varchar(1) NULL DEFAULT '',
    udnummer int NULL DEFAULT 0,
    udvsnr int NULL DEFAULT 0,
    udpaketnr varchar(24) NULL DEFAULT '',
    udzone int NULL DEFAULT 0,
    udgewicht numeric(15,2) NULL DEFAULT 0,
    udbetrag numeric(15,2) NULL DEFAULT 0,
    udsvkenn varchar(3) NULL DEFAULT '',
    udgbkenn int NULL DEFAULT 0,
    udgbgeb numeric(15,2) NULL DEFAULT 0,
    udzggeb1 numeric(15,2) NULL DEFAULT 0,
    udzggeb2 numeric(15,2) NULL DEFAULT 0,
    udzggeb3 numeric(15,2) NULL DEFAULT 0,
    udzgwer3 numeric(15,2) NULL DEFAULT 0,
    udstorno varchar(1) NULL DEFAULT '',
    udgeb numeric(15,2) NULL DEFAULT 0,
    udgesgew numeric(15,2) NULL DEFAULT 0,
    udgesgeb numeric(15,2) NULL DEFAULT 0,
    uddatum datetime NULL,
    udzeit varchar(4) NULL DEFAULT '',
    udprotnr int NULL DEFAULT 0,
    udlfdnr int NULL DEFAULT 0,
    udintnr int NULL DEFAULT 0,
    udbnummer int NULL DEFAULT 0,
    udbearb varchar(20) NULL DEFAULT '',
    udzusatz varchar(30) NULL DEFAULT '',
    udzgsa numeric(15,2) NULL DEFAULT 0,
    udzgzh numeric(15,2) NULL DEFAULT 0,
    udzgag numeric(15,2) NULL DEFAULT 0,
    udcarrier varchar(6) NULL DEFAULT '',
    udeinldat datetime NULL,
    udzgzn numeric(15,2) NULL DEFAULT 0,
    udzokenn int NULL DEFAULT 0,
    udgeswert numeric(15,2) NULL DEFAULT 0,
    udwaehrung varchar(4) NULL DEFAULT '',
    uddatumst datetime NULL,
    udstatus varchar(40) NULL DEFAULT '',
    udannahme varchar(100) NULL DEFAULT '',
    udcontent varchar(100) NULL DEFAULT '',
    CONSTRAINT PK_vsupsdat PRIMARY KEY (xsatzid)
)
GO

-- writer DDWvsupsdbn (pelveRel/src/DDWrite/DDWTab/DDWvsupsdbn.cs:3)
CREATE TABLE dbo.vsupsdbn (
    ubbeltyp varchar(1) NULL DEFAULT '',
    ubbelnr int NULL DEFAULT 0,
    ubintnr int NULL DEFAULT 0,
    ubmankey int NULL DEFAULT 0,
    xsatzid int NOT NULL IDENTITY(1,1),
    CONSTRAINT PK_vsupsdbn PRIMARY KEY (xsatzid)
)
GO

-- writer DDWvsupsepp (pelveRel/src/DDWrite/DDWTab/DDWvsupsepp.cs:10)
CREATE TABLE dbo.vsupsepp (
    ueppgew numeric(15,2) NOT NULL DEFAULT 0,
    ueppzone1 numeric(15,2) NULL DEFAULT 0,
    ueppzone2 numeric(15,2) NULL DEFAULT 0,
    ueppzone6 numeric(15,2) NULL DEFAULT 0,
    ueppzone3 numeric(15,2) NULL DEFAULT 0,
    ueppzone4 numeric(15,2) NULL DEFAULT 0,
    ueppzone5 numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vsupsepp PRIMARY KEY (ueppgew)
)
GO

-- writer DDWvsupsexd (pelveRel/src/DDWrite/DDWTab/DDWvsupsexd.cs:9)
CREATE TABLE dbo.vsupsexd (
    uexdgew numeric(15,2) NOT NULL DEFAULT 0,
    uexdzone1 numeric(15,2) NULL DEFAULT 0,
    uexdzone2 numeric(15,2) NULL DEFAULT 0,
    uexdzone3 numeric(15,2) NULL DEFAULT 0,
    uexdzone4 numeric(15,2) NULL DEFAULT 0,
    uexdzone5 numeric(15,2) NULL DEFAULT 0,
    uexdzone6 numeric(15,2) NULL DEFAULT 0,
    uexdzone7 numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vsupsexd PRIMARY KEY (uexdgew)
)
GO

-- writer DDWvsupsexp (pelveRel/src/DDWrite/DDWTab/DDWvsupsexp.cs:10)
CREATE TABLE dbo.vsupsexp (
    uexpgew numeric(15,2) NOT NULL DEFAULT 0,
    uexpzone1 numeric(15,2) NULL DEFAULT 0,
    uexpzone2 numeric(15,2) NULL DEFAULT 0,
    uexpzone3 numeric(15,2) NULL DEFAULT 0,
    uexpzone4 numeric(15,2) NULL DEFAULT 0,
    uexpzone5 numeric(15,2) NULL DEFAULT 0,
    uexpzone6 numeric(15,2) NULL DEFAULT 0,
    uexpzone7 numeric(15,2) NULL DEFAULT 0,
    uexpzone8 numeric(15,2) NULL DEFAULT 0,
    uexpzone9 numeric(15,2) NULL DEFAULT 0,
    uexpzone10 numeric(15,2) NULL DEFAULT 0,
    uexpzone11 numeric(15,2) NULL DEFAULT 0,
    uexpzone12 numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vsupsexp PRIMARY KEY (uexpgew)
)
GO

-- writer DDWvsupsexs (pelveRel/src/DDWrite/DDWTab/DDWvsupsexs.cs:9)
CREATE TABLE dbo.vsupsexs (
    uexsgew numeric(15,2) NOT NULL DEFAULT 0,
    uexszone1 numeric(15,2) NULL DEFAULT 0,
    uexszone2 numeric(15,2) NULL DEFAULT 0,
    uexszone3 numeric(15,2) NULL DEFAULT 0,
    uexszone4 numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vsupsexs PRIMARY KEY (uexsgew)
)
GO

-- writer DDWvsupsstd (pelveRel/src/DDWrite/DDWTab/DDWvsupsstd.cs:9)
CREATE TABLE dbo.vsupsstd (
    ustdgew numeric(15,2) NOT NULL DEFAULT 0,
    ustdzone1 numeric(15,2) NULL DEFAULT 0,
    ustdzone2 numeric(15,2) NULL DEFAULT 0,
    ustdzone3 numeric(15,2) NULL DEFAULT 0,
    ustdzone4 numeric(15,2) NULL DEFAULT 0,
    ustdzone5 numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vsupsstd PRIMARY KEY (ustdgew)
)
GO

-- writer DDWvsupssts (pelveRel/src/DDWrite/DDWTab/DDWvsupssts.cs:9)
CREATE TABLE dbo.vsupssts (
    ustsgew numeric(15,2) NOT NULL DEFAULT 0,
    ustszone1 numeric(15,2) NULL DEFAULT 0,
    ustszone2 numeric(15,2) NULL DEFAULT 0,
    ustszone3 numeric(15,2) NULL DEFAULT 0,
    ustszone4 numeric(15,2) NULL DEFAULT 0,
    ustszone5 numeric(15,2) NULL DEFAULT 0,
    CONSTRAINT PK_vsupssts PRIMARY KEY (ustsgew)
)
GO

-- writer DDWvsupszon (pelveRel/src/DDWrite/DDWTab/DDWvsupszon.cs:9)
CREATE TABLE dbo.vsupszon (
    uzplz int NOT NULL DEFAULT 0,
    uzzone int NULL DEFAULT 0,
    uzaugb bit NULL DEFAULT 0,
    CONSTRAINT PK_vsupszon PRIMARY KEY (uzplz)
)
GO

-- writer DDWvsvorein (pelveRel/src/DDWrite/DDWTab/DDWvsvorein.cs:12)
CREATE TABLE dbo.vsvorein (
    vvname1 varchar(30) NULL DEFAULT '',
    vvname2 varchar(30) NULL DEFAULT '',
    vvstrasse varchar(60) NULL DEFAULT '',
    vvort varchar(30) NULL DEFAULT '',
    vvupskdnr varchar(10) NULL DEFAULT '',
    vvadr bit NULL DEFAULT 0,
    vvprfpnr bit NULL DEFAULT 0,
    vvtelnr varchar(25) NULL DEFAULT '',
    vvservart1 varchar(25) NULL DEFAULT '',
    vvservcod1 varchar(2) NULL DEFAULT '',
    vvservicn1 varchar(2) NULL DEFAULT '',
    vvservart2 varchar(25) NULL DEFAULT '',
    vvservcod2 varchar(2) NULL DEFAULT '',
    vvservicn2 varchar(2) NULL DEFAULT '',
    vvservart3 varchar(25) NULL DEFAULT '',
    vvservcod3 varchar(2) NULL DEFAULT '',
    vvservicn3 varchar(2) NULL DEFAULT '',
    vvservart4 varchar(25) NULL DEFAULT '',
    vvservcod4 varchar(2) NULL DEFAULT '',
    vvservicn4 varchar(2) NULL DEFAULT '',
    vvtarifdat datetime NULL,
    vvustidnr varchar(20) NULL DEFAULT '',
    vvzollnr varchar(20) NULL DEFAULT '',
    vvautotrck bit NULL DEFAULT 0,
    vvfaxnr varchar(25) NULL DEFAULT '',
    vvtofkdnr varchar(9) NULL DEFAULT '',
    vvtofkdnrbc varchar(5) NULL DEFAULT '',
    vvtofnlkz int NULL DEFAULT 0,
    vvtoferinn bit NULL DEFAULT 0,
    vvtofprfpnr bit NULL DEFAULT 0,
    vvtofautotrck bit NULL DEFAULT 0,
    vvtofdfu varchar(15) NULL DEFAULT '',
    vvtofdfupfad varchar(50) NULL DEFAULT '',
    vvxxxauto bit NULL DEFAULT 0,
    vvupsurl varchar(254) NULL DEFAULT '',
    vvtofurl varchar(254) NULL DEFAULT '',
    vvgpaurl varchar(254) NULL DEFAULT '',
    vvtofref int NULL DEFAULT 0,
    vvgpakdnr varchar(9) NULL DEFAULT '',
    vvgpaprfpnr bit NULL DEFAULT 0,
    vvgpaautotrck bit NULL DEFAULT 0,
    vvgpaapldptnr varchar(2) NULL DEFAULT '',
    vvgpafass varchar(30) NULL DEFAULT '',
    vvgpadfu varchar(15) NULL DEFAULT '',
    vvgpadfupfad varchar(50) NULL DEFAULT '',
    vvservart5 varchar(25) NULL DEFAULT '',
    vvservcod5 varchar(2) NULL DEFAULT '',
    vvservicn5 varchar(2) NULL DEFAULT '',
    vvgewcom int NULL DEFAULT 0,
    vvgewsek int NULL DEFAULT 0,
    vvgewmod int NULL DEFAULT 0,
    vvgpapnrfh varchar(2) NULL DEFAULT '',
    vvgpapnrse varchar(2) NULL DEFAULT '',
    vvbanknr int NULL DEFAULT 0,
    vvmankey int NOT NULL DEFAULT 0,
    vvname1u varchar(30) NULL DEFAULT '',
    vvname2u varchar(30) NULL DEFAULT '',
    vvstrasseu varchar(60) NULL DEFAULT '',
    vvortu varchar(30) NULL DEFAULT '',
    vvtelnru varchar(25) NULL DEFAULT '',
    vvfaxnru varchar(25) NULL DEFAULT '',
    vvustidnru varchar(20) NULL DEFAULT '',
    vvzollnru varchar(20) NULL DEFAULT '',
    vvname1g varchar(30) NULL DEFAULT '',
    vvname2g varchar(30) NULL DEFAULT '',
    vvstrasseg varchar(60) NULL DEFAULT '',
    vvortg varchar(30) NULL DEFAULT '',
    vvtelnrg varchar(25) NULL DEFAULT '',
    vvfaxnrg varchar(25) NULL DEFAULT '',
    vvustidnrg varchar(20) NULL DEFAULT '',
    vvzollnrg varchar(20) NULL DEFAULT '',
    vvname1t varchar(30) NULL DEFAULT '',
    vvname2t varchar(30) NULL DEFAULT '',
    vvstrasset varchar(60) NULL DEFAULT '',
    vvortt varchar(30) NULL DEFAULT '',
    vvtelnrt varchar(25) NULL DEFAULT '',
    vvfaxnrt varchar(25) NULL DEFAULT '',
    vvustidnrt varchar(20) NULL DEFAULT '',
    vvzollnrt varchar(20) NULL DEFAULT '',
    vvname1x varchar(30) NULL DEFAULT '',
    vvname2x varchar(30) NULL DEFAULT '',
    vvstrassex varchar(60) NULL DEFAULT '',
    vvortx varchar(30) NULL DEFAULT '',
    vvtelnrx varchar(25) NULL DEFAULT '',
    vvfaxnrx varchar(25) NULL DEFAULT '',
    vvustidnrx varchar(20) NULL DEFAULT '',
    vvzollnrx varchar(20) NULL DEFAULT '',
    vvababoku bit NULL DEFAULT 0,
    vvababokg bit NULL DEFAULT 0,
    vvababokt bit NULL DEFAULT 0,
    vvababokx bit NULL DEFAULT 0,
    vvupsemail varchar(254) NULL DEFAULT '',
    vvservart6 varchar(25) NULL DEFAULT '',
    vvservcod6 varchar(2) NULL DEFAULT '',
    vvservicn6 varchar(2) NULL DEFAULT '',
    vvland varchar(40) NULL DEFAULT '',
    vvplz varchar(10) NULL DEFAULT '',
    vvlandkz varchar(3) NULL DEFAULT '',
    vvservnn1 varchar(2) NULL DEFAULT '',
    vvservnn2 varchar(2) NULL DEFAULT '',
    vvservnn3 varchar(2) NULL DEFAULT '',
    vvservnn4 varchar(2) NULL DEFAULT '',
    vvservnn5 varchar(2) NULL DEFAULT '',
    vvservnn6 varchar(2) NULL DEFAULT '',
    vvgpapnrcs varchar(2) NULL DEFAULT '',
    vvupswaeh varchar(4) NULL DEFAULT '',
    vvtofwaeh varchar(4) NULL DEFAULT '',
    vvgpawaeh varchar(4) NULL DEFAULT '',
    vvxxxwaeh varchar(4) NULL DEFAULT '',
    vvgpadatrt datetime NULL,
    vvupstl varchar(50) NULL DEFAULT '',
    vvupstlpf varchar(200) NULL DEFAULT '',
    CONSTRAINT PK_vsvorein PRIMARY KEY (vvmankey)
)
GO

-- writer DDWwebestlp (pelveRel/src/DDWrite/DDWTab/DDWwebestlp.cs:8); lpid is the identity, since the split copy at pelveRel/src/BfEk.AbwTable.cs:82 leaves it to the database
CREATE TABLE dbo.webestlp (
    lpid int NOT NULL IDENTITY(1,1),
    lpliefnr int NULL DEFAULT 0,
    lpbelid int NULL DEFAULT 0,
    lpbelnr int NULL DEFAULT 0,
    lpposnr int NULL DEFAULT 0,
    lpidnr int NULL DEFAULT 0,
    lplager varchar(10) NULL DEFAULT '',
    lpmgist numeric(15,3) NULL DEFAULT 0,
    lpmgsoll numeric(15,3) NULL DEFAULT 0,
    lpdefekt bit NULL DEFAULT 0,
    lpsernr varchar(40) NULL DEFAULT '',
    lpgarkenn varchar(3) NULL DEFAULT '',
    lpgarmon numeric(9,2) NULL DEFAULT 0,
    lpwsname varchar(10) NULL DEFAULT '',
    lpdatum datetime NULL,
    lpstatus varchar(1) NULL DEFAULT '',
    lpmankey int NULL DEFAULT 0,
    lpwekey varchar(3) NULL DEFAULT '',
    lpwebem varchar(max) NULL DEFAULT '',
    lplago1 varchar(25) NULL DEFAULT '',
    lpergmon int NULL DEFAULT 0,
    lpergkenn varchar(3) NULL DEFAULT '',
    lplfgmon int NULL DEFAULT 0,
    lplfgkenn varchar(3) NULL DEFAULT '',
    lphaunr varchar(40) NULL DEFAULT '',
    lpcontid varchar(40) NULL DEFAULT '',
    lpwszeit varchar(4) NULL DEFAULT '',
    lppaketnr varchar(30) NULL DEFAULT '',
    lpedat datetime NULL,
    lplbeleg varchar(40) NULL DEFAULT '',
    lpmhdatum datetime NULL,
    lpposid varchar(36) NULL DEFAULT '',
    CONSTRAINT PK_webestlp PRIMARY KEY (lpid)
)
GO

-- writer DDWwvor (pelveRel/src/DDWrite/DDWTab/DDWwvor.cs:11)
CREATE TABLE dbo.wvor (
    wvmankey int NULL DEFAULT 0,
    wvbnummer int NULL DEFAULT 0,
    wvam datetime NULL,
    wvum varchar(254) NULL DEFAULT '',
    wvpertag int NULL DEFAULT 0,
    wvperwoche int NULL DEFAULT 0,
    wvmo bit NULL DEFAULT 0,
    wvdi bit NULL DEFAULT 0,
    wvmi bit NULL DEFAULT 0,
    wvdo bit NULL DEFAULT 0,
    wvfr bit NULL DEFAULT 0,
    wvsa bit NULL DEFAULT 0,
    wvso bit NULL DEFAULT 0,
    wvvon int NULL DEFAULT 0,
    wvkenn varchar(3) NULL DEFAULT '',
    wvnummer varchar(30) NULL DEFAULT '',
    wvname varchar(40) NULL DEFAULT '',
    wvbeltyp varchar(1) NULL DEFAULT '',
    wvbelnr int NULL DEFAULT 0,
    wvhinweis varchar(254) NULL DEFAULT '',
    wvnotizen varchar(254) NULL DEFAULT '',
    wvwsname varchar(10) NULL DEFAULT '',
    wvwsdatum datetime NULL,
    wvwszeit varchar(4) NULL DEFAULT '',
    wvpalfdnr int NULL DEFAULT 0,
    wvtelefon varchar(50) NULL DEFAULT '',
    wvansprech varchar(50) NULL DEFAULT '',
    wvneu int NULL DEFAULT 0,
    wvid int NOT NULL IDENTITY(1,1),
    wvfaellig datetime NULL,
    wveingabe datetime NULL,
    wvbegin datetime NULL,
    wvend datetime NULL,
    updtime datetime NULL,
    wvstatus tinyint NULL DEFAULT 0,
    wvaktion tinyint NULL DEFAULT 0,
    wvprio tinyint NULL DEFAULT 0,
    wverled numeric(9,2) NULL DEFAULT 0,
    wvaufwandp numeric(9,2) NULL DEFAULT 0,
    wvaufwandf numeric(9,2) NULL DEFAULT 0,
    wvmerkmal varchar(20) NULL DEFAULT '',
    wvergebnis varchar(254) NULL DEFAULT '',
    wverstloe bit NULL DEFAULT 0,
    wvgelesen bit NULL DEFAULT 0,
    wvprivat bit NULL DEFAULT 0,
    CONSTRAINT PK_wvor PRIMARY KEY (wvid)
)
GO

-- entity XBankkontoAdresse (garraTro/src/Models/Mention/Historien/XBankkontoAdresse.cs:13)
CREATE TABLE dbo.xadressb (
    xsatzid int NOT NULL IDENTITY(1,1),
    ablfdnr int NULL DEFAULT 0,
    abnummer int NULL DEFAULT 0,
    CONSTRAINT PK_xadressb PRIMARY KEY (xsatzid)
)
GO

-- writer DDWxadressen (pelveRel/src/DDWrite/DDWTab/DDWxadressen.cs:7)
CREATE TABLE dbo.xadressen (
    adhistid int NOT NULL DEFAULT 0,
    adnummer int NULL DEFAULT 0,
    adbnummer int NULL DEFAULT 0,
    adanummer int NULL DEFAULT 0,
    adname1 varchar(60) NULL DEFAULT '',
    adname2 varchar(60) NULL DEFAULT '',
    adname3 varchar(60) NULL DEFAULT '',
    adstrasse varchar(60) NULL DEFAULT '',
    adlandkz varchar(3) NULL DEFAULT '',
    adplz varchar(10) NULL DEFAULT '',
    adort varchar(40) NULL DEFAULT '',
    adland varchar(40) NULL DEFAULT '',
    adeingabe datetime NULL,
    adletztaen datetime NULL,
    adurl varchar(254) NULL DEFAULT '',
    adfaxmail int NULL DEFAULT 0,
    admail int NULL DEFAULT 0,
    adwsname varchar(10) NULL DEFAULT '',
    adwszeit varchar(4) NULL DEFAULT '',
    wslock varchar(10) NULL DEFAULT '',
    adgueltig int NULL DEFAULT 0,
    xtime datetime NULL,
    xuser varchar(40) NULL DEFAULT '',
    adiln varchar(13) NULL DEFAULT '',
    xapp varchar(20) NULL DEFAULT '',
    adgeocity varchar(40) NULL DEFAULT '',
    adgeoarea varchar(40) NULL DEFAULT '',
    adfremdid int NULL DEFAULT 0,
    updtime datetime NULL DEFAULT GETDATE(),
    adgeolat numeric(9,5) NULL DEFAULT 0,
    adgeolng numeric(9,5) NULL DEFAULT 0,
    addsgvo int NULL DEFAULT 0,
    adbstkz varchar(3) NULL DEFAULT '',
    adhausnr varchar(20) NULL DEFAULT '',
    adpruefdat datetime NULL,
    adpruefpr varchar(max) NULL DEFAULT '',
    CONSTRAINT PK_xadressen PRIMARY KEY (adhistid)
)
GO

-- entity XAnsprechpartner (garraTro/src/Models/Mention/Historien/XAnsprechpartner.cs:16)
CREATE TABLE dbo.xadresspa (
    xsatzid int NOT NULL IDENTITY(1,1),
    pahistid int NULL DEFAULT 0,
    panummer int NULL DEFAULT 0,
    palfdnr int NULL DEFAULT 0,
    paanummer int NULL DEFAULT 0,
    paname1 varchar(max) NULL DEFAULT '',
    paname2 varchar(max) NULL DEFAULT '',
    paname3 varchar(max) NULL DEFAULT '',
    paemail varchar(max) NULL DEFAULT '',
    pafunk varchar(max) NULL DEFAULT '',
    patelefon1 varchar(max) NULL DEFAULT '',
    patelefon2 varchar(max) NULL DEFAULT '',
    patelefon3 varchar(max) NULL DEFAULT '',
    patelefon4 varchar(max) NULL DEFAULT '',
    patelint1 varchar(max) NULL DEFAULT '',
    patelint2 varchar(max) NULL DEFAULT '',
    patelint3 varchar(max) NULL DEFAULT '',
    patelint4 varchar(max) NULL DEFAULT '',
    panoaktiv tinyint NULL DEFAULT 0,
    paokennwrt varbinary(max) NULL,
    paidentid int NULL DEFAULT 0,
    CONSTRAINT PK_xadresspa PRIMARY KEY (xsatzid)
)
GO

-- entity XKunde (garraTro/src/Models/Mention/Historien/XKunde.cs:15)
CREATE TABLE dbo.xkunden (
    kdhistid int NOT NULL IDENTITY(1,1),
    kdnummer int NULL DEFAULT 0,
    kdmankey int NULL DEFAULT 0,
    kdbem varchar(25) NULL DEFAULT '',
    kdhin varchar(max) NULL DEFAULT '',
    kdneunr int NULL DEFAULT 0,
    kdlfiln varchar(13) NULL DEFAULT '',
    kdlfnr varchar(max) NULL DEFAULT '',
    kdwerbernr int NULL DEFAULT 0,
    kdwerbbem varchar(50) NULL DEFAULT '',
    kdedipanr varchar(20) NULL DEFAULT '',
    kdverknr int NULL DEFAULT 0,
    CONSTRAINT PK_xkunden PRIMARY KEY (kdhistid)
)
GO

-- entity XKunde2 (garraTro/src/Models/Mention/Historien/XKunde2.cs:13)
CREATE TABLE dbo.xkunden2 (
    xsatzid int NOT NULL IDENTITY(1,1),
    kunummer int NULL DEFAULT 0,
    kumankey int NULL DEFAULT 0,
    CONSTRAINT PK_xkunden2 PRIMARY KEY (xsatzid)
)
GO

-- entity XKundenanschrift (garraTro/src/Models/Mention/Historien/XKundenanschrift.cs:14)
CREATE TABLE dbo.xkundenan (
    xsatzid int NOT NULL IDENTITY(1,1),
    krnummer int NULL DEFAULT 0,
    krmankey int NULL DEFAULT 0,
    krustid varchar(15) NULL DEFAULT '',
    krmwstkz int NULL DEFAULT 0,
    CONSTRAINT PK_xkundenan PRIMARY KEY (xsatzid)
)
GO

-- writer DDWzaeb (pelveRel/src/DDWrite/DDWTab/DDWzaeb.cs:5)
CREATE TABLE dbo.zaeb (
    xsatzid int NOT NULL IDENTITY(1,1),
    zbmankey int NULL DEFAULT 0,
    zbbelegnr int NULL DEFAULT 0,
    zblfdnr int NULL DEFAULT 0,
    zbzart int NULL DEFAULT 0,
    zbbem varchar(40) NULL DEFAULT '',
    zbbetrag numeric(15,2) NULL DEFAULT 0,
    zbskonto numeric(15,2) NULL DEFAULT 0,
    zbschwtxt varchar(10) NULL DEFAULT '',
    zbschw varchar(1) NULL DEFAULT '',
    zbwaehrung varchar(4) NULL DEFAULT '',
    zbukurs numeric(15,6) NULL DEFAULT 0,
    zbueinh numeric(15,6) NULL DEFAULT 0,
    zbdrnummer int NULL DEFAULT 0,
    CONSTRAINT PK_zaeb PRIMARY KEY (xsatzid)
)
GO

-- writer DDWzazb (pelveRel/src/DDWrite/DDWTab/DDWzazb.cs:5)
CREATE TABLE dbo.zazb (
    zalfdnr int NOT NULL DEFAULT 0,
    zamankey int NULL DEFAULT 0,
    zalfnummer int NULL DEFAULT 0,
    zadatum datetime NULL,
    zaeingabe datetime NULL,
    zabeakz int NULL DEFAULT 0,
    zabearb varchar(20) NULL DEFAULT '',
    zawsname varchar(10) NULL DEFAULT '',
    zawszeit varchar(4) NULL DEFAULT '',
    zastbear int NULL DEFAULT 0,
    zastdatum datetime NULL,
    zastorntxt varchar(max) NULL DEFAULT '',
    zabelegnr varchar(36) NULL DEFAULT '',
    zazart int NULL DEFAULT 0,
    zabnummer int NULL DEFAULT 0,
    zabetrag numeric(15,2) NULL DEFAULT 0,
    zaskonto numeric(15,2) NULL DEFAULT 0,
    zabem varchar(40) NULL DEFAULT '',
    zawaehrung varchar(4) NULL DEFAULT '',
    zaukurs numeric(15,6) NULL DEFAULT 0,
    zaueinh numeric(15,6) NULL DEFAULT 0,
    zazanummer int NULL DEFAULT 0,
    zaexpdat datetime NULL,
    zaexpdst datetime NULL,
    zasteing datetime NULL,
    CONSTRAINT PK_zazb PRIMARY KEY (zalfdnr)
)
GO

-- inferred from the statements at pelveRel/src/DDWrite/DDWTab/DDWaelkon.cs:160, pelveRel/src/Historie.cs:261
CREATE TABLE dbo.ael2 (
    agaidnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/Historie.cs:217, pelveRel/src/Historie.cs:220
CREATE TABLE dbo.aelbefe (
    axnummer int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/Historie.cs:282
CREATE TABLE dbo.aelmand (
    atidnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVvemand.cs:453, pelveRel/src/CalneRio/CalneRioForView/DDFVvemand.cs:511
CREATE TABLE dbo.aelmbest (
    ammankey int NULL DEFAULT 0,
    amvemodi varchar(254) NULL DEFAULT '',
    amwsdatum datetime NULL,
    amwszeit varchar(4) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/BfEk.Fetch.cs:151, pelveRel/src/CalneRio/CalneRioForView/DDFVeigenvb.cs:39, pelveRel/src/DDTabIsnull.cs:157
CREATE TABLE dbo.aelnt (
    annotizen varchar(254) NULL DEFAULT '',
    annummer int NULL DEFAULT 0,
    anstamm varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/Historie.cs:277
CREATE TABLE dbo.aelonline (
    acidnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDTabJoin.cs:128, pelveRel/src/Historie.cs:244, pelveRel/src/Readitab.cs:251, pelveRel/src/Readitab.cs:280
CREATE TABLE dbo.aelpprs (
    anidnr int NULL DEFAULT 0,
    anwaehrung varchar(254) NULL DEFAULT '',
    anmankey int NULL DEFAULT 0,
    anpid int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DDTabIsnull.cs:183, pelveRel/src/DorteRex/DDTabJoin.cs:91, pelveRel/src/Historie.cs:266
CREATE TABLE dbo.aelsprach (
    aspben varchar(254) NULL DEFAULT '',
    asperwben varchar(254) NULL DEFAULT '',
    aspidnr int NULL DEFAULT 0,
    aspsprach varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/Historie.cs:249
CREATE TABLE dbo.aelzub (
    azaidnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/Historie.cs:213
CREATE TABLE dbo.barcodes (
    bcidnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/BfEk.VkTerminInfo.cs:329, pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:308, pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:312
CREATE TABLE dbo.bestlkmwst (
    blbelid int NULL DEFAULT 0,
    blbetrag numeric(15,3) NULL DEFAULT 0,
    blekpreis numeric(15,3) NULL DEFAULT 0,
    blmwst numeric(15,3) NULL DEFAULT 0,
    blmwstid int NULL DEFAULT 0,
    blversand varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/BfEk.PositionInsert.cs:191, pelveRel/src/BfEk.cs:359
CREATE TABLE dbo.bestlplago (
    bobelid int NULL DEFAULT 0,
    bobelnr int NULL DEFAULT 0,
    bobeltyp varchar(1) NULL DEFAULT '',
    boidnr int NULL DEFAULT 0,
    bolager varchar(254) NULL DEFAULT '',
    bolago1 varchar(254) NULL DEFAULT '',
    bomankey int NULL DEFAULT 0,
    boposnr int NULL DEFAULT 0,
    bostueck numeric(15,3) NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVstdo.cs:238
CREATE TABLE dbo.dokunt (
    dnnummer int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDTabJoin.cs:53, pelveRel/src/DorteRex/DDTabJoin.cs:72
CREATE TABLE dbo.grafik (
    gfidnr int NULL DEFAULT 0,
    gfmankey int NULL DEFAULT 0,
    gftyp varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DsInfo.Itab.cs:158, pelveRel/src/Evaluation.Result.cs:1625
CREATE TABLE dbo.iaprot (
    insnr int NULL DEFAULT 0,
    insdatum datetime NULL,
    inswsname varchar(10) NULL DEFAULT '',
    insnwname varchar(254) NULL DEFAULT '',
    insdauer numeric(15,3) NULL DEFAULT 0,
    inssqldur numeric(15,3) NULL DEFAULT 0,
    inscount int NULL DEFAULT 0,
    inserrtext varchar(max) NULL DEFAULT '',
    inssql varchar(max) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/BfBasis.cs:129
CREATE TABLE dbo.impfields (
    titable varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVkassbon.cs:101, pelveRel/src/CalneRio/CalneRioForView/DDFVkassbon.cs:119, pelveRel/src/CalneRio/CalneRioForView/DDFVkassbon.cs:16
CREATE TABLE dbo.kassbon (
    detail1 varchar(254) NULL DEFAULT '',
    detail2 varchar(254) NULL DEFAULT '',
    detail3 varchar(254) NULL DEFAULT '',
    fuss1 varchar(254) NULL DEFAULT '',
    fuss10 varchar(254) NULL DEFAULT '',
    fuss11 varchar(254) NULL DEFAULT '',
    fuss12 varchar(254) NULL DEFAULT '',
    fuss13 varchar(254) NULL DEFAULT '',
    fuss14 varchar(254) NULL DEFAULT '',
    fuss15 varchar(254) NULL DEFAULT '',
    fuss16 varchar(254) NULL DEFAULT '',
    fuss17 varchar(254) NULL DEFAULT '',
    fuss2 varchar(254) NULL DEFAULT '',
    fuss3 varchar(254) NULL DEFAULT '',
    fuss4 varchar(254) NULL DEFAULT '',
    fuss5 varchar(254) NULL DEFAULT '',
    fuss6 varchar(254) NULL DEFAULT '',
    fuss7 varchar(254) NULL DEFAULT '',
    fuss8 varchar(254) NULL DEFAULT '',
    fuss9 varchar(254) NULL DEFAULT '',
    kbmankey int NULL DEFAULT 0,
    kopf1 varchar(254) NULL DEFAULT '',
    kopf2 varchar(254) NULL DEFAULT '',
    kopf3 varchar(254) NULL DEFAULT '',
    kopf4 varchar(254) NULL DEFAULT '',
    kopf5 varchar(254) NULL DEFAULT '',
    kopf6 varchar(254) NULL DEFAULT '',
    kopf7 varchar(254) NULL DEFAULT '',
    kopf8 varchar(254) NULL DEFAULT '',
    ldetail1 varchar(254) NULL DEFAULT '',
    ldetail2 varchar(254) NULL DEFAULT '',
    ldetail3 varchar(254) NULL DEFAULT '',
    lfuss1 varchar(254) NULL DEFAULT '',
    lfuss10 varchar(254) NULL DEFAULT '',
    lfuss11 varchar(254) NULL DEFAULT '',
    lfuss12 varchar(254) NULL DEFAULT '',
    lfuss13 varchar(254) NULL DEFAULT '',
    lfuss14 varchar(254) NULL DEFAULT '',
    lfuss15 varchar(254) NULL DEFAULT '',
    lfuss16 varchar(254) NULL DEFAULT '',
    lfuss17 varchar(254) NULL DEFAULT '',
    lfuss2 varchar(254) NULL DEFAULT '',
    lfuss3 varchar(254) NULL DEFAULT '',
    lfuss4 varchar(254) NULL DEFAULT '',
    lfuss5 varchar(254) NULL DEFAULT '',
    lfuss6 varchar(254) NULL DEFAULT '',
    lfuss7 varchar(254) NULL DEFAULT '',
    lfuss8 varchar(254) NULL DEFAULT '',
    lfuss9 varchar(254) NULL DEFAULT '',
    lkopf1 varchar(254) NULL DEFAULT '',
    lkopf2 varchar(254) NULL DEFAULT '',
    lkopf3 varchar(254) NULL DEFAULT '',
    lkopf4 varchar(254) NULL DEFAULT '',
    lkopf5 varchar(254) NULL DEFAULT '',
    lkopf6 varchar(254) NULL DEFAULT '',
    lkopf7 varchar(254) NULL DEFAULT '',
    lkopf8 varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVtabherstonlid.cs:30, pelveRel/src/CalneRio/CalneRioForView/DDFVtabherstonlid.cs:61, pelveRel/src/CalneRio/CalneRioForView/DDFVtabherstonlid.cs:73
CREATE TABLE dbo.koheonlid (
    khekenn varchar(254) NULL DEFAULT '',
    khemankey int NULL DEFAULT 0,
    kheonummer int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DDWrite/DDWTab/DDWkokatar.cs:157, pelveRel/src/DDWrite/DDWTab/DDWkokatar.cs:174
CREATE TABLE dbo.kokatonlid1 (
    kkakat varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DDWrite/DDWTab/DDWkokatael.cs:101
CREATE TABLE dbo.kokatonlid2 (
    kkakat varchar(254) NULL DEFAULT '',
    kkamankey int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DDWrite/DDWTab/DDWkokatael3.cs:96
CREATE TABLE dbo.kokatonlid3 (
    kkakat varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DDTabIsnull.cs:188, pelveRel/src/DorteRex/DDTabJoin.cs:135
CREATE TABLE dbo.kokatsp1 (
    ks1sprach varchar(254) NULL DEFAULT '',
    kslkat varchar(254) NULL DEFAULT '',
    kslmankey int NULL DEFAULT 0,
    kslsprach varchar(254) NULL DEFAULT '',
    ksltext varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DDTabIsnull.cs:189, pelveRel/src/DorteRex/DDTabJoin.cs:136, pelveRel/src/DorteRex/DDTabJoin.cs:283
CREATE TABLE dbo.kokatsp2 (
    ks2kat varchar(254) NULL DEFAULT '',
    ks2mankey int NULL DEFAULT 0,
    ks2sprach varchar(254) NULL DEFAULT '',
    ks2text varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DDTabIsnull.cs:194, pelveRel/src/DorteRex/DDTabJoin.cs:137, pelveRel/src/DorteRex/DDTabJoin.cs:284
CREATE TABLE dbo.kokatsp3 (
    ks3kat varchar(254) NULL DEFAULT '',
    ks3mankey int NULL DEFAULT 0,
    ks3sprach varchar(254) NULL DEFAULT '',
    ks3text varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DDWrite/DDWTab/DDWkomerk.cs:109, pelveRel/src/DDWrite/DDWTab/DDWkomerk.cs:110, pelveRel/src/DDWrite/DDWTab/DDWkomerk.cs:117
CREATE TABLE dbo.komerksp (
    ksmdef varchar(254) NULL DEFAULT '',
    ksmmerk varchar(254) NULL DEFAULT '',
    ksmsprach varchar(254) NULL DEFAULT '',
    ksmtext varchar(254) NULL DEFAULT '',
    ksmzulwert numeric(15,3) NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/ExeStart/ExeInit.cs:863
CREATE TABLE dbo.kousstkz (
    kousort varchar(254) NULL DEFAULT '',
    kousplz varchar(254) NULL DEFAULT '',
    kousstate varchar(254) NULL DEFAULT '',
    kousstsatz varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVbsvkkopf.cs:883
CREATE TABLE dbo.kundennt (
    knbelnr int NULL DEFAULT 0,
    knbeltyp varchar(1) NULL DEFAULT '',
    knmankey int NULL DEFAULT 0,
    knnotizen varchar(254) NULL DEFAULT '',
    knnummer int NULL DEFAULT 0,
    knsatzid int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDTabJoin.cs:419, pelveRel/src/DorteRex/DDTabJoin.cs:420, pelveRel/src/Dsprod.cs:119; akbelid is the identity that Dsprod.lagerk_speichern takes as the line's apbelid
CREATE TABLE dbo.lagerk (
    akmankey int NULL DEFAULT 0,
    akbeakz int NULL DEFAULT 0,
    akbelid int NOT NULL IDENTITY(1,1),
    akbelnr int NULL DEFAULT 0,
    akbeltyp varchar(1) NULL DEFAULT '',
    akdatum datetime NULL,
    aklager varchar(254) NULL DEFAULT '',
    aksammstat varchar(254) NULL DEFAULT '',
    akwsname varchar(10) NULL DEFAULT '',
    akwszeit varchar(4) NULL DEFAULT '',
    akstbear int NULL DEFAULT 0,
    akzulager varchar(10) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/Bf.Demand.cs:213, pelveRel/src/Bf.Demand.cs:222, pelveRel/src/Bf.Demand.cs:248
CREATE TABLE dbo.lagerp (
    apbelid int NULL DEFAULT 0,
    apbelnr int NULL DEFAULT 0,
    apbeltyp varchar(1) NULL DEFAULT '',
    apeklager varchar(254) NULL DEFAULT '',
    apekpreis numeric(15,3) NULL DEFAULT 0,
    apgrund varchar(254) NULL DEFAULT '',
    apidnr int NULL DEFAULT 0,
    aplager varchar(254) NULL DEFAULT '',
    apmankey int NULL DEFAULT 0,
    apposnr int NULL DEFAULT 0,
    apsammstat varchar(254) NULL DEFAULT '',
    apstueck numeric(15,3) NULL DEFAULT 0,
    apubelnr int NULL DEFAULT 0,
    apubeltyp varchar(1) NULL DEFAULT '',
    apuposnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/Logistik/BuchenBestaendeJeLagerOrt.cs:180, :403
CREATE TABLE dbo.lagerplago (
    bomankey int NULL DEFAULT 0,
    bobelid int NULL DEFAULT 0,
    bobeltyp varchar(1) NULL DEFAULT '',
    bobelnr int NULL DEFAULT 0,
    boposnr int NULL DEFAULT 0,
    boidnr int NULL DEFAULT 0,
    bolager varchar(10) NULL DEFAULT '',
    bolago1 varchar(25) NULL DEFAULT '',
    bostueck numeric(15,3) NULL DEFAULT 0,
    boamkey int NULL DEFAULT 0,
    boamdate datetime NULL
)
GO

-- inferred from the statements at pelveRel/src/BfEk.Fetch.cs:318, pelveRel/src/BfEk.Fetch.cs:321
CREATE TABLE dbo.liefnt (
    lnbelnr int NULL DEFAULT 0,
    lnmankey int NULL DEFAULT 0,
    lnnotizen varchar(254) NULL DEFAULT '',
    lnnummer int NULL DEFAULT 0,
    lnstamm varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVinupsr.cs:349
CREATE TABLE dbo.logcarrdat (
    cabvartnr int NULL DEFAULT 0,
    cabvsupsid int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/Logistik/Logistik.cs:200
CREATE TABLE dbo.mexc_part (
    partno varchar(40) NULL DEFAULT '',
    ptname varchar(254) NULL DEFAULT '',
    eannum varchar(40) NULL DEFAULT '',
    stduom varchar(10) NULL DEFAULT '',
    prtlen numeric(15,3) NULL DEFAULT 0,
    prtwdt numeric(15,3) NULL DEFAULT 0,
    prthgt numeric(15,3) NULL DEFAULT 0,
    prtvol numeric(15,3) NULL DEFAULT 0,
    prtwgt numeric(15,3) NULL DEFAULT 0,
    losqty numeric(15,3) NULL DEFAULT 0,
    abcmov varchar(10) NULL DEFAULT '',
    movtyp varchar(10) NULL DEFAULT '',
    pkarea varchar(10) NULL DEFAULT '',
    status varchar(10) NULL DEFAULT '',
    crtdtm datetime NULL
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVbevkntlist.cs:266
CREATE TABLE dbo.mitarb (
    mamankey int NULL DEFAULT 0,
    maname varchar(254) NULL DEFAULT '',
    manummer int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDTabJoin.cs:470
CREATE TABLE dbo.mitarbka (
    mamankey int NULL DEFAULT 0,
    manummer int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/BfEk.Fetch.cs:259
CREATE TABLE dbo.prbellbest (
    xxprotnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/BfSqlAelTran.cs:1623, pelveRel/src/BfSqlAelTran.cs:1674, pelveRel/src/BfSqlAelTran.cs:1738
CREATE TABLE dbo.prbumb (
    pubesttyp varchar(254) NULL DEFAULT '',
    pudatum datetime NULL,
    pueklager numeric(15,3) NULL DEFAULT 0,
    puekpreis numeric(15,3) NULL DEFAULT 0,
    puidnr int NULL DEFAULT 0,
    pulager varchar(254) NULL DEFAULT '',
    pumankey int NULL DEFAULT 0,
    purgbelnr int NULL DEFAULT 0,
    pusatzid int NULL DEFAULT 0,
    pustueck numeric(15,3) NULL DEFAULT 0,
    puvkpreis numeric(15,3) NULL DEFAULT 0,
    puvlager varchar(254) NULL DEFAULT '',
    puvmankey int NULL DEFAULT 0,
    puwsname varchar(10) NULL DEFAULT '',
    puzeit varchar(4) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/BfEk.Fetch.cs:455, typed as its parameters' comments (BfEk.7.cs:383) describe them
CREATE TABLE dbo.prekupd (
    pkey varchar(254) NULL DEFAULT '',
    pidnr int NULL DEFAULT 0,
    plager varchar(10) NULL DEFAULT '',
    pbestand numeric(10,3) NULL DEFAULT 0,
    pekpreisa numeric(15,2) NULL DEFAULT 0,
    pekpreisn numeric(15,2) NOT NULL DEFAULT 0,
    pekpreis2a numeric(15,2) NULL DEFAULT 0,
    pekpreis2n numeric(15,2) NULL DEFAULT 0,
    pekpreis3a numeric(15,2) NULL DEFAULT 0,
    pekpreis3n numeric(15,2) NULL DEFAULT 0,
    pekpr2pa numeric(15,2) NULL DEFAULT 0,
    pekpr2pn numeric(15,2) NULL DEFAULT 0,
    pekpr2ta datetime NULL,
    pekpr2tn datetime NULL,
    pedatum datetime NULL,
    pekpreisfw numeric(15,2) NULL DEFAULT 0,
    pewaehrung varchar(3) NULL DEFAULT '',
    peukurs numeric(10,5) NULL DEFAULT 0,
    peueinh numeric(10,5) NULL DEFAULT 0,
    pareink numeric(15,3) NOT NULL DEFAULT 0,
    peukey varchar(15) NOT NULL DEFAULT '',
    peukey2 varchar(15) NOT NULL DEFAULT '',
    pebelegnr varchar(20) NOT NULL DEFAULT '',
    pbemerk varchar(154) NOT NULL DEFAULT '',
    pbeltyp varchar(1) NULL DEFAULT '',
    pbelnr int NULL DEFAULT 0,
    pwsdatum datetime NULL,
    pwszeit varchar(4) NULL DEFAULT '',
    pwsname varchar(10) NULL DEFAULT '',
    pmankey int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVinerrcon.cs:21, pelveRel/src/DorteRex/DDRForView/DDRVliinerrcon.cs:14
CREATE TABLE dbo.prerrconn (
    xsatzid int NOT NULL IDENTITY(1,1),
    pecapp varchar(254) NULL DEFAULT '',
    pecart varchar(254) NULL DEFAULT '',
    pecmodul varchar(254) NULL DEFAULT '',
    pecrechner varchar(254) NULL DEFAULT '',
    pecttime datetime NULL,
    pecuser varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_prerrconn PRIMARY KEY (xsatzid)
)
GO

-- inferred from the statements at pelveRel/src/Bf.PasswordApproval.cs:485
CREATE TABLE dbo.prf (
    pffunction varchar(254) NULL DEFAULT '',
    pfmankey int NULL DEFAULT 0,
    pfsatzid int NULL DEFAULT 0,
    pfval1 varchar(254) NULL DEFAULT '',
    pfval2 varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/Bf.PasswordApproval.cs:345, pelveRel/src/Bf.PasswordApproval.cs:451, pelveRel/src/Bf.PasswordApproval.cs:529
CREATE TABLE dbo.prfu (
    pfsatzid int NOT NULL IDENTITY(1,1),
    pfbenutzer varchar(40) NULL DEFAULT '',
    pffreigabe varchar(40) NULL DEFAULT '',
    pffunction int NULL DEFAULT 0,
    pfwsdatum datetime NULL,
    pfwszeit varchar(4) NULL DEFAULT '',
    pfmankey int NULL DEFAULT 0,
    pfkdnummer int NULL DEFAULT 0,
    pfbeltyp varchar(1) NULL DEFAULT '',
    pfbelnr int NULL DEFAULT 0,
    pfidnr int NULL DEFAULT 0,
    pfposnr int NULL DEFAULT 0,
    pfprotnr int NULL DEFAULT 0,
    pfval1 varchar(254) NULL DEFAULT '',
    pfval2 varchar(254) NULL DEFAULT '',
    CONSTRAINT PK_prfu PRIMARY KEY (pfsatzid)
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVbevkntlist.cs:209, pelveRel/src/CalneRio/CalneRioForView/DDFVinekdvorb.cs:37, pelveRel/src/CalneRio/CalneRioForView/DDFVinekdvorb.cs:39, pelveRel/src/DorteRex/DDRSu/DDRSu_Funcs.cs:475
CREATE TABLE dbo.prl (
    prben varchar(254) NULL DEFAULT '',
    prbestand varchar(254) NULL DEFAULT '',
    prbestnr int NULL DEFAULT 0,
    prdistrib varchar(254) NULL DEFAULT '',
    preingabe varchar(254) NULL DEFAULT '',
    prekpreis numeric(15,3) NULL DEFAULT 0,
    prherstnr int NULL DEFAULT 0,
    prsatzid int NULL DEFAULT 0,
    prwszeit varchar(4) NULL DEFAULT '',
    prerwben varchar(max) NULL DEFAULT '',
    prkat1 varchar(254) NULL DEFAULT '',
    prkat2 varchar(254) NULL DEFAULT '',
    prkat3 varchar(254) NULL DEFAULT '',
    preancode varchar(254) NULL DEFAULT '',
    prkatalnr varchar(254) NULL DEFAULT '',
    prherst varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVliprlago.cs:40, pelveRel/src/Logistik/BuchenBestaendeJeLagerOrt.cs:825
CREATE TABLE dbo.prlago (
    blkey varchar(3) NULL DEFAULT '',
    blbeltyp varchar(1) NULL DEFAULT '',
    blbelnr int NULL DEFAULT 0,
    blidnr int NULL DEFAULT 0,
    blmankey int NULL DEFAULT 0,
    blmenge numeric(15,3) NULL DEFAULT 0,
    bllager varchar(10) NULL DEFAULT '',
    bllago1 varchar(20) NULL DEFAULT '',
    blwsdatum datetime NULL,
    blwszeit varchar(4) NULL DEFAULT '',
    blwsname varchar(10) NULL DEFAULT '',
    xsatzid int NOT NULL IDENTITY(1,1)
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVliwebel.cs:367
CREATE TABLE dbo.prodfk (
    fkbeakz varchar(254) NULL DEFAULT '',
    fkbelid int NULL DEFAULT 0,
    fkbelnr int NULL DEFAULT 0,
    fkbeltyp varchar(1) NULL DEFAULT '',
    fkdatum datetime NULL,
    fkekpreis numeric(15,3) NULL DEFAULT 0,
    fkliefnr int NULL DEFAULT 0,
    fkstbear varchar(254) NULL DEFAULT '',
    fkwaehrung varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVinvkausgl.cs:170
CREATE TABLE dbo.prvkausgl (
    pjmankey int NULL DEFAULT 0,
    pjausgl numeric(15,3) NULL DEFAULT 0,
    pjbetrag numeric(15,3) NULL DEFAULT 0,
    pjwsdatum datetime NULL,
    pjwsname varchar(10) NULL DEFAULT '',
    pjwszeit varchar(4) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVbsvkkopf.cs:265; btdrscheck is the cheque number the search by cheque (DDRVbsvkkopf.cs:524) reads as 15 characters
CREATE TABLE dbo.rechkkdr (
    btdrmankey int NULL DEFAULT 0,
    btdrnummer int NULL DEFAULT 0,
    btdrscheck varchar(15) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVbsekkopf.cs:363; ltdrbeleg is the cheque number the search by cheque (DDRVbsekkopf.cs:362) reads as 15 characters
CREATE TABLE dbo.rechlkdr (
    ltdrmankey int NULL DEFAULT 0,
    ltdrnummer int NULL DEFAULT 0,
    ltdrbeleg varchar(15) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:1009, pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:1307, pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:1320; brknetto is the cost account, an int as LiefrechViewModel.4.cs:112 reads it
CREATE TABLE dbo.rechlkmwst (
    brbelid int NULL DEFAULT 0,
    brknetto int NULL DEFAULT 0,
    brmwst numeric(15,3) NULL DEFAULT 0,
    brmwstid int NULL DEFAULT 0,
    brnetto numeric(15,3) NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:1346, pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:1386, pelveRel/src/CalneRio/CalneRioForView/DDFVliefrech.cs:1412
CREATE TABLE dbo.rechlkwe (
    lrwbelid int NULL DEFAULT 0,
    lrwbelnr int NULL DEFAULT 0,
    lrwbeltyp varchar(1) NULL DEFAULT '',
    lrwidnr int NULL DEFAULT 0,
    lrwlfpreis numeric(15,3) NULL DEFAULT 0,
    lrwmankey int NULL DEFAULT 0,
    lrwposnr int NULL DEFAULT 0,
    lrwstatkz varchar(254) NULL DEFAULT '',
    lrwstueck numeric(15,3) NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVinupsr.cs:214, pelveRel/src/DorteRex/DDRForView/DDRVinupsr.cs:239, pelveRel/src/DorteRex/DDRForView/DDRVinupsr.cs:455
CREATE TABLE dbo.rechsamm (
    babelid int NULL DEFAULT 0,
    babelnr int NULL DEFAULT 0,
    badate numeric(15,3) NULL DEFAULT 0,
    balfdpaknr int NULL DEFAULT 0,
    balfdpalet varchar(254) NULL DEFAULT '',
    bamankey int NULL DEFAULT 0,
    bapakbreit numeric(15,3) NULL DEFAULT 0,
    bapakgew numeric(15,3) NULL DEFAULT 0,
    bapakhoehe numeric(15,3) NULL DEFAULT 0,
    bapaklaeng numeric(15,3) NULL DEFAULT 0,
    bapalgew numeric(15,3) NULL DEFAULT 0,
    bapbelnr int NULL DEFAULT 0,
    bapbeltyp varchar(1) NULL DEFAULT '',
    baposnr int NULL DEFAULT 0,
    bastueck numeric(15,3) NULL DEFAULT 0,
    batyp varchar(254) NULL DEFAULT '',
    baverpein int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/VFPlib/ClassSqlProt.cs:72
CREATE TABLE dbo.sqlprot (
    sqdatsess varchar(254) NULL DEFAULT '',
    sqerrnr int NULL DEFAULT 0,
    sqerrodbc varchar(254) NULL DEFAULT '',
    sqerrodbch varchar(254) NULL DEFAULT '',
    sqerrodbcq varchar(254) NULL DEFAULT '',
    sqerrodbcs varchar(254) NULL DEFAULT '',
    sqerrtext varchar(254) NULL DEFAULT '',
    sqform varchar(254) NULL DEFAULT '',
    sqhandle varchar(254) NULL DEFAULT '',
    sqintokey varchar(254) NULL DEFAULT '',
    sqintoname varchar(254) NULL DEFAULT '',
    sqobject varchar(254) NULL DEFAULT '',
    sqprepare varchar(254) NULL DEFAULT '',
    sqprog varchar(254) NULL DEFAULT '',
    sqproglast varchar(254) NULL DEFAULT '',
    sqsec varchar(254) NULL DEFAULT '',
    sqsql varchar(254) NULL DEFAULT '',
    sqsql0 varchar(254) NULL DEFAULT '',
    sqtally varchar(254) NULL DEFAULT '',
    sqwsdatum datetime NULL,
    sqwsname varchar(10) NULL DEFAULT '',
    sqwszeit varchar(4) NULL DEFAULT '',
    sqzeitdiff varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVvecheck.cs:318, pelveRel/src/CalneRio/CalneRioForView/DDFVvecheck.cs:405, pelveRel/src/CalneRio/CalneRioForView/DDFVvecheck.cs:417
CREATE TABLE dbo.stcheck (
    stcfeld varchar(254) NULL DEFAULT '',
    stcmankey int NULL DEFAULT 0,
    stctable varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVvelfd.cs:20, pelveRel/src/CalneRio/CalneRioForView/DDFVvelfd.cs:80
CREATE TABLE dbo.velfdnum (
    nrmankey int NOT NULL DEFAULT 0,
    nrkey varchar(10) NOT NULL DEFAULT '',
    nrfil varchar(10) NOT NULL DEFAULT '',
    nrnum int NULL DEFAULT 0,
    CONSTRAINT PK_velfdnum PRIMARY KEY (nrmankey, nrkey, nrfil)
)
GO

-- inferred from the statements at pelveRel/src/BfEk.PositionInsert.cs:514, pelveRel/src/CalneRio/CalneRioForView/DDFVvemand.cs:186, pelveRel/src/CalneRio/CalneRioForView/DDFVvemand.cs:350
CREATE TABLE dbo.vemand (
    vmlandkz varchar(254) NULL DEFAULT '',
    vmlek int NULL DEFAULT 0,
    vmlfil varchar(254) NULL DEFAULT '',
    vmllagbez varchar(254) NULL DEFAULT '',
    vmllager varchar(254) NULL DEFAULT '',
    vmlliefnr int NULL DEFAULT 0,
    vmlmankey int NULL DEFAULT 0,
    vmlumlager varchar(254) NULL DEFAULT '',
    vmlvpest int NULL DEFAULT 0,
    vmlvslager varchar(254) NULL DEFAULT '',
    vmlzl varchar(254) NULL DEFAULT '',
    vmohnebest varchar(254) NULL DEFAULT '',
    vmrwelager varchar(254) NULL DEFAULT '',
    vmsammstat varchar(254) NULL DEFAULT '',
    vmumalag varchar(254) NULL DEFAULT '',
    vmumaman int NULL DEFAULT 0,
    vmzmankey int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVvemenu.cs:131, pelveRel/src/CalneRio/CalneRioForView/DDFVvemenu.cs:168, pelveRel/src/CalneRio/CalneRioForView/DDFVvemenu.cs:171
CREATE TABLE dbo.vemenu (
    mnkkz varchar(254) NULL DEFAULT '',
    mtxkz varchar(10) NULL DEFAULT '',
    mtxart varchar(2) NULL DEFAULT '',
    mtxlink varchar(254) NULL DEFAULT '',
    mtxcaption varchar(254) NULL DEFAULT '',
    mtxnoaktiv tinyint NULL DEFAULT 0,
    mtxsort int NULL DEFAULT 0,
    xsatzid int NOT NULL IDENTITY(1,1)
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVveprintgr.cs:197, pelveRel/src/CalneRio/CalneRioForView/DDFVveprintgr.cs:223, pelveRel/src/CalneRio/CalneRioForView/DDFVveprintgr.cs:241
CREATE TABLE dbo.veprint (
    vpmankey int NULL DEFAULT 0,
    vpprinter varchar(254) NULL DEFAULT '',
    vpprkey varchar(254) NULL DEFAULT '',
    vpwskey varchar(254) NULL DEFAULT '',
    vpwsname varchar(10) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/ExeStart/ExeInit.cs:1186
CREATE TABLE dbo.version (
    vsekdez varchar(254) NULL DEFAULT '',
    vslog varchar(254) NULL DEFAULT '',
    vsupdcompupd varchar(254) NULL DEFAULT '',
    vsupdcompvon varchar(254) NULL DEFAULT '',
    vsvkdez varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVveserbar.cs:46, pelveRel/src/CalneRio/CalneRioForView/DDFVveserbar.cs:88
CREATE TABLE dbo.veserbar (
    sbbelpref varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVvemand.cs:383
CREATE TABLE dbo.vevela (
    vllager varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDRForView/DDRVvkwaehlen.cs:59
CREATE TABLE dbo.vevevk (
    vvkenn1 varbinary(255) NULL,
    vvpid int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/BfEk.PositionInsert.cs:820, pelveRel/src/DorteRex/DDRForView/DDRVinchanzqual.cs:56; the values, processor and stamp typed as serqual's, which the read shows in the same columns
CREATE TABLE dbo.webestqk (
    lqbea int NULL DEFAULT 0,
    lqbelid int NULL DEFAULT 0,
    lqbez varchar(254) NULL DEFAULT '',
    lqid int NULL DEFAULT 0,
    lqidnr int NULL DEFAULT 0,
    lqlpid int NULL DEFAULT 0,
    lqposnr int NULL DEFAULT 0,
    lqwert varchar(100) NULL DEFAULT '',
    xtime datetime NULL,
    xuser varchar(40) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/BfEk.PositionInsert.cs:811
CREATE TABLE dbo.webestsn (
    lsposnr int NULL DEFAULT 0
)
GO

-- inferred from the statements at pelveRel/src/ExeStart/ExeInit.cs:613
CREATE TABLE dbo.workkey (
    kykey1 varchar(254) NULL DEFAULT '',
    kykey2 varchar(254) NULL DEFAULT '',
    kykey3 varchar(254) NULL DEFAULT '',
    kymemo varchar(254) NULL DEFAULT '',
    kytyp varchar(254) NULL DEFAULT '',
    kyvalue varchar(254) NULL DEFAULT ''
)
GO

-- inferred from the statements at pelveRel/src/CalneRio/CalneRioForView/DDFVwvorueb.cs:359, pelveRel/src/CalneRio/CalneRioForView/DDFVwvorueb.cs:389, pelveRel/src/CalneRio/CalneRioForView/DDFVwvorueb.cs:397
CREATE TABLE dbo.wvorbea (
    wbbnummer int NOT NULL DEFAULT 0,
    wbvnummer int NOT NULL DEFAULT 0,
    CONSTRAINT PK_wvorbea PRIMARY KEY (wbbnummer, wbvnummer)
)
GO

-- inferred from the statements at pelveRel/src/DorteRex/DDTabJoin.cs:206
CREATE TABLE dbo.zezb (
    zelfdnr int NULL DEFAULT 0
)
GO

-- the history rows of wvor: its columns plus xsatzid, xuser, xtime (pelveRel/src/CalneRio/CalneRioForView/DDFVwvoreing.cs:71)
CREATE TABLE dbo.xwvor (
    xsatzid int NOT NULL IDENTITY(1,1),
    wvmankey int NULL DEFAULT 0,
    wvbnummer int NULL DEFAULT 0,
    wvam datetime NULL,
    wvum varchar(254) NULL DEFAULT '',
    wvpertag int NULL DEFAULT 0,
    wvperwoche int NULL DEFAULT 0,
    wvmo bit NULL DEFAULT 0,
    wvdi bit NULL DEFAULT 0,
    wvmi bit NULL DEFAULT 0,
    wvdo bit NULL DEFAULT 0,
    wvfr bit NULL DEFAULT 0,
    wvsa bit NULL DEFAULT 0,
    wvso bit NULL DEFAULT 0,
    wvvon int NULL DEFAULT 0,
    wvkenn varchar(3) NULL DEFAULT '',
    wvnummer varchar(30) NULL DEFAULT '',
    wvname varchar(40) NULL DEFAULT '',
    wvbeltyp varchar(1) NULL DEFAULT '',
    wvbelnr int NULL DEFAULT 0,
    wvhinweis varchar(254) NULL DEFAULT '',
    wvnotizen varchar(254) NULL DEFAULT '',
    wvwsname varchar(10) NULL DEFAULT '',
    wvwsdatum datetime NULL,
    wvwszeit varchar(4) NULL DEFAULT '',
    wvpalfdnr int NULL DEFAULT 0,
    wvtelefon varchar(50) NULL DEFAULT '',
    wvansprech varchar(50) NULL DEFAULT '',
    wvneu int NULL DEFAULT 0,
    wvid int NULL DEFAULT 0,
    wvfaellig datetime NULL,
    wveingabe datetime NULL,
    wvbegin datetime NULL,
    wvend datetime NULL,
    updtime datetime NULL,
    wvstatus tinyint NULL DEFAULT 0,
    wvaktion tinyint NULL DEFAULT 0,
    wvprio tinyint NULL DEFAULT 0,
    wverled numeric(9,2) NULL DEFAULT 0,
    wvaufwandp numeric(9,2) NULL DEFAULT 0,
    wvaufwandf numeric(9,2) NULL DEFAULT 0,
    wvmerkmal varchar(20) NULL DEFAULT '',
    wvergebnis varchar(254) NULL DEFAULT '',
    wverstloe bit NULL DEFAULT 0,
    wvgelesen bit NULL DEFAULT 0,
    wvprivat bit NULL DEFAULT 0,
    xuser varchar(40) NULL DEFAULT '',
    xtime datetime NULL DEFAULT GETDATE(),
    CONSTRAINT PK_xwvor PRIMARY KEY (xsatzid)
)
GO

-- m_get_lfdnr: the next running numbers of a key for a tenant and branch (Bf.Get_Belegnr, pelveRel/src/Bf.PasswordApproval.cs:753:
-- "exec m_get_lfdnr 'KEY', tenant, count, 'branch'", read as one row, int column "column1"). Counts the key's last number
-- in velfdnum (the table the running-number preset editor DDFVvelfd shows and sets) up by @nAnzahl and returns the first
-- of the numbers so taken; a key without a row starts at 0.
CREATE PROCEDURE dbo.m_get_lfdnr
    @cKey varchar(10),
    @nMandant int,
    @nAnzahl int,
    @cFiliale varchar(10)
AS
BEGIN
    IF NOT EXISTS (SELECT nrnum FROM dbo.velfdnum WHERE nrmankey = @nMandant AND nrkey = @cKey AND nrfil = @cFiliale)
        INSERT INTO dbo.velfdnum (nrmankey, nrkey, nrfil, nrnum) VALUES (@nMandant, @cKey, @cFiliale, 0)
    UPDATE dbo.velfdnum SET nrnum = nrnum + @nAnzahl WHERE nrmankey = @nMandant AND nrkey = @cKey AND nrfil = @cFiliale
    SELECT nrnum - @nAnzahl + 1 AS column1 FROM dbo.velfdnum WHERE nrmankey = @nMandant AND nrkey = @cKey AND nrfil = @cFiliale
END
GO

-- m_Get_Dsblfd: the next running number of a key without tenant or branch (MentionDbContext.Db.GetLaufendeNummer,
-- pelveRel/src/MentionDbContext/Db.cs:131: EF6 "m_Get_Dsblfd @cKey", read as one decimal; Bf.GetLaufendeNummer,
-- pelveRel/src/Bf.PasswordApproval.cs:793). Kept in velfdnum under tenant 0 and branch ''.
CREATE PROCEDURE dbo.m_Get_Dsblfd
    @cKey varchar(10)
AS
BEGIN
    IF NOT EXISTS (SELECT nrnum FROM dbo.velfdnum WHERE nrmankey = 0 AND nrkey = @cKey AND nrfil = '')
        INSERT INTO dbo.velfdnum (nrmankey, nrkey, nrfil, nrnum) VALUES (0, @cKey, '', 0)
    UPDATE dbo.velfdnum SET nrnum = nrnum + 1 WHERE nrmankey = 0 AND nrkey = @cKey AND nrfil = ''
    SELECT CAST(nrnum AS numeric(18,0)) AS nrnum FROM dbo.velfdnum WHERE nrmankey = 0 AND nrkey = @cKey AND nrfil = ''
END
GO
