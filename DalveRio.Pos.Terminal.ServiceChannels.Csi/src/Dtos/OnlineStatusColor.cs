namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos
{
    /// <summary>
    /// Columns representing online statuses for each device of a terminal
    /// Red is offline, Yellow is SCA Server Down, Green is SCA Server Online, Green is Provider Online
    /// <cref name="OnlineStatusHelper"/>
    /// </summary>
    public enum OnlineStatusColor : byte
    {
        /// <summary>
        /// Terminal device is offline
        /// </summary>
        Red = 0,

        /// <summary>
        /// SCA Server not responding
        /// </summary>
        Yellow = 1,

        /// <summary>
        /// SCA Server online
        /// </summary>
        Green = 2,

        /// <summary>
        /// Credit terminal communication not verified, gift terminal
        /// communication not verified
        /// </summary>
        DarkGreen = 3,

        /// <summary>
        /// Credit terminal communication broken or unavailable, gift terminal 
        /// communication broken or unavailable
        /// </summary>
        DarkRed = 4
    }
}
