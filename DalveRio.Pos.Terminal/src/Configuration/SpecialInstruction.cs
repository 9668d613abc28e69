/*
 * A special instruction with id, name, two button texts, a type code and an item group, grouped
 * per terminal group through CookGroupingId.
 */
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class SpecialInstruction : ICookTypeGroupable
    {

        public SpecialInstruction()
        {
            
        }

        /// <summary>
        /// The text argument becomes Name; ButtonText1, ButtonText2, SIType and ItemGroupID keep
        /// their defaults until set.
        /// </summary>
        public SpecialInstruction(int id, string text)
        {
            Id = id;
            Name = text;
        }

        public int Id { get; set; }
        
        public string Name { get; set; }

        public string ButtonText1 { get; set; }
        
        public string ButtonText2 { get; set; }

        public byte SIType { get; set; }
        
        public int ItemGroupID { get; set; }

        [Browsable(false)]
        public int TerminalGroupId { get; set; }

        [Browsable(false)]
        public int CookGroupingId
        {
            get
            {
                return TerminalGroupId;
            }
        }
    }
}
