/*
 * Carries a pattern's memo, command values and data size as event data, set only through the
 * constructor.
 */
using System;

namespace CmdEditProgram
{
	public class InsertCommandPatternEventArgs: EventArgs
	{
		public string Memo { get; private set; }
		public int[] CommandData { get; private set; }
		public int DataSize { get; private set; }
		public InsertCommandPatternEventArgs(string memo, int[] commandData, int dataSize)
		{
			Memo = memo;
			CommandData = commandData;
			DataSize = dataSize;
		}
	}
}
