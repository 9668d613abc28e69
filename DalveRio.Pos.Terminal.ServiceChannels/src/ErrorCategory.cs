namespace DalveRio.Pos.Terminal.ServiceChannels
{
	/// <summary>
	/// Area an error status belongs to; ErrorStatusDto turns it into its three-character code.
	/// </summary>
	public enum ErrorCategory
	{
		Configuration,
		Interfaces,
		Orders,
		System
	}
}
