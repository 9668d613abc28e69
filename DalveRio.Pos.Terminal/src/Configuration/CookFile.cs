/*
 * Holds a file's name, raw bytes and last update time as public fields.
 */
using System;
namespace DalveRio.Pos.Terminal.Configuration
{
	public class CookFile
	{
		public string FileName;

		public byte[] FileStream;

		public DateTime UpdatedDateTime;
	}
}
