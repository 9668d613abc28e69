using System;

namespace DalveRio.DomainObjects.SMU
{
    /// <summary>
    /// This object is used to store the commands that are sent to the SMU-monitored devices.
    /// </summary>
    public class SmuDeviceCommand
    {
        /// <summary>
        /// The ID of the emitted event.
        /// </summary>
        public Guid RecordId { get; set; }

        /// <summary>
        /// The ID of the device for which the event has been emitted.
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// The type of the device for which the event has been emitted.
        /// </summary>
        public SMUInterfaces DeviceType { get; set; }

        /// <summary>
        /// The command ID for the event.
        /// </summary>
        public SMUCommand Command { get; set; }

        /// <summary>
        /// The command parameter for the event.
        /// </summary>
        public int CommandParameter { get; set; }

        /// <summary>
        /// The extra data for the command.
        /// </summary>
        public string ExtraData { get; set; }

        /// <summary>
        /// Returns the integer representation of the extra data.
        /// </summary>
        public int GetIntegerParameter
        {
            get
            {
                int value;
                // A missing, empty or non-numeric ExtraData yields 0, so callers cannot tell "0"
                // from "no value"; e.g. "42" gives 42, "4x" gives 0.
                return int.TryParse(ExtraData, out value) ? value : 0;
            }
        }

        /// <summary>
        /// Returns the human-friendly name of the data.
        /// </summary>
        public static string CommandName(int commandId)
        {
            // Takes a raw int so values read off the wire or from storage can be named without a
            // cast; any id not listed here falls through to "Unknown".
            switch (commandId)
            {
                case (int)SMUCommand.SMU_CMD_POS_86:
                    return "Terminal 86 Item";

                case (int)SMUCommand.SMU_CMD_POS_CLEAR_TERMINALS:
                    return "Terminal Clear Terminals";

                case (int)SMUCommand.SMU_CMD_POS_DELETE_DEVICE:
                    return "Terminal Delete Device";

                case (int)SMUCommand.SMU_CMD_POS_GO_OFF:
                    return "Terminal Go Offline";

                case (int)SMUCommand.SMU_CMD_POS_GO_ON:
                    return "Terminal Go Online";

                case (int)SMUCommand.SMU_CMD_POS_LOCK:
                    return "Terminal Lock";

                case (int)SMUCommand.SMU_CMD_POS_REBOOT:
                    return "Terminal Reboot";

                case (int)SMUCommand.SMU_CMD_POS_RELOAD:
                    return "Terminal Reload";

                case (int)SMUCommand.SMU_CMD_POS_SEND_CREDENTIALS:
                    return "Terminal Send Credentials";

                // The displayed name says more than the enum member does: this command also runs
                // SetupManager after the reboot.
                case (int)SMUCommand.SMU_CMD_POS_SETUPMGR:
                    return "Terminal Reboot and Run SetupManager";

                case (int)SMUCommand.SMU_CMD_POS_STATUS:
                    return "Send Status";

                case (int)SMUCommand.SMU_CMD_POS_SURVEY_OFF:
                    return "Terminal Survey Off";

                case (int)SMUCommand.SMU_CMD_POS_SURVEY_ON:
                    return "Terminal Survey On";

                case (int)SMUCommand.SMU_CMD_POS_UN86:
                    return "Terminal Un86 Item";

                case (int)SMUCommand.SMU_CMD_POS_UNLOCK:
                    return "Terminal Unlock";

                // This command's display name describes the report reset rather than the enum
                // member name.
                case (int)SMUCommand.SMU_CMD_X_AND_Z_RESET:
                    return "Terminal Reset X and Z Report";

                case (int)SMUCommand.SMU_CMD_KP_LOAD_CONFIG:
                    return "Kitchen Printer Service Load Configuration";

                case (int)SMUCommand.SMU_CMD_KP_ROUTE_PRI:
                    return "Kitchen Printer Service Route Primary";

                case (int)SMUCommand.SMU_CMD_KP_ROUTE_ALT:
                    return "Kitchen Printer Service Route Alternate";

                case (int)SMUCommand.SMU_CMD_KP_ID_MSGS:
                    return "Kitchen Printer Service ID Messages";

                case (int)SMUCommand.SMU_CMD_KP_GROUP_PRI:
                    return "Kitchen Printer Service Group Primary";

                case (int)SMUCommand.SMU_CMD_KP_GROUP_ALT:
                    return "Kitchen Printer Service Group Alternate";

                case (int)SMUCommand.SMU_CMD_KP_SEND_CREDENTIALS:
                    return "Kitchen Printer Service Send Credentials";

                case (int)SMUCommand.SMU_CMD_FISKAL_DAILY:
                    return "Terminal Daily Fiscal Receipt";

                case (int)SMUCommand.SMU_CMD_FISKAL_MONTHLY:
                    return "Terminal Monthly Fiscal Receipt";

                case (int)SMUCommand.SMU_CMD_FISKAL_YEARLY:
                    return "Terminal Yearly Fiscal Receipt";

                case (int)SMUCommand.SMU_CMD_ARCHIVE_REQUEST:
                    return "Terminal Archive Fiscal Request";

                case (int)SMUCommand.SMU_CMD_POS_KIOSK_GO_OFF:
                    return "Kiosk Go Offline";

                case (int)SMUCommand.SMU_CMD_POS_KIOSK_GO_ON:
                    return "Kiosk Go Online";

                // Listed under the terminal prefix but shown without the word "Terminal".
                case (int)SMUCommand.SMU_CMD_NETWORK_DATA_DUMP:
                    return "Network Data Dump";
            }

            // Reached for any id with no case above, including new SMUCommand members that have
            // not been added to this switch.
            return "Unknown";
        }
    }
}
