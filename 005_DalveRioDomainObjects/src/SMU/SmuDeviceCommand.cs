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
                case (int)SMUCommand.COMM_TERM_86_ITEM:
                    return "Terminal 86 Item";

                case (int)SMUCommand.COMM_TERM_CLEAR_TERMINALS:
                    return "Terminal Clear Terminals";

                case (int)SMUCommand.COMM_TERM_DELETE_DEVICE:
                    return "Terminal Delete Device";

                case (int)SMUCommand.COMM_TERM_GO_OFFLINE:
                    return "Terminal Go Offline";

                case (int)SMUCommand.COMM_TERM_GO_ONLINE:
                    return "Terminal Go Online";

                case (int)SMUCommand.COMM_TERM_LOCK:
                    return "Terminal Lock";

                case (int)SMUCommand.COMM_TERM_REBOOT:
                    return "Terminal Reboot";

                case (int)SMUCommand.COMM_TERM_RELOAD:
                    return "Terminal Reload";

                case (int)SMUCommand.COMM_TERM_SEND_CREDENTIALS:
                    return "Terminal Send Credentials";

                // The displayed name says more than the enum member does: this command also runs
                // SetupManager after the reboot.
                case (int)SMUCommand.COMM_TERM_SERVER_REBOOT:
                    return "Terminal Reboot and Run SetupManager";

                case (int)SMUCommand.COMM_TERM_SEND_STATUS:
                    return "Send Status";

                case (int)SMUCommand.COMM_TERM_SURVEY_OFF:
                    return "Terminal Survey Off";

                case (int)SMUCommand.COMM_TERM_SURVEY_ON:
                    return "Terminal Survey On";

                case (int)SMUCommand.COMM_TERM_UN_86_ITEM:
                    return "Terminal Un86 Item";

                case (int)SMUCommand.COMM_TERM_UNLOCK:
                    return "Terminal Unlock";

                // This command's display name describes the report reset rather than the enum
                // member name.
                case (int)SMUCommand.COMM_TERM_ZERO_TP:
                    return "Terminal Reset X and Z Report";

                case (int)SMUCommand.COMM_KITCHEN_PRINTER_LOAD_CONFIGURATION:
                    return "Kitchen Printer Service Load Configuration";

                case (int)SMUCommand.COMM_KITCHEN_PRINTER_ROUTE_PRIMARY:
                    return "Kitchen Printer Service Route Primary";

                case (int)SMUCommand.COMM_KITCHEN_PRINTER_ROUTE_ALTERNATE:
                    return "Kitchen Printer Service Route Alternate";

                case (int)SMUCommand.COMM_KITCHEN_PRINTER_PRINT_ID_MESSAGE:
                    return "Kitchen Printer Service ID Messages";

                case (int)SMUCommand.COMM_KITCHEN_PRINTER_GROUP_PRIMARY:
                    return "Kitchen Printer Service Group Primary";

                case (int)SMUCommand.COMM_KITCHEN_PRINTER_GROUP_ALTERNATE:
                    return "Kitchen Printer Service Group Alternate";

                case (int)SMUCommand.COMM_KITCHEN_PRINTER_SEND_CREDENTIALS:
                    return "Kitchen Printer Service Send Credentials";

                case (int)SMUCommand.COMM_TERM_REQUEST_DAILY_FISCAL_RECEIPT:
                    return "Terminal Daily Fiscal Receipt";

                case (int)SMUCommand.COMM_TERM_REQUEST_MTD_FISCAL_RECEIPT:
                    return "Terminal Monthly Fiscal Receipt";

                case (int)SMUCommand.COMM_TERM_REQUEST_YTD_FISCAL_RECEIPT:
                    return "Terminal Yearly Fiscal Receipt";

                case (int)SMUCommand.COMM_TERM_ARCHIVE_FISCAL_REQUEST:
                    return "Terminal Archive Fiscal Request";

                case (int)SMUCommand.COMM_KIOSK_GO_OFFLINE:
                    return "Kiosk Go Offline";

                case (int)SMUCommand.COMM_KIOSK_GO_ONLINE:
                    return "Kiosk Go Online";

                // Listed under the terminal prefix but shown without the word "Terminal".
                case (int)SMUCommand.COMM_TERM_DUMP_NETWORK:
                    return "Network Data Dump";
            }

            // Reached for any id with no case above, including new SMUCommand members that have
            // not been added to this switch.
            return "Unknown";
        }
    }
}
