/*
 * Describes a profile file record: customer and enterprise ids, name, numeric type, last update
 * time, and check type and tender ids.
 */
using System;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class ProfileFile
	{
		public int Id { get; set; }

		public int CustomerId { get; set; }

		public int EnterpriseId { get; set; }

		public string Name { get; set; }

		public int Type { get; set; }

		public DateTime LastUpdatedDateTime { get; set; }

		public int CheckTypeId { get; set; }

		public int TenderId { get; set; }
	}
}
