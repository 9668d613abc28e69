/*
 * CredentialInfo holds two credential strings, a changed flag, IDs that default to -1 and a reset
 * time that defaults to DateTime.MinValue.
 */
using System;

namespace DalveRio.DomainObjects
{
	[Serializable]
	public class CredentialInfo
	{
		public string CredentialA;
		public string CredentialB;
		public bool CredentialChanged;
		public long CredentialID = -1;
		public DateTime ResetDateTime = DateTime.MinValue;
		public long OldCredentialID = -1;

		#region Constructors
		public CredentialInfo()
		{
		}
		#endregion
	}
}
