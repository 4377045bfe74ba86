// Stands in for System.Data.OleDb.OleDbException: the error the Jet replacement reports (from SQLite).
using System.Runtime.InteropServices;

namespace System.Data.OleDb
{
	public sealed class OleDbException : ExternalException
	{
		internal OleDbException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
