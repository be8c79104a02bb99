using System;
using System.Runtime.CompilerServices;

namespace ExeStart
{
    //beim Aufruf erfolgen diese Deklarationen
    public static class DDlizenz
    {
        /// <summary>
        /// SELTAFEN.Main - Lizenz-ID
        /// </summary>
        public static int MainLiz
        {
            // The getter passes no argument, so the compiler supplies the property name "MainLiz"
            // as lizenzName. The element read is therefore "_Lizenz._lizenz_MainLiz". Renaming
            // this property changes which tag is looked up.
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// SELTAFEN.Main - Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime MainDat
        {
            // Here the caller name is "MainDat", so the date comes from its own element
            // "_Lizenz._lizenz_MainDat", not from the one behind MainLiz.
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Fina-Lizenz-ID
        /// </summary>
        public static int FinaLiz
        {
            // Every ID and date property in this class shares the same two helpers. Only the
            // property's own name, passed through CallerMemberName, tells them apart.
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// SELTAFEN.Part.Fina- Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime FinaDat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Isdn-Lizenz-ID
        /// </summary>
        public static int IsdnLiz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// SELTAFEN.Part.Isdn- Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime IsdnDat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Help-Lizenz-ID
        /// </summary>
        public static int HelpLiz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// SELTAFEN.Part.Help- Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime HelpDat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Produktion-Lizenz-ID
        /// </summary>
        public static int ProdLiz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// SELTAFEN.Part.Produktion- Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime ProdDat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Intf- Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime IntfDat
        {
            // IntfDat has no matching IntfLiz in this class, so only the expiry date of this entry
            // can be read here.
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Hist-Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime HistDat
        {
            // HistDat, OnliDat and UpdaDat also come without an ID property. Each reads only its
            // own "...Dat" element.
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Onli-Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime OnliDat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// SELTAFEN.Part.Upda-Lizenz-Ablaufdatum
        /// </summary>
        public static DateTime UpdaDat
        {
            get { return GetLicenseExpireDate(); }
        }

        #region gen_Lizenzen
        /// <summary>
        /// ModulSchlüsselNr 01 - Datenbank.dbc - ErpApp   - ID
        /// </summary>
        public static int Mo01Liz
        {
            // Module properties follow the pattern Mo + two-digit number + Liz/Dat. The tag names
            // in the licence text have to match these property names, zero padding included; the
            // comparison ignores case.
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 01 - Datenbank.dbc - ErpApp   - Ablaufdatum
        /// </summary>
        public static DateTime Mo01Dat
        {
            // A missing element raises an exception. An element whose text is not a date yields
            // DateTime.MinValue.
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 02 - Datenbank.dbc - Artikel  - ID
        /// </summary>
        public static int Mo02Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 02 - Datenbank.dbc - Artikel  - Ablaufdatum
        /// </summary>
        public static DateTime Mo02Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 03 - Datenbank.dbc - Kunden   - ID
        /// </summary>
        public static int Mo03Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 03 - Datenbank.dbc - Kunden   - Ablaufdatum
        /// </summary>
        public static DateTime Mo03Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 04 - Datenbank.dbc - Lief     - ID
        /// </summary>
        public static int Mo04Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 04 - Datenbank.dbc - Lief     - Ablaufdatum
        /// </summary>
        public static DateTime Mo04Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 05 - Datenbank.dbc - Fina     - ID
        /// </summary>
        public static int Mo05Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 05 - Datenbank.dbc - Fina     - Ablaufdatum
        /// </summary>
        public static DateTime Mo05Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 06 - Datenbank.dbc - Isdn     - ID
        /// </summary>
        public static int Mo06Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 06 - Datenbank.dbc - Isdn     - Ablaufdatum
        /// </summary>
        public static DateTime Mo06Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 07 - Datenbank.dbc - Fuhrpark - ID
        /// </summary>
        public static int Mo07Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 07 - Datenbank.dbc - Fuhrpark - Ablaufdatum
        /// </summary>
        public static DateTime Mo07Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 08 - Datenbank.dbc - Werkstatt- ID
        /// </summary>
        public static int Mo08Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 08 - Datenbank.dbc - Werkstatt- Ablaufdatum
        /// </summary>
        public static DateTime Mo08Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 09 - Datenbank.dbc - Hotel    - ID
        /// </summary>
        public static int Mo09Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 09 - Datenbank.dbc - Hotel    - Ablaufdatum
        /// </summary>
        public static DateTime Mo09Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 10 - Datenbank.dbc - Mitarb   - ID
        /// </summary>
        public static int Mo10Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 10 - Datenbank.dbc - Mitarb   - Ablaufdatum
        /// </summary>
        public static DateTime Mo10Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 11 - Datenbank.dbc - Vkcc     - ID
        /// </summary>
        public static int Mo11Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 11 - Datenbank.dbc - Vkcc     - Ablaufdatum
        /// </summary>
        public static DateTime Mo11Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 12 - Datenbank.dbc - Pznum    - ID
        /// </summary>
        public static int Mo12Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 12 - Datenbank.dbc - Pznum    - Ablaufdatum
        /// </summary>
        public static DateTime Mo12Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 13 - Datenbank.dbc - Cha Aus1 - ID
        /// </summary>
        public static int Mo13Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 13 - Datenbank.dbc - Cha Aus1 - Ablaufdatum
        /// </summary>
        public static DateTime Mo13Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 14 - Datenbank.dbc - Kalemod  - ID
        /// </summary>
        public static int Mo14Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 14 - Datenbank.dbc - Kalemod  - Ablaufdatum
        /// </summary>
        public static DateTime Mo14Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 15 - Datenbank.dbc - Hr       - ID
        /// </summary>
        public static int Mo15Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 15 - Datenbank.dbc - Hr       - Ablaufdatum
        /// </summary>
        public static DateTime Mo15Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 16 - Datenbank.dbc - Prod     - ID
        /// </summary>
        public static int Mo16Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 16 - Datenbank.dbc - Prod     - Ablaufdatum
        /// </summary>
        public static DateTime Mo16Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 17 - Datenbank.dbc - Imex     - ID
        /// </summary>
        public static int Mo17Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 17 - Datenbank.dbc - Imex     - Ablaufdatum
        /// </summary>
        public static DateTime Mo17Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 18 - Datenbank.dbc - Who      - ID
        /// </summary>
        public static int Mo18Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 18 - Datenbank.dbc - Who      - Ablaufdatum
        /// </summary>
        public static DateTime Mo18Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 19 - Datenbank.dbc - Dsma     - ID
        /// </summary>
        public static int Mo19Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 19 - Datenbank.dbc - Dsma     - Ablaufdatum
        /// </summary>
        public static DateTime Mo19Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 20 - Datenbank.dbc - Daba     - ID
        /// </summary>
        public static int Mo20Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 20 - Datenbank.dbc - Daba     - Ablaufdatum
        /// </summary>
        public static DateTime Mo20Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 21 - Datenbank.dbc - Fwdg     - ID
        /// </summary>
        public static int Mo21Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 21 - Datenbank.dbc - Fwdg     - Ablaufdatum
        /// </summary>
        public static DateTime Mo21Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 22 - Datenbank.dbc - Cha Aus2 - ID
        /// </summary>
        public static int Mo22Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 22 - Datenbank.dbc - Cha Aus2 - Ablaufdatum
        /// </summary>
        public static DateTime Mo22Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 23 - Datenbank.dbc - Vers Lfps - ID
        /// </summary>
        public static int Mo23Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 23 - Datenbank.dbc - Vers Lfps - Ablaufdatum
        /// </summary>
        public static DateTime Mo23Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 24 - Datenbank.dbc - Versandre - ID
        /// </summary>
        public static int Mo24Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 24 - Datenbank.dbc - Versandre - Ablaufdatum
        /// </summary>
        public static DateTime Mo24Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 25 - Datenbank.dbc - Crmbase  - ID
        /// </summary>
        public static int Mo25Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 25 - Datenbank.dbc - Crmbase  - Ablaufdatum
        /// </summary>
        public static DateTime Mo25Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 26 - Datenbank.dbc - Mespkz   - ID
        /// </summary>
        public static int Mo26Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 26 - Datenbank.dbc - Mespkz   - Ablaufdatum
        /// </summary>
        public static DateTime Mo26Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 27 - Datenbank.dbc - Hr Handy - ID
        /// </summary>
        public static int Mo27Liz
        {
            get { return GetLicenseId(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 27 - Datenbank.dbc - Hr Handy - Ablaufdatum
        /// </summary>
        public static DateTime Mo27Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 28 - Datenbank.dbc - Dirs Shp - ID
        /// </summary>
        public static int Mo28Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 28 - Datenbank.dbc - Dirs Shp - Ablaufdatum
        /// </summary>
        public static DateTime Mo28Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 29 - Datenbank.dbc - Bayes    - ID
        /// </summary>
        public static int Mo29Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 29 - Datenbank.dbc - Bayes    - Ablaufdatum
        /// </summary>
        public static DateTime Mo29Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 30 - Datenbank.dbc - Mandant 2- ID
        /// </summary>
        public static int Mo30Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 30 - Datenbank.dbc - Mandant 2- Ablaufdatum
        /// </summary>
        public static DateTime Mo30Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 31 - Datenbank.dbc - DbAbdo   - ID
        /// </summary>
        public static int Mo31Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 31 - Datenbank.dbc - DbAbdo   - Ablaufdatum
        /// </summary>
        public static DateTime Mo31Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 32 - Datenbank.dbc - Fwdg2    - ID
        /// </summary>
        public static int Mo32Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 32 - Datenbank.dbc - Fwdg2    - Ablaufdatum
        /// </summary>
        public static DateTime Mo32Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 33 - Datenbank.dbc - Fwdg3    - ID
        /// </summary>
        public static int Mo33Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 33 - Datenbank.dbc - Fwdg3    - Ablaufdatum
        /// </summary>
        public static DateTime Mo33Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 34 - Datenbank.dbc - Fwdg4    - ID
        /// </summary>
        public static int Mo34Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 34 - Datenbank.dbc - Fwdg4    - Ablaufdatum
        /// </summary>
        public static DateTime Mo34Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 35 - Datenbank.dbc - Jss      - ID
        /// </summary>
        public static int Mo35Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 35 - Datenbank.dbc - Jss      - Ablaufdatum
        /// </summary>
        public static DateTime Mo35Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 36 - Datenbank.dbc - Journal  - ID
        /// </summary>
        public static int Mo36Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 36 - Datenbank.dbc - Journal  - Ablaufdatum
        /// </summary>
        public static DateTime Mo36Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 37 - Datenbank.dbc - PrtJeMnd - ID
        /// </summary>
        public static int Mo37Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 37 - Datenbank.dbc - PrtJeMnd - Ablaufdatum
        /// </summary>
        public static DateTime Mo37Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 38 - Datenbank.dbc - SpRs     - ID
        /// </summary>
        public static int Mo38Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 38 - Datenbank.dbc - SpRs     - Ablaufdatum
        /// </summary>
        public static DateTime Mo38Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 39 - Datenbank.dbc - DatenAnl - ID
        /// </summary>
        public static int Mo39Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 39 - Datenbank.dbc - DatenAnl - Ablaufdatum
        /// </summary>
        public static DateTime Mo39Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 40 - Datenbank.dbc - RepAnal  - ID
        /// </summary>
        public static int Mo40Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 40 - Datenbank.dbc - RepAnal  - Ablaufdatum
        /// </summary>
        public static DateTime Mo40Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 41 - Datenbank.dbc - DbanApp  - ID
        /// </summary>
        public static int Mo41Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 41 - Datenbank.dbc - DbanApp  - Ablaufdatum
        /// </summary>
        public static DateTime Mo41Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 42 - Datenbank.dbc - FahrLit  - ID
        /// </summary>
        public static int Mo42Liz
        {
            get { return GetLicenseId(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 42 - Datenbank.dbc - FahrLit  - Ablaufdatum
        /// </summary>
        public static DateTime Mo42Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 43 - Datenbank.dbc - Param    - ID
        /// </summary>
        public static int Mo43Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 43 - Datenbank.dbc - Param    - Ablaufdatum
        /// </summary>
        public static DateTime Mo43Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 44 - Datenbank.dbc - Fwdg5    - ID
        /// </summary>
        public static int Mo44Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 44 - Datenbank.dbc - Fwdg5    - Ablaufdatum
        /// </summary>
        public static DateTime Mo44Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 45 - Datenbank.dbc - FwdgTm   - ID
        /// </summary>
        public static int Mo45Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 45 - Datenbank.dbc - FwdgTm   - Ablaufdatum
        /// </summary>
        public static DateTime Mo45Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 46 - Datenbank.dbc - SchTnFr  - ID
        /// </summary>
        public static int Mo46Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 46 - Datenbank.dbc - SchTnFr  - Ablaufdatum
        /// </summary>
        public static DateTime Mo46Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 47 - Datenbank.dbc - StPrPmn  - ID
        /// </summary>
        public static int Mo47Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 47 - Datenbank.dbc - StPrPmn  - Ablaufdatum
        /// </summary>
        public static DateTime Mo47Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 48 - Datenbank.dbc - KuSte    - ID
        /// </summary>
        public static int Mo48Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 48 - Datenbank.dbc - KuSte    - Ablaufdatum
        /// </summary>
        public static DateTime Mo48Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 49 - Datenbank.dbc - BstBase  - ID
        /// </summary>
        public static int Mo49Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 49 - Datenbank.dbc - BstBase  - Ablaufdatum
        /// </summary>
        public static DateTime Mo49Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 50 - Datenbank.dbc - PrtProj  - ID
        /// </summary>
        public static int Mo50Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 50 - Datenbank.dbc - PrtProj  - Ablaufdatum
        /// </summary>
        public static DateTime Mo50Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 51 - Datenbank.dbc - Kumuan   - ID
        /// </summary>
        public static int Mo51Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 51 - Datenbank.dbc - Kumuan   - Ablaufdatum
        /// </summary>
        public static DateTime Mo51Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 52 - Datenbank.dbc - DbanQy   - ID
        /// </summary>
        public static int Mo52Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 52 - Datenbank.dbc - DbanQy   - Ablaufdatum
        /// </summary>
        public static DateTime Mo52Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 53 - Datenbank.dbc - EdaShop  - ID
        /// </summary>
        public static int Mo53Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 53 - Datenbank.dbc - EdaShop  - Ablaufdatum
        /// </summary>
        public static DateTime Mo53Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 54 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo54Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 54 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo54Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 55 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo55Liz
        {
            // Modules 54 to 80 all carry the same summary text. The tag that is read still differs
            // per module, because it comes from the property name, not from the summary.
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 55 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo55Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 56 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo56Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 56 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo56Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 57 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo57Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 57 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo57Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 58 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo58Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 58 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo58Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 59 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo59Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 59 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo59Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 60 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo60Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 60 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo60Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 61 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo61Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 61 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo61Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 62 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo62Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 62 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo62Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 63 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo63Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 63 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo63Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 64 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo64Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 64 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo64Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 65 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo65Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 65 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo65Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 66 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo66Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 66 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo66Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 67 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo67Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 67 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo67Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 68 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo68Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 68 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo68Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 69 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo69Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 69 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo69Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 70 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo70Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 70 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo70Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 71 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo71Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 71 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo71Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 72 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo72Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 72 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo72Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 73 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo73Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 73 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo73Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 74 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo74Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 74 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo74Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 75 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo75Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 75 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo75Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 76 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo76Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 76 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo76Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 77 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo77Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 77 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo77Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 78 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo78Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 78 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo78Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 79 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo79Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 79 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo79Dat
        {
            get { return GetLicenseExpireDate(); }
        }

        /// <summary>
        /// ModulSchlüsselNr 80 - Datenbank.dbc - Mainuph  - ID
        /// </summary>
        public static int Mo80Liz
        {
            get { return GetLicenseId(); }
        }
        /// <summary>
        /// ModulSchlüsselNr 80 - Datenbank.dbc - Mainuph  - Ablaufdatum
        /// </summary>
        public static DateTime Mo80Dat
        {
            get { return GetLicenseExpireDate(); }
        }
        #endregion gen_Lizenzen

        //-----------------------------------------------------

        private static DateTime GetLicenseExpireDate([CallerMemberName] string lizenzName = "")
        {
            // Throws InvalidOperationException when the end tag cannot be found after the start
            // position. A missing element therefore fails here rather than returning a default.
            string lizenzDateStr = GetLizenzXmlString(lizenzName);
            // The return value of TryParse is ignored. Empty or unparsable text leaves lizenzDate
            // at DateTime.MinValue, and callers cannot tell that apart from a real date. Parsing
            // follows the current culture, so the same text can give a different date or fail
            // under another locale.
            DateTime.TryParse(lizenzDateStr, out DateTime lizenzDate);
            return lizenzDate;
        }

        /// <summary>
        /// Mirrors GetLicenseExpireDate. [CallerMemberName] fills lizenzName with the calling
        /// property's name, so callers must not pass an argument.
        /// </summary>
        private static int GetLicenseId([CallerMemberName] string lizenzName = "")
        {
            string lizenzIdStr = GetLizenzXmlString(lizenzName);
            // The result of TryParse is ignored. Empty, non-numeric or out-of-range text gives 0,
            // which callers cannot tell apart from a stored ID of 0.
            int.TryParse(lizenzIdStr, out int lizenzId);
            return lizenzId;
        }

        /// <summary>
        /// Builds the element name from the fixed prefix "_Lizenz._lizenz_" plus the member name
        /// and returns the raw text between its opening and closing tags. The text is not trimmed,
        /// so surrounding whitespace reaches the parsers.
        /// </summary>
        private static string GetLizenzXmlString(string lizenzName)
        {
            // Example: for lizenzName "Mo07Dat" the key is "_Lizenz._lizenz_Mo07Dat", and the text
            // between "<_Lizenz._lizenz_Mo07Dat>" and "</_Lizenz._lizenz_Mo07Dat>" is read.
            string lizenzKeyCmp = "_Lizenz._lizenz_" + lizenzName;

            // The search ignores case, so "<_LIZENZ._LIZENZ_MAINLIZ>" matches as well. Only the
            // first occurrence of the opening tag is used, so a repeated element returns its first
            // value. Attributes inside the tag would stop it from matching.
            string modulVal = AppGlob.VfpDotNetXml_Lizenz.Substring("<" + lizenzKeyCmp + ">", "</" + lizenzKeyCmp + ">", StringComparison.OrdinalIgnoreCase);

            return modulVal;
        }

        /// <summary>
        /// Private extension helper. It returns the text between the first beginDelimiter and the
        /// next endDelimiter after it. Worked example: content "&lt;a&gt;12&lt;/a&gt;", begin
        /// "&lt;a&gt;" is found at 0, and beginIdx = 0 + 3 = 3. "&lt;/a&gt;" is found at 5, so the
        /// result is Substring(3, 2) = "12".
        /// </summary>
        private static string Substring(this string content, string beginDelimiter, string endDelimiter, StringComparison option = StringComparison.Ordinal)
        {
            // beginIdx points just past the opening delimiter, not at it. The text returned
            // therefore never includes the opening tag.
            var beginIdx = content.IndexOf(beginDelimiter, option) + beginDelimiter.Length;
            // The end search starts at beginIdx. An end tag that only appears before the opening
            // tag is therefore not found, and the exception below is raised.
            var endIdx = content.IndexOf(endDelimiter, beginIdx, option);
            // When endIdx is -1 the method throws instead of returning an empty string, so callers
            // never get a partial result.
            if (beginIdx == -1 || endIdx == -1)
            {
                throw new InvalidOperationException("start: '" + beginDelimiter + "' und/oder '" + endDelimiter + "' ist im String nicht vorhanden!");
            }
            else
            {
                // The length is endIdx - beginIdx. An element written as an empty pair, such as
                // "<x></x>", yields an empty string, which the parsers above turn into 0 or
                // DateTime.MinValue.
                return content.Substring(beginIdx, endIdx - beginIdx);
            }
        }

    }
}
