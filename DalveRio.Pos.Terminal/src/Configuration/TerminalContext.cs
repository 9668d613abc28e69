/*
 * Places a terminal in its hierarchy by id and name: customer, enterprise, division and store,
 * plus its terminal group and primary and secondary language ids.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class TerminalContext
    {
       public int TerminalId { get; set; }

       public int CustomerId { get; set; }
       public string CustomerName { get; set; }

       public int EntId { get; set; }
       public string EnterpriseName { get; set; }      

       public int DivisionId { get; set; }
       public string DivisionName { get; set; }        

       public int StoreId { get; set; }
       public string StoreName { get; set; }

       public int TerminalGroupId { get; set; }
       
       /// <summary>
       /// Language ids are strings here, while ProfitCenter holds them as ints.
       /// </summary>
       public string PrimaryLanguageId { get; set; }

       public string SecondaryLanguageId { get; set; }
    }
}
