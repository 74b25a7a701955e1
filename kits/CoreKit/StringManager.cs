using System;
namespace TELTATRO.CoreKit
{
	public class StringManager
	{
		public static string Get(Type owner, int id, string s) { return s; }
		public static string Get(StringList langs, Type owner, int id, string s) { return s; }
		public static string GetSL(Type owner, int id, string s) { return s; }
	}
}
