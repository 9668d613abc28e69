using System.Collections.Generic;

namespace DalveRio.Pos.Terminal.ServiceChannels.Csi
{
    /// <summary>
    /// Check type transfer object data. 
    /// </summary>
    public class CheckTypeDto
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
        /// Gratuities assigned to check type as a list of <see cref="int"/> primitives.
        /// </summary>
        public List<int> Gratuities { get; set; }
    }
}
