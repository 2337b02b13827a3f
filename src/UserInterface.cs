/*
 * Declares one delegate with the standard sender and EventArgs handler signature.
 */
using System;

namespace ZenmeMex.SQLSvr.SQLLab
{
	#region Declaration
	public delegate void Delegate_SQLLabIndexTabChange(object sender, EventArgs e);
	#endregion Declaration
}
