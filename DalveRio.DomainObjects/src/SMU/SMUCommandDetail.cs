/*
 * Plain serializable record that links an SMUCommand with an integer ID and a display name;
 * FriendlyName starts as empty, not null.
 */
namespace DalveRio.DomainObjects.SMU
{
    [System.Serializable]
    public class SMUCommandDetail
    {
        public SMUCommandDetail()
        {
            this.FriendlyName = string.Empty;            
        }
        public SMUCommand Command { get; set; }
        public int ID { get; set; }        
        public string FriendlyName { get; set; }
    }
}
