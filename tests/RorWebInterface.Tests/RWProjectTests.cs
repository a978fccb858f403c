/*
 * Tests RWProject validation and the form body ProjectPatchDTO builds; ValidProject is the shared
 * valid order the client tests reuse.
 */
using RorWebInterface.RorWebDTOs;
using Xunit;

namespace RorWebInterface.Tests
{
	public class RWProjectTests
	{
		public static RWProject ValidProject()
		{
			return new RWProject
			{
				ProsjektNummer = "P-1",
				ProsjektNavn = "New house",
				ProsjektKunde = "Customer AS",
				KundeOrganisasjonsNummer = "987654321",
				ProsjektKundeKontakt = "Kari Nordmann",
				AnsvarligForetak = "Our Org AS",
				AnsvarligForetakOrgNummer = "123456789",
				AnsvarligForetakKontakt = "Ola Per Hansen"
			};
		}

		/// <summary>
		/// Only the responsible company fields vary: a five-digit org number fails, no org number
		/// passes if a name is given, and an empty contact fails.
		/// </summary>
		[Theory]
		[InlineData("123456789", "Our Org AS", "Ola Per Hansen", true)]
		[InlineData("12345", "Our Org AS", "Ola Per Hansen", false)]
		[InlineData(null, "Our Org AS", "Ola Per Hansen", true)]
		[InlineData(null, null, "Ola Per Hansen", false)]
		[InlineData("123456789", "Our Org AS", "", false)]
		public void IsValidNeedsOrgNumberOrNameAndContacts(string orgNumber, string company, string contact, bool valid)
		{
			RWProject project = ValidProject();
			project.AnsvarligForetakOrgNummer = orgNumber;
			project.AnsvarligForetak = company;
			project.AnsvarligForetakKontakt = contact;
			Assert.Equal(valid, project.IsValid());
		}

		/// <summary>
		/// Expects models= then a one-element JSON array, the Norwegian properties written under
		/// English keys, as the PATCH form body.
		/// </summary>
		[Fact]
		public void PatchJsonIsOneModelAfterModels()
		{
			ProjectPatchDTO patch = new ProjectPatchDTO { AnsvarligForetakKontakt = "a", ProsjektKundeKontakt = "b", DisplayName = "c" };
			Assert.Equal("models=[{\"ResponsibleCompanyContact\":\"a\",\"ProjectCustomerContact\":\"b\",\"DisplayName\":\"c\"}]", patch.GetPatchJson());
		}
	}
}
