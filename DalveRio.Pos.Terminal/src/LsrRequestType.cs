/*
 * Maps each request and command name to a fixed int code. Every member has an explicit value, so
 * reordering or inserting members never changes a code. Declaration order is not numeric order:
 * codes run from 0 up to 61600, load codes are interleaved with much higher numbers, and some
 * values are written in hexadecimal. Groups under summary comments mostly occupy their own numeric
 * blocks. One name is an alias of another, and two members are bit masks rather than requests.
 */
namespace DalveRio.Pos.Terminal
{
    public enum LsrRequestType
    {
        /// <summary>
        /// NULL is 0, so an uninitialized LsrRequestType field reads as NULL.
        /// </summary>
        NULL = 0,
        /// <summary>
        /// SHIFT_RESET_ALL_EMP is 39321 (0x9999), one above NOSALE (0x9998), though the two are
        /// declared far apart.
        /// </summary>
        SHIFT_RESET_ALL_EMP = 39321,
        LDCCR = 1,
        LDJOBCODE = 2,
        LDTERMSECURE = 3,
        LDSIZE = 4,
        LDSIZEGRP = 5,
        LDMENUITEM = 6,
        LDMNUITMPRC = 7,
        LDCSPRICE = 8,
        LDFUNCTEXT = 9,
        LDBARGUNHEX = 10,
        LDEMP = 11,
        LDGRATRATE = 12,
        LDCURRENCY = 13,
        LDSCRNCAT = 14,
        LDSCRNGRP = 15,
        LDTERMMENU = 16,
        LDCHKTYPE = 17,
        LDTAX = 18,
        LDTAXGRP = 19,
        LDDISCOUNT = 20,
        LDDISCOUNT1 = 21,
        /// <summary>
        /// LDDISCOUNT2 and LDDISCRULE are 914 and 915 although they sit among the low load codes;
        /// numerically they fall between LDRULE (913) and LDSPC (916).
        /// </summary>
        LDDISCOUNT2 = 914,
        LDDISCRULE = 915,
        LDDISCOUNTREV = 22,
        LDDISCCT = 23,
        LDTENDER = 24,
        LDCOUPON = 25,
        LDLANGUAGE = 26,
        LDCHOICE = 27,
        LDCHOICESEL = 28,
        LDCHOICEGRP = 29,
        LDMNUCHOICE = 30,
        LDTABLEMASTER = 31,
        LDFUNCSECURITY = 32,
        LDMENUMONTH = 33,
        LDVOIDRSN = 34,
        LDMLPRDHDR = 35,
        LDMLPRDITEM = 36,
        LDSTRPROFL = 37,
        LDTERMCNFG = 38,
        KPDOWNLOAD = 81,
        LDBARGUN1 = 99,
        LDBARGUNSTORE1 = 100,
        LDRPTLIST = 101,
        LDEVENTSCREENS = 102,
        LDQUICKTENDER = 103,
        LDGFTCRD1 = 104,
        LDCOMBO1 = 105,
        LDCMBMITEM1 = 106,
        LDCONTAINER1 = 107,
        LDMIGRPITEMS1 = 108,
        LDSPECINSTX = 112,
        LDSPECINST = 113,
        LDBUTLAYOUT = 114,
        LDJCTERM = 115,
        LDMPMENU = 116,
        LDREVCAT = 117,
        LDSKU = 118,
        LDKITPRT = 119,
        LDTERMLIST = 120,
        LDITEMSTORE = 121,
        LDSKUSTORE = 122,
        LDMODSTORE = 123,
        LDBARGUNSTORE = 124,
        LDTERMSBYGROUP = 125,
        LDEMP2 = 126,
        LDTERMOPT = 127,
        /// <summary>
        /// The mask pair splits a 16-bit code into its top four bits and the rest. GZIP_LDMULTIBYTE
        /// is LDMULTIBYTE with the mask bits set: 160 | 61440 = 61600. Masking back gives the
        /// original: 61600 &amp; 4095 = 160.
        /// </summary>
        GZIP_LDMULTIBYTE = 61600,
        LDMULTIBYTE = 160,
        /// <summary>
        /// REQ_LD_GZIP_MASK is 0xF000 and REQ_LD_GZIP_UNMASK is 0x0FFF. They are members too, so
        /// Enum.IsDefined accepts them like real codes. GZIP_LDMULTIBYTE is the only named member
        /// with the mask bits set besides the mask itself.
        /// </summary>
        REQ_LD_GZIP_MASK = 61440,
        REQ_LD_GZIP_UNMASK = 4095,
        LDROOMLIST = 161,
        LDFOLIOLIST = 162,
        LDGENAUTHLIST = 163,
        LDGAMASTER = 164,
        LDGAJOIN = 165,
        PMSICOMPAUTH = 170,
        COMPQUERY_LMSCMS = 172,
        COMPAUTH_LMSCMS = 173,
        COMPREFUND_LMSCMS = 174,
        RCCL_PING = 175,
        PMSIREQUESTUDPBINS = 176,
        PMS2ACNTBINS = 189,
        LDMITEM1 = 209,
        LDMITEMPRICE1 = 210,
        LDSKU1 = 211,
        LDMISPRICE1 = 212,
        LDIMAGE1 = 213,
        LDMITEM2 = 214,
        LDMITEM3 = 215,
        LDMITEM4 = 217,
        LDMIG = 218,
        LDPCPATTERN = 257,
        LDPROFITGRP = 258,
        LDMENUITEMX = 262,
        LDSCRNCAT1 = 270,
        LDSCRNGRPX = 271,
        LDSCRNGRP1 = 272,
        LDCHKTYPEX = 273,
        LDTAXX = 274,
        LDTAXCAT = 275,
        LDTAXCOMP = 276,
        LDTENDERX = 280,
        LDTENDER2 = 281,
        LDCHOICE1 = 283,
        LDCHOICESELX = 284,
        LDCHOICEGRP1 = 285,
        LDMNUCHOICE1 = 286,
        LDPRISCRNMP = 289,
        LDVOIDRSN1 = 290,
        LDMLPRDHDR1 = 291,
        LDPRISCRNMP1 = 292,
        GETTIMEX = 295,
        CLOCKINX = 298,
        CLOCKOUTX = 299,
        LDGRATCAT = 305,
        LDGRATMASTER = 306,
        LDGRATREV = 307,
        LDGRATTAX = 308,
        LDGRATMASTER1 = 310,
        LDVATGRAT1 = 311,
        LDRCPTR1 = 320,
        LDRCPTRGRP1 = 321,
        LDPRODCLASS = 340,
        LDVATREV1 = 373,
        LDTERM1 = 376,
        LDTERMTEXT1 = 377,
        LDTRMTXT1_2 = 378,
        LDTERM2 = 380,
        LDFUNCBYGROUP = 512,
        LDJUMPFUNCS = 513,
        LDMODPRICE = 519,
        LDCSPRICE2 = 520,
        LDCONTAINERS = 525,
        LDSCRNCAT2 = 526,
        LDSCRNGRP2 = 528,
        LDTAX1 = 530,
        LDTAXGRP1 = 531,
        LDCHOICE2 = 539,
        LDCHOICESEL2 = 540,
        LDCHOICEGRP2 = 541,
        LDMNUCHOICE2 = 542,
        LDMLPRDSTART1 = 548,
        LDBONUSCODE1 = 549,
        LDGRATREVJ1 = 550,
        LDGRATREV1 = 563,
        LDKPROUTE = 768,
        LDKPGROUTE = 769,
        LDPAYPROC1 = 773,
        LDFISCAL1 = 775,
        LDLPDUP = 774,
        LDLP = 776,
        LDLPPC = 777,
        LDLPPCTR = 784,
        LDLPRULE = 785,
        LDFOLIO2LIST = 786,
        LDFOLIODISC = 787,
        LDKVDEPT = 837,
        LDTIER = 912,
        LDRULE = 913,
        LDSPC = 916,
        LDMITEMPRICE2 = 917,
        LDMISPRICE2 = 918,
        LDCCR2 = 919,
        LDTIER2 = 920,
        LDGRATCAT1 = 921,
        LDTERN = 1024,
        LDPROM = 1025,
        LDQCAT = 1026,
        LDINCTYPE = 1027,
        RECALLCLOSED_DT = 562,

        /// <summary>
        ///  Commands
        /// </summary>
        GETTIME = 39,
        GETEMPSTAT = 40,
        GETEMPSTATX = 41,
        CLOCKIN = 42,
        CLOCKOUT = 43,
        GETCHKNBR = 44,
        SAVECHK = 45,
        /// <summary>
        /// UpdateCheck is declared as SAVECHK, so both equal 45. ToString or Enum.GetName on 45 may
        /// return either name, so code that compares names rather than values can see the other
        /// one.
        /// </summary>
        UpdateCheck = SAVECHK,
        RECALLOPEN = 46,
        RECALLOPENX = 47,
        /// <summary>
        /// LOCATECHECK (544) and TenderCheck (48) break the ascending run around them; the values
        /// define the codes, not the positions.
        /// </summary>
        LOCATECHECK = 544,
        TenderCheck = 48,
        XMLTENDERPOST = 49,
        RECALLCLOSED = 50,
        UNLOCKCHK = 51,
        VOIDCHK = 52,
        GETOPENCHKS = 53,
        VOIDCHKX = 54,
        GETOPENCHKS1 = 55,
        OPENCHKSXML = 56,
        GETTABLELIST = 57,
        GETOPENCHECKSLIST = 61,
        XMLOPENCHKSXML = 824,
        GETCHECKPANS = 62,
        Ping = 64,
        POSTEJMESSAGES = 65,
        SETMISCTERMINFO = 66,
        STOPSERVER = 67,
        PABP_REKEY = 68,
        SHIFT4_PING = 69,
        SDC_PING = 70,
        RECYCLE_IPC = 71,
        FILELIST = 72,
        MBRTYPENAME = 73,
        MBRPCTR = 74,
        SELGRP1 = 75,
        SELGRPITEM1 = 76,
        LOYALTYACCRUAL = 77,
        GETRPTTEXT = 78,
        GETRPTNAME = 79,
        DOWNLOADMSG = 80,
        RPTSTART = 83,
        RPTSTARTUDP = 339,
        GETTEAMLIST = 85,
        SETTEAMLIST = 86,
        LISTTEAMS = 87,
        GETTEAMLISTX = 131,
        SETTEAMLISTX = 132,
        LISTTEAMSX = 133,
        RPTSHIFTTEAM = 88,
        RPTSHIFT = 89,
        /// <summary>
        /// RPTSHIFT2 is 28672 (0x7000) and has no arithmetic link to RPTSHIFT (89) or RPTSHIFT3
        /// (607).
        /// </summary>
        RPTSHIFT2 = 28672,
        RPTSHIFT3 = 607,
        SETEMPTABLELAYOUT = 90,
        GETEMPTABLELAYOUT = 91,
        RPTTERMSHIFT = 92,
        PRODFLASH = 93,
        RESETLIST = 94,
        XML_PRODFLASH = 605,
        SETPROFITCENTER = 96,
        GETEMPDATA = 97,
        GETEMPCLOCKINLIST = 98,
        MENUITEM86 = 128,
        MENUITEMUN86 = 129,
        NOSALE_TS = 136,
        TERMPRINTJOB = 192,
        LOGCASHINOUT = 208,
        LOGCASHINOUT_TS = 216,
        /// <summary>
        /// The tip codes sit just above 16384 (0x4000): TIPDUEAMT is 0x4001, TIPTRANSFER_TS 0x4015
        /// and TIPTRANSFER_TS_G 0x4017. They are declared out of numeric order.
        /// </summary>
        TIPDUEAMT = 16385,
        TIPPAYOUT = 16386,
        TIPDUEAMTTEAM = 16387,
        TIPPAYOUTTEAM = 16388,
        TIPTRANSFER = 16389,
        TIPTRANSFER_TS = 16405,
        TIPDUEAMTX = 16401,
        TIPPAYOUTX = 16402,
        TIPPAYOUT_TS = 16418,
        TIPPAYOUTX_TSX = 16419,
        TIPDUEAMTTEAMX = 16403,
        TIPPAYOUTTEAMX = 16404,
        TIPDUEAMTX_G = 16406,
        TIPTRANSFER_TS_G = 16407,
        GETTERMLOAD = 58,
        ISVALIDTERM = 59,
        GETENTERPRISEID = 60,
        KILLTERM = 63,
        GENAUTHBYNAME = 140,
        GETGENAUTHX = 144,
        GETGENAUTH = 145,
        IRVGETDATA = 147,
        IRVREQUEST = 148,
        IRVRESPONSE = 149,
        IRVCANCEL = 150,
        PMSIREQUEST = 151,
        PMSIRESPONSE = 152,
        PMSICANCEL = 153,
        ACNTLOOKUP = 154,
        ACNTINQUIRY = 155,
        IRVINQUIRY = 156,
        ROOMINQUIRY = 157,
        ROOMACCNTINQUIRY = 158,
        GAINQUIRY = 159,
        PMSIREQUESTUDP = 177,
        IRVREQUESTUDP = 178,
        PMSICCAREQUESTUDP = 179,
        CCAREQUESTUDP = 180,
        CCAREQUESTUDPX = 181,
        ROOMLOCAL = 182,
        ROOMIRV = 183,
        IRVREQUESTUDPX = 185,
        PMS2ROOM = 186,
        PMS2IRV = 187,
        PMS2ACNT = 188,
        PMS2IRVCANCEL = 190,
        PMS2ACNTCANCEL = 191,
        OPEN_REPRINT_COUNT = 197,
        CLOSED_REPRINT_COUNT = 198,
        GETFISCNUM_ENT = 450,
		GETFISCALNUMBER = 451,
        FISCALNUMBER_ACK = 452,
        GETNEXTSEQORDERNUM = 194,
        RESETSEQORDERNUM = 195,
        /// <summary>
        /// SETEMPCARDID (0xCA = 202) and POST_EMP_CARD (0xCB = 203) sit beside decimal codes.
        /// SETEMPPASSWORD (0x99A8 = 39336) and REQ_ACCOUNT_DATA (0x99A9 = 39337) form a separate
        /// high pair.
        /// </summary>
        SETEMPCARDID = 0xCA,
        SETEMPPASSWORD = 0x99A8,
        /// <summary>
        /// Queued employee card and account (password) updates of the local store database.
        /// </summary>
        POST_EMP_CARD = 0xCB,
        REQ_ACCOUNT_DATA = 0x99A9,

        /// <summary>
        /// Codes from here step through hexadecimal blocks: GETROOMDATA is 0x1001, the PMSI X codes
        /// start at 8193 (0x2001), the folio codes at 12288 (0x3000) and the by-name lookups at
        /// 12304 (0x3010).
        /// </summary>
        GETROOMDATA = 4097,
        CCAREQUEST = 4098,
        CCARESPONSE = 4099,
        CCACANCEL = 4100,
        DEBITREQUESTUDP = 4104,
        CCAENCRYPT = 4105,
        PMSICCAENCRYPT = 4112,
        PMSICCAREQUEST = 4113,
        PMSICCARESPONSE = 4114,
        PMSICCACANCEL = 4115,
        IRVREQUESTX = 4129,
        IRVRESPONSEX = 4130,
        IRVCANCELX = 4131,
        PMSSETTLE = 4370,

        PMSIREQUESTX = 8193,
        PMSIRESPONSEX = 8194,
        PMSICANCELX = 8195,

        GETFOLIODATAXML = 12288,
        GETFOLIODATA = 12289,

        GETROOMBYNAME = 12304,
        GETIRVBYNAME = 12305,

        /// <summary>
        ///  Sign-On/Sign-off commands
        /// </summary>
        EMPSIGNON = 254,
        EMPSIGNOFF = 255,
        /// <summary>
        /// Several LSS_ codes equal their plain counterpart plus 512. For example, LSS_SAVECHK 557
        /// = SAVECHK 45 + 512, LSS_VOIDCHK 564 = 52 + 512, LSS_LOGCASHINOUT 720 = 208 + 512 and
        /// LSS_TIPTRANSFER 16901 = 16389 + 512.
        /// </summary>
        LSS_SAVECHK = 557,
        LSS_TENDERCHK = 560,
        LSS_VOIDCHK = 564,
        LSS_VOIDCHKX = 566,
        LSS_TERM_RESET = 593,
        LSS_SHIFT_RESET = 601,
        LSS_SHIFT_RESET2 = 608,
        LSS_LOGCASHINOUT = 720,
        LSS_TIPTRANSFER = 16901,
        LSS_TIPPAYOUTX = 16914,
        /// <summary>
        /// These RECALLOPEN variants (8748 to 8751) are far from RECALLOPEN (46) and RECALLOPENX
        /// (47), so no offset links them.
        /// </summary>
        RECALLOPEN_MGR_G = 8748,
        RECALLOPEN_RD_G = 8749,
        RECALLOPENX_G = 8750,
        RECALLOPEN_RD = 8751,
        /// <summary>
        /// NOSALE is 0x9998 = 39320, unrelated to NOSALE_TS (136).
        /// </summary>
        NOSALE = 0x9998,
        /// <summary>
        /// SETCREDENTIALS through GETKITCHENSCHEDULING run 39169 to 39174 (0x9901 to 0x9906);
        /// EXCEPTIONLOGIT jumps to 39184 (0x9910).
        /// </summary>
        SETCREDENTIALS = 39169,
        GETCREDENTIALS = 39170,
        KITCHENPRINTING = 39171,
        LICENSE_AUTH = 39172,
        SETKITCHENSCHEDULING = 39173,
        GETKITCHENSCHEDULING = 39174,
        EXCEPTIONLOGIT = 39184,

        /// <summary>
        ///  Reservation commands
        /// </summary>
        DMS_GETTBLDATA = 20481,
        DMS_ADDMODIFYTBL = 20482,
        DMS_GETRESDATA = 20483,
        DMS_GETGUESTDATA = 20484,
        XMLGUESTDATA = 20488,
        XMLACCNTQUERY = 20489,

        /// <summary>
        ///  Gift Card/Store Credit Commands
        /// </summary>
        GIFTQUERY = 20512,
        GIFTDEBIT = 20513,
        GIFTCREDIT = 20514,
        GIFTSALEBEGIN = 20515,
        GIFTSALECOMMIT = 20516,
        GIFTSALECANCEL = 20517,
        GIFTRECHARGE = 20518,

        /// <summary>
        /// Loyalty
        /// </summary>
        LOYALBALANCE = 20528,
        LOYALQUERY = 20529,
        LOYALPOST = 20530,
        LOYALFUND = 20531,

        /// <summary>
        /// Credit Card Interface
        /// </summary>
        CAPTURE = 20544,

        /// <summary>
        /// Guest Interface
        /// </summary>
        GUEST_INFO = 20560,

        /// <summary>
        /// Campus Card Interface
        /// </summary>
        CCI_BALANCE = 20577,
        CCI_DEBIT_MONEY = 20578,
        CCI_CREDIT_MONEY = 20579,
        CCI_REFUND_MONEY = 20580,
        CCI_AUTH_LIMIT = 20581,
        CCI_BOARDPLAN = 20582,
        CCI_ACCOUNT_TYPE = 20583,

        /// <summary>
        /// Campus Card 50011
        /// </summary>
        CAMPUS_BALANCE = 20592,
        CAMPUS_PAYMENT = 20593,
        CAMPUS_REFUND = 20594,
        CAMPUS_CARDHOLDER = 20595,

        /// <summary>
        /// Point of Sale Interface 30011
        /// </summary>
        EMV_INIT = 20608,
        EMV_PAY = 20609,
        EMV_TIP = 20610,
        EMV_VOID = 20611,
        EMV_ROAM = 20612,
        EMV_QUERY = 20613,
        EMV_FINAL = 20614,
        EMV_CANCEL = 20615,

        /// <summary>
        /// License Service
        /// </summary>
        LIC_FIND = 20640,
        LIC_FIND_BY_ID = 20641,
        LIC_GET_GUID = 20642,
        LIC_INSTALL = 20643,
        LIC_INSTALL_SCOPE = 20644,
        LIC_INSPECT = 20645,
        LIC_REMOVE = 20646,
        LIC_GEN_ACTIVATION_CODE = 20647,
        LIC_ACQUIRE = 20648,
        LIC_RELEASE = 20649,
        /// <summary>
        /// LIC_GET_COMP_LIC (20650 = 0x50AA) is the last member. Its trailing comma lets a new
        /// member be appended without editing this line.
        /// </summary>
        LIC_GET_COMP_LIC = 20650,
    }
}
