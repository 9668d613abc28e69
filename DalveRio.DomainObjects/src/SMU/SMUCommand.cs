/*
 * Defines the numeric command codes as an int-backed, serializable enum whose members are grouped
 * by prefix into blocks of hundreds: 101–103 ALL, 201–207 KP, 301–302 DISP, 401–409 PMS, 501–505
 * LSR, 601–635 POS and related, 701, 801–804, and 1000–1006 LSS. Every member sets its value
 * explicitly, so a code's meaning comes from its number, not from where it is declared.
 */
using System;

namespace DalveRio.DomainObjects.SMU
{
  /// <summary>
  /// Serializing an enum records its underlying number, so renumbering a member changes what
  /// previously serialized values decode to.
  /// </summary>
  [Serializable]
  public enum SMUCommand
  {
    SMU_CMD_ALL_CLEANUPnDIE   = 101,
    SMU_CMD_ALL_START_WORK   = 102,
    SMU_CMD_ALL_STOP_WORK   = 103,
    SMU_CMD_KP_LOAD_CONFIG    = 201,
    SMU_CMD_KP_ROUTE_PRI    = 202,
    SMU_CMD_KP_ROUTE_ALT    = 203,
    SMU_CMD_KP_ID_MSGS      = 204,
    SMU_CMD_KP_GROUP_PRI    = 205,
    SMU_CMD_KP_GROUP_ALT    = 206,
    SMU_CMD_KP_SEND_CREDENTIALS = 207,
    SMU_CMD_DISP_KILLmALL  = 301,
    SMU_CMD_DISP_KILL_TERM  = 302,
    SMU_CMD_PMS_START_INTERFACE_RCVD = 401,
    SMU_CMD_PMS_STOP_INTERFACE_RCVD   = 402,
    SMU_CMD_PMS_SKIP_NEXT_PLOG       = 403,
    SMU_CMD_PMS_SOFT_PLOG_RESET      = 404,
    SMU_CMD_PMS_HARD_PLOG_RESET      = 405,
    SMU_CMD_PMS_REQ_ROOM_DNLOAD      = 406,
    SMU_CMD_PMS_REQ_FOLIO_DNLOAD     = 407,
    SMU_CMD_PMS_FULL_ROOM_RESET      = 408,
    SMU_CMD_PMS_FULL_FOLIO_RESET      = 409,
    SMU_CMD_LSR_1           = 501,
    SMU_CMD_LSR_2           = 502,
    SMU_CMD_LSR_3           = 503,
    SMU_CMD_LSR_4           = 504,
    SMU_CMD_LSR_5           = 505,
    SMU_CMD_POS_86          = 601,
    SMU_CMD_POS_UN86        = 602,
    SMU_CMD_POS_GO_OFF      = 603,
    SMU_CMD_POS_GO_ON       = 604,
    SMU_CMD_POS_RELOAD      = 605,
    SMU_CMD_POS_REBOOT      = 606,
    SMU_CMD_POS_LOCK        = 607,
    SMU_CMD_POS_UNLOCK      = 608,
    /// <summary>
    /// These three are declared ahead of 609–618 but take 620–622, because explicit values ignore
    /// declaration order.
    /// </summary>
    SMU_CMD_POS_SETUPMGR    = 620,
    SMU_CMD_POS_SEND_CREDENTIALS = 621,
    SMU_CMD_POS_DELETE_DEVICE = 622,
    SMU_CMD_POS_STATUS      = 609,
    SMU_CMD_POS_SURVEY_ON   = 610,
    SMU_CMD_POS_SURVEY_OFF  = 611,
    /// <summary>
    /// Sits in the 600 block without the POS prefix.
    /// </summary>
    SMU_CMD_X_AND_Z_RESET   = 612,
    SMU_CMD_POS_KIOSK_GO_ON   = 614,
    SMU_CMD_POS_KIOSK_GO_OFF  = 615,
    SMU_CMD_NETWORK_DATA_DUMP = 616,
    SMU_CMD_POS_86_ITEM_ALL_PC    = 617,
    SMU_CMD_POS_UN86_ITEM_ALL_PC  = 618,
    SMU_CMD_POS_CLEAR_TERMINALS  = 632,
    SMU_CMD_POS_86_MODIFIER_ALL_PC    = 633,
    SMU_CMD_POS_UN86_MODIFIER_ALL_PC  = 634,
    /// <summary>
    /// Lacks the CMD part of the prefix but still takes a value in the 600 block.
    /// </summary>
    SMU_ONLINE_CLOSED_CHECK_PRINT = 635,
    SMU_CMD_POS_MGRSTNSUPPServer  = 701,
    SMU_CMD_FISKAL_DAILY = 801,
    SMU_CMD_FISKAL_MONTHLY = 802,
    SMU_CMD_FISKAL_YEARLY = 803,
    SMU_CMD_ARCHIVE_REQUEST = 804,
    /// <summary>
    /// The LSS codes start a four-digit block at 1000 instead of following on from 804.
    /// </summary>
    SMU_CMD_LSS_PURGE_OPEN_BY_PC = 1000,
    SMU_CMD_LSS_PURGE_CLOSED_BY_PC = 1001,
    SMU_CMD_LSS_PURGE_EMP_DATA_BY_ID = 1002,
    SMU_CMD_LSS_PURGE_TERM_SHIFT_BY_ID = 1003,
    SMU_CMD_LSS_LOAD_CONFIG = 1004,
    SMU_CMD_LSS_FORCE_LOAD_CONFIG = 1005,
    SMU_CMD_LSS_PURGE_OPEN_BY_CHECK_NUMBER = 1006
  }
}
