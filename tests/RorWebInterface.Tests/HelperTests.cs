/*
 * Checks Helper's name splitting and special-character replacement on fixed examples.
 */
using RorWebInterface.Helpers;
using Xunit;

namespace RorWebInterface.Tests
{
	public class HelperTests
	{
		/// <summary>
		/// Rows expect a split at the last space; one word leaves the last name empty.
		/// </summary>
		[Theory]
		[InlineData("Ola Per Nordmann", "Ola Per", "Nordmann")]
		[InlineData("Ola", "Ola", "")]
		[InlineData("Ola Nordmann ", "Ola", "Nordmann")]
		public void SplitsFullNameAtLastSpace(string fullName, string firstName, string lastName)
		{
			Assert.Equal(firstName, Helper.ExtractFirstName(fullName));
			Assert.Equal(lastName, Helper.ExtractLastName(fullName));
		}

		/// <summary>
		/// Characters such as å, Ø or &amp;, and runs such as !!, each become one hyphen.
		/// </summary>
		[Theory]
		[InlineData("Blåbær & Ørret!!", "Bl-b-r - -rret-")]
		[InlineData(null, null)]
		public void ReplacesRunsOfSpecialCharacters(string text, string expected)
		{
			Assert.Equal(expected, Helper.ReplaceSpecialChar(text));
		}
	}
}
