/*
 * Server is a plain record of id, name and net revenue, with a three-argument constructor that
 * sets all of them; ServerCollection adds nothing to OrderCollection.
 */
namespace DalveRio.Pos.Terminal.Transactions.Financial
{
    public class Server : IConfigurationObject
    {
        public Server()
        {
        }

        public Server(int id, string name, int netRevenueAmount)
        {
            this.Id = id;
            this.Name = name;
            this.NetRevenueAmount = netRevenueAmount;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public int NetRevenueAmount { get; set; }
    }

    public class ServerCollection : OrderCollection<Server>
    {
    }
}
