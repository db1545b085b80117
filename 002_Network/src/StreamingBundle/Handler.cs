using System.Collections;

namespace StreamingBundle
{
	/// <summary>Bundles shipped with the installation; they are read in place by BundleMgr.</summary>
	public static class Handler
	{
		public static IEnumerator Init()
		{
			yield break;
		}
	}
}
