using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TELTATRO.CssKit
{
	/// <summary>
	/// The computed declarations of one element, custom properties (--x) included, against which var(--x)
	/// resolves.
	/// </summary>
	public class CssComputedStyle
	{
		private static readonly Regex sVariable = new Regex(@"var\(\s*(--[\w-]+)\s*(?:,\s*([^()]*?))?\s*\)");
		private Dictionary<string, string> mProperties;

		internal CssComputedStyle(CssComputedStyle parent)
		{
			mProperties = parent == null ? new Dictionary<string, string>()
				: parent.mProperties.Where(p => p.Key.StartsWith("--")).ToDictionary(p => p.Key, p => p.Value);
		}

		internal void Set(string property, string value)
		{
			mProperties[property] = value;
		}

		/// <summary>The value with its var() references resolved, or null.</summary>
		public string GetPropertyValue(string property)
		{
			string value;
			return mProperties.TryGetValue(property, out value) ? ResolveVariables(value) : null;
		}

		/// <summary>
		/// Replaces var(--x) and var(--x, fallback) with the custom property's value, or the fallback; one
		/// neither can replace stays as it is. References within values resolve too, up to ten levels deep.
		/// </summary>
		public string ResolveVariables(string value)
		{
			for (int level = 0; level < 10 && value.Contains("var("); level++)
			{
				value = sVariable.Replace(value, m =>
				{
					string found;
					return mProperties.TryGetValue(m.Groups[1].Value, out found) ? found : m.Groups[2].Success ? m.Groups[2].Value : m.Value;
				});
			}
			return value;
		}
	}
}
