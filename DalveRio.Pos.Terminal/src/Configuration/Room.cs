/*
 * Guest room posting details: room and folio numbers, the account to post to, guest name, receipt
 * text, profit center group and a VIP flag.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class Room
    {
        public string RoomNumber { get; set; }  
        
        public string FolioNumber { get; set; }
        public string FolioPostingAccountNumber { get; set; }
        public string GuestName { get; set; }
        public string ReceiptText { get; set; }
        public short ProfitCenterGroupId { get; set; }
        public bool IsVipFlag{get; set;}
    }
}
