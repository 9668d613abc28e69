namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Object to model the choice group to choice group relationship. A single group
    /// can link to one or many groups.
    /// </summary>
    public class ChoiceGroupSequence
    {
        /// <summary>
        /// Linking one row per linked group lets a group point to several others.
        /// </summary>
        public int ChoiceGroupId { get; set; }

        public int Sequence { get; set; }

        public int LinkedChoiceGroupId { get; set; }
    }
}
