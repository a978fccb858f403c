/*
 * Static string helpers that split a full name at its last space and replace special characters
 * with hyphens.
 */
using System.Text.RegularExpressions;

namespace RorWebInterface.Helpers
{
	public class Helper
	{

		/// <summary>
		/// Everything before the last space is the first name, so "ab cd ef" trims to "ab cd"
		/// (lastSpace 5); a name with no space is returned whole. The input must not be null.
		/// </summary>
		public static string ExtractFirstName(string fullName)
		{
			fullName = fullName.Trim();
			int lastSpace = fullName.LastIndexOf(' ');
			if (lastSpace < 0)
			{
				return fullName;
			}
			return fullName.Substring(0, lastSpace).Trim();
		}

		/// <summary>
		/// Substring(lastSpace) keeps the leading space, which Trim removes: "ab cd ef" gives "ef".
		/// A name with no space gives an empty last name.
		/// </summary>
		public static string ExtractLastName(string fullName)
		{
			fullName = fullName.Trim();
			int lastSpace = fullName.LastIndexOf(' ');
			if (lastSpace < 0)
			{
				return string.Empty;
			}
			return fullName.Substring(lastSpace).Trim();
		}

		/// <summary>
		/// Replaces every run of characters other than letters, digits and spaces with a hyphen
		/// </summary>
		public static string ReplaceSpecialChar(string replacementString)
		{
			// The + merges a whole run into one hyphen, so "a&&b" becomes "a-b"; non-ASCII letters
			// such as å are replaced too.
			Regex reg = new Regex(@"[^0-9a-zA-Z ]+");

			// Null or empty input is returned unchanged.
			if (!string.IsNullOrEmpty(replacementString))
			{
				replacementString = reg.Replace(replacementString, "-");
			}
			return replacementString;
		}
	}
}
