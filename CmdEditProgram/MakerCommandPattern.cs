/*
 * Holds one parsed command pattern, and MakerID maps maker names to numbered IDs through a static
 * registry shared by all callers.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
	public class MakerCommandPattern
	{
		public MakerID MakerID { get; set; }
		public string Memo { get; set; }
		public int[] CommandData { get; set; }
		public int DataSize { get; set; }
	}
	public class MakerID
	{
		public int No { get; private set; }
		public string Name { get; private set; }
		public static List<MakerID> IssuedMakerID { get; private set; } = new List<MakerID>();
		public static int LatestNo { get; private set; }

		private MakerID(string makerName, int no)
		{
			Name = makerName;
			No = no;
		}

		/// <summary>
		/// Returns the already issued ID for a known name; otherwise numbers it one past LatestNo,
		/// so the first name gets 1 and the second 2.
		/// </summary>
		public static MakerID Create(string makerName)
		{
			foreach(var m in IssuedMakerID)
			{
				if (m.Name == makerName)
				{
					return m;
				}
			}

			LatestNo++;
			var newMakerID = new MakerID(makerName, LatestNo);
			IssuedMakerID.Add(newMakerID);
			return newMakerID;
		}
	}
}
