/*
 * Pairs a modifier with a choice group and carries that group's name.
 */
namespace DalveRio.Pos.Terminal.Configuration
{
    public class ModifierAndChoiceGroup
    {
        #region Properties
        public int ChoiceGroupId { get; set; }
        public int ModifierId { get; set; }
        public string ChoiceGroupName { get; set; }
        #endregion
    }
}
