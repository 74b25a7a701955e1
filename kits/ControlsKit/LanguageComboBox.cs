using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TELTATRO.AppKit;

namespace TELTATRO.ControlsKit
{
	/// <summary>A list of languages: DialogItems whose values are lower-case codes such as "en-us".</summary>
	public class LanguageComboBox : ComboBox
	{
		public LanguageComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.AllCultures)
				.Where(c => c.Name.Length > 0).OrderBy(c => c.DisplayName))
				Items.Add(new DialogItem(culture.Name.ToLowerInvariant(), culture.DisplayName));
		}
	}
}
