/*
 * Wraps the shared string manager for this assembly, passing type S with each id and default
 * string, optionally for a given language list.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultSkinEditorKit
{
	#region S string manager
	internal abstract class S : StringManager
	{
		public static string Get(int id, string s) { return StringManager.Get(typeof(S), id, s); }
		public static string Get(StringList langs, int id, string s) { return StringManager.Get(langs, typeof(S), id, s); }
		public static string GetSL(int id, string s) { return StringManager.GetSL(typeof(S), id, s); }
	}
	#endregion
}
