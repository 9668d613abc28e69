namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// JobCode data transfer object data. 
    /// </summary>
    public class JobCodeDto
    {
        /// <summary>
        /// Identifier.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Value indicating whether this job code carries tips.
        /// </summary>
        public bool DoCarryTips { get; set; }
    }
}
