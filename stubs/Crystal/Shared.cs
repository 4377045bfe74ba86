// Stands in for Crystal Reports' shared types (CrystalDecisions.Shared): only the two
// the CachedRpt* classes name.
namespace CrystalDecisions.Shared
{
	/// <summary>Export settings; the program names it only for a toolbox bitmap.</summary>
	public class ExportOptions
	{
	}

	/// <summary>The request a cached report is made for.</summary>
	public class RequestContext
	{
	}
}
