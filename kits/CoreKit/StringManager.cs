using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// Looks up user interface strings by id in the string table of the owner type (the resources named after the
	/// owner's full name, shipped as a satellite assembly per language). Where no table for the language has the
	/// id, the text given in the code is used.
	/// </summary>
	public class StringManager
	{
		private static readonly Dictionary<Type, ResourceManager> mManagers = new Dictionary<Type, ResourceManager>();

		/// <summary>The string for the user interface language.</summary>
		public static string Get(Type owner, int id, string s)
		{
			CultureInfo culture = CultureInfo.CurrentUICulture;
			return Get(new StringList { culture.Name, culture.Parent.Name }, owner, id, s);
		}

		/// <summary>The string from the first of languages whose table has it.</summary>
		public static string Get(StringList languages, Type owner, int id, string s)
		{
			ResourceManager manager;
			lock (mManagers)
			{
				if (!mManagers.TryGetValue(owner, out manager))
					mManagers[owner] = manager = new ResourceManager(owner.FullName, owner.Assembly);
			}
			foreach (string language in languages)
			{
				if (language.Length == 0)
					continue;
				string text = manager.GetResourceSet(CultureInfo.GetCultureInfo(language), true, false)?.GetString(id.ToString());
				if (text != null)
					return text;
			}
			return s;
		}

		/// <summary>The string in the source language, which is the text the code gives.</summary>
		public static string GetSL(Type owner, int id, string s)
		{
			return s;
		}
	}
}
