using System.Collections.Generic;
using System.Xml;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;

namespace TELTATRO.CatapultProjectKit
{
	/// <summary>
	/// The project's variables, kept in &lt;data folder&gt;/Variables.xml as
	/// &lt;Variables&gt;&lt;Variable Name="ProductName" Value="..."/&gt;&lt;/Variables&gt;, and the
	/// variables chosen lately, most recent first.
	/// </summary>
	public class VariableManager
	{
		public static VariableManager Instance { get; } = new VariableManager();

		public StringList Recent { get; } = new StringList();

		public void AddToRecent(string name)
		{
			Recent.Remove(name);
			Recent.Insert(0, name);
		}

		/// <summary>
		/// Name to value; empty when the project has no variables file.
		/// </summary>
		public Dictionary<string, string> GetVariables(CatapultProject project)
		{
			Dictionary<string, string> variables = new Dictionary<string, string>();
			IUrl url = project.BaseUrl.AddFile("Variables.xml");
			if (!url.DoesFileExist())
				return variables;
			XmlDocument document = new XmlDocument();
			XmlDocumentWrapper.Load(document, url);
			foreach (XmlNode node in document.DocumentElement.SelectNodes("Variable"))
				variables[node.GetAttributeString("Name")] = node.GetAttributeString("Value", "");
			return variables;
		}
	}

	public static class VariableFormatter
	{
		/// <summary>
		/// The text that stands for the variable in a skin value: "$(Name)".
		/// </summary>
		public static string FormatTextVariable(string name)
		{
			return "$(" + name + ")";
		}
	}
}
