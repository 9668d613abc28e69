/*
 * Flat row linking an employee and POS name to a team within a profit center.
 */
namespace DalveRio.Pos.Client.DataAccess
{
    public class TeamServingDto
    {
        public int team_id { get; set; }
        public int profit_center_id { get; set; }
        public int emp_id { get; set; }
        public string pos_name { get; set; }
    }
}
