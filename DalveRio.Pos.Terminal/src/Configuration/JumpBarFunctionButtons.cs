/*
 * Configures one jump bar function button, giving its button, icon and security ids and one
 * abbreviation text.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class JumpBarFunctionButtons
    {
        #region --- Properties ---

        public int Id { get; set; }
        public int ButtonId { get; set; }
        public int IconId { get; set; }
        public int SecurityId { get; set; }
        public string Abbreviation1 { get; set; }

        #endregion
    }
}
