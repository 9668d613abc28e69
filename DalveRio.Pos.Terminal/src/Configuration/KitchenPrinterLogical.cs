/*
 * Names a kitchen printer logical by its id.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class KitchenPrinterLogical
    {
        public int Id { get; set; }
        public string Name { get; set; }
  }
}
