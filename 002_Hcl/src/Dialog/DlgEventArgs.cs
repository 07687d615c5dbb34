/*
 * Event arguments that carry a settable Handled flag.
 */
using System;

namespace Hcl.Dialog
{
    public class DlgEventArgs : EventArgs
	{
		public bool Handled { get; set; }
	}
}
