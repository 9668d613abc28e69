/*
 * Maps named button badges to int codes through an enum whose members keep the UIS_NLS_BADGE_
 * prefix, so a stored or received code can be cast to a badge and a badge cast back to its code.
 * Values are sparse and declared out of numeric order, and zero is the default, so an unset badge
 * field reads as UIS_NLS_BADGE_NO_BUTTON_ID.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    /// <summary>
    /// Enumeration of the different button badge types.
    /// </summary>
    public enum TerminalBadgeType
    {
        /// <summary>
        /// Because this member is 0, default(TerminalBadgeType) and any freshly allocated field or
        /// array element equal it; codes 1 to 3 have no name, so casting them gives values that
        /// Enum.IsDefined rejects.
        /// </summary>
        UIS_NLS_BADGE_NO_BUTTON_ID                      =    0,
        /// <summary>
        /// The mixed-case All here and in TRANSFER_All is part of the name, so Enum.Parse with a
        /// string spelled CLEAR_ALL_CHECKS fails unless ignoreCase is true, and ToString returns
        /// the mixed casing.
        /// </summary>
        UIS_NLS_BADGE_CLEAR_All_CHECKS                  =    4,
        UIS_NLS_BADGE_ADD_ITEM                          =    5,
        UIS_NLS_BADGE_REFRESH_SCREEN                    =    6,
        UIS_NLS_BADGE_USE_KEYPAD                        =    7,
        UIS_NLS_BADGE_TRANSFER_All                      =    8,
        UIS_NLS_BADGE_NEW_CHECK                         =    9,
        UIS_NLS_BADGE_RECALL_CHECK                      =    10,
        UIS_NLS_BADGE_REMOVE_TABLE_NUMBER               =    11,
        UIS_NLS_BADGE_KEEP_TABLE_NUMBER                 =    12,
        UIS_NLS_BADGE_SHOW_CLEARED_CHECKS               =    13,
        /// <summary>
        /// DRAWER_1 and DRAWER_2 are 14 and 15, so for these two drawers the code is 13 plus the
        /// drawer number: drawer 2 gives 15.
        /// </summary>
        UIS_NLS_BADGE_DRAWER_1                          =    14,
        UIS_NLS_BADGE_DRAWER_2                          =    15,
        UIS_NLS_BADGE_LOG_ON                            =    16,
        UIS_NLS_BADGE_LOG_OFF                           =    17,
        UIS_NLS_BADGE_MANAGER_OVERRIDE                  =    18,
        UIS_NLS_BADGE_AUTO_DETECT_MEAL_PERIOD           =    19,
        UIS_NLS_BADGE_PRINT_LOCALLY                     =    20,
        UIS_NLS_BADGE_CURRENT                           =    21,
        UIS_NLS_BADGE_PREVIOUS                          =    22,
        UIS_NLS_BADGE_ACCT_ID                           =    24,
        UIS_NLS_BADGE_ACCT_NAME                         =    25,
        UIS_NLS_BADGE_ROOM_NUMBER                       =    27,
        UIS_NLS_BADGE_GUEST_NAME                        =    29,
        UIS_NLS_BADGE_FOLIO_NUMBER                      =    30,
        /// <summary>
        /// Declared here but valued 287, so declaration order differs from numeric order;
        /// comparisons with less-than or greater-than use the number, and Enum.GetValues lists
        /// members sorted by value, which puts this one near the end.
        /// </summary>
        UIS_NLS_BADGE_LAST_NAME                         =    287,
        /// <summary>
        /// Shares 157 with UIS_NLS_BADGE_MEMBER_ID, so the two compare equal, a switch cannot carry
        /// case labels for both, and converting 157 to text may return either name.
        /// </summary>
        UIS_NLS_BADGE_MEMBER_NUMBER                     =    157,
        UIS_NLS_BADGE_HOLD                              =    29,
        UIS_NLS_BADGE_HOLD_ALL                          =    30,
        UIS_NLS_BADGE_FIRE                              =    31,
        UIS_NLS_BADGE_FIRE_ALL                          =    32,
        UIS_NLS_BADGE_PRINT                             =    33,
        UIS_NLS_BADGE_MORE                              =    34,
        UIS_NLS_BADGE_86_LIST                           =    35,
        UIS_NLS_BADGE_MENU_ITEM                         =    36,
        UIS_NLS_BADGE_SCREEN_ID                         =    37,
        UIS_NLS_BADGE_EDIT                              =    38,
        UIS_NLS_BADGE_SUSPEND                           =    39,
        UIS_NLS_BADGE_SEPARATOR                         =    40,
        UIS_NLS_BADGE_SET_SEATING                       =    41,
        UIS_NLS_BADGE_INSERT                            =    42,
        UIS_NLS_BADGE_MOVE                              =    44,
        UIS_NLS_BADGE_COPY                              =    45,
        /// <summary>
        /// Codes jump from 49 to 53 here; 43, 46 to 48 and 50 to 52 have no member.
        /// </summary>
        UIS_NLS_BADGE_RESET                             =    49,
        UIS_NLS_BADGE_XFER_TEAM                         =    53,
        UIS_NLS_BADGE_ON                                =    54,
        UIS_NLS_BADGE_OFF                               =    55,
        UIS_NLS_BADGE_CHANGE_PFT_CTR                    =    59,
        UIS_NLS_BADGE_VIEW_ONLY                         =    60,
        UIS_NLS_BADGE_COUNTDOWN_GALLEYS                 =    61,
        UIS_NLS_BADGE_USE_TERMINAL                      =    62,
        UIS_NLS_BADGE_DONE                              =    63,
        UIS_NLS_BADGE_CANCEL                            =    64,
        UIS_NLS_BADGE_ALL                               =    65,
        UIS_NLS_BADGE_SIGCAP                            =    66,
        UIS_NLS_BADGE_TERMINAL                          =    67,
        UIS_NLS_BADGE_SEARCH                            =    68,
        /// <summary>
        /// Over-to-tip, change and breakage run 135, 136, 137, while OverTenderType orders them
        /// Change 2, Tip 3, Breakage 4, so no fixed offset turns one enum into the other and a
        /// conversion has to pair each member.
        /// </summary>
        UIS_NLS_BADGE_OVER_TO_TIP                       =    135,
        UIS_NLS_BADGE_OVER_TO_CHANGE                    =    136,
        UIS_NLS_BADGE_OVER_TO_BREAKAGE                  =    137,
        UIS_NLS_BADGE_BALANCE_DUE                       =    138,
        UIS_NLS_BADGE_COMMENTS                          =    139,
        UIS_NLS_BADGE_PICK_TABLE                        =    140,
        UIS_NLS_BADGE_PICK_RESV_TABLE                   =    141,
        UIS_NLS_BADGE_PICK_COMBINE_TABLE                =    142,
        UIS_NLS_BADGE_SORT_TBL_NAME                     =    143,
        UIS_NLS_BADGE_SORT_GST_NAME                     =    144,
        UIS_NLS_BADGE_SORT_CRITERIA                     =    145,
        UIS_NLS_BADGE_EDIT_COVERS                       =    146,
        UIS_NLS_BADGE_EDIT_NAME                         =    147,
        UIS_NLS_BADGE_PRINT_DONE                        =    148,
        UIS_NLS_BADGE_GUEST_INFO                        =    149,
        UIS_NLS_BADGE_NEXT                              =    152,
        UIS_NLS_BADGE_EDIT_LOCATOR                      =    153,
        UIS_NLS_BADGE_DIRTY                             =    154,
        UIS_NLS_BADGE_AVAILABLE                         =    155,
        UIS_NLS_BADGE_PENDING                           =    156,
        UIS_NLS_BADGE_MEMBER_ID                         =    157,
        UIS_NLS_BADGE_MEMBER_NAME                       =    158,
        UIS_NLS_BADGE_CONF_NUMBER                       =    161,
        UIS_NLS_BADGE_MODIFY_TABLE                      =    162,
        UIS_NLS_BADGE_NEGATIVE_CASH_DROP                =    227,
        UIS_NLS_BADGE_POSITIVE_CASH_DROP                =    228,
        UIS_NLS_BADGE_ADD                               =    229,
        UIS_NLS_BADGE_REMOVE                            =    230,
        UIS_NLS_BADGE_REMOVE_ALL                        =    231,
        UIS_NLS_BADGE_SET_DEFAULT                       =    232,
        UIS_NLS_BADGE_PERCENT_TRANSFER                  =    240,
        UIS_NLS_BADGE_AMOUNT_TRANSFER                   =    241,
        UIS_NLS_BADGE_OVERRIDE_AUTHS                    =    243,
        UIS_NLS_BADGE_VIEW_AUTHS                        =    244,
        UIS_NLS_BADGE_INCREASE_AUTH_AMT                 =    245,
        UIS_NLS_BADGE_PRINT_SPLIT_RECEIPT               =    246,
        UIS_NLS_BADGE_PRINT_SINGLE_RECEIPT              =    247,
        UIS_NLS_BADGE_RE_AUTH                           =    248,
        UIS_NLS_BADGE_VOID_PRE_AUTH                     =    249,
        UIS_NLS_BADGE_TRANSFER_TO                       =    250,
        UIS_NLS_BADGE_TRANSFER_FROM                     =    251,
        UIS_NLS_BADGE_CLEAR_SPLIT                       =    252,
        UIS_NLS_BADGE_DONT_PRINT_RECEIPT                =    253,
        UIS_NLS_BADGE_TRACK_ON_OFF                      =    254,
        UIS_NLS_BADGE_SPLIT_ITEM                        =    255,
        UIS_NLS_BADGE_CLEAR                             =    258,
        /// <summary>
        /// Item id, name and SKU take 266 to 268 but are declared before the cabin, account
        /// reference and pass number codes 263 to 265, and ITEM_DESC sits apart at 276, so the item
        /// badges do not form one contiguous range.
        /// </summary>
        UIS_NLS_BADGE_ITEM_ID                           =    266,
        UIS_NLS_BADGE_ITEM_NAME                         =    267,
        UIS_NLS_BADGE_ITEM_SKU                          =    268,
        UIS_NLS_BADGE_CABIN_NUMBER                      =    263,
        UIS_NLS_BADGE_ACCOUNT_REFERENCE                 =    264,
        UIS_NLS_BADGE_PASS_NUMBER                       =    265,
        UIS_NLS_BADGE_CHANGE_PASSWORD                   =    272,
        UIS_NLS_BADGE_SET_PASSWORD                      =    273,
        UIS_NLS_BADGE_ITEM_DESC                         =    276,
        UIS_NLS_BADGE_TELROZA_ACCOUNT_NAME                 =    293,
    }
}
