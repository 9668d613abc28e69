/*
 * Describes a screen by type, size, name and two abbreviations, and exposes them for button
 * binding. ButtonText1 and ButtonText2 return the abbreviations and Text returns Name; all three
 * are read-only, so set the underlying fields instead.
 */
using DalveRio.DomainObjects;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class Screens : IButtonBindable, IButtonSingleTextBindable
    {
        public int Id { get; set; }

        public int ScreenTypeId { get; set; }

        public int ScreenSize { get; set; }

        public string Name { get; set; }

        public string Abbreviation1 { get; set; }

        public string Abbreviation2 { get; set; }
        
        #region Object Binding
        public string ButtonText1 { get { return Abbreviation1; } }
        public string ButtonText2 { get { return Abbreviation2; } }
        public string Text { get { return Name; } }
        #endregion
    }
}
