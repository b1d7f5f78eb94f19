/*
 * Event data holding one integer key value, fixed at construction.
 */
using System;

namespace CmdEditProgram
{
	public class KeyEventArgs: EventArgs
	{
		public int KeyValue { get; private set; }
		public KeyEventArgs(int keyValue)
		{
			KeyValue = keyValue;
		}
	}
}
