/*
 * A screen bindable to a button by its two texts, carrying the buttons placed on it in ButtonInfo.
 */
using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class Screen : IButtonBindable
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ButtonText1 { get; set; }
        public string ButtonText2 { get; set; }
        public IEnumerable<ScreenButtons> ButtonInfo { get; set; }

    }
}
