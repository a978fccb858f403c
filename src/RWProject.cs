/*
 * Holds a project order's fields and checks them with IsValid. Newtonsoft attributes give English
 * JSON names to the Norwegian C# properties. IsValid needs each party to be identified by a
 * nine-character organisation number or by a name, and needs the project number, project name and
 * both contacts set.
 */
using Newtonsoft.Json;
using System;

namespace RorWebInterface
{
    public class RWProject : Order
    {
        public RWProject()
        {
        }

		/// <summary>
		/// Checks run in order and the first failure returns false; nothing is thrown or reported
		/// about which field failed.
		/// </summary>
		public bool IsValid()
		{
			// A non-empty org number must be exactly 9 characters even if a company name is also
			// set. Only the length is checked, so "12345678" (8) fails and "12345678X" passes.
			if (string.IsNullOrEmpty(AnsvarligForetakOrgNummer))
			{
				if(string.IsNullOrEmpty(AnsvarligForetak))
				{
					return false;
				}
			}
			else if (AnsvarligForetakOrgNummer.Length != 9)
			{
				return false;
			}

			// Same rule for the customer: with no org number the customer name is required;
			// otherwise the org number's length must be 9.
			if (string.IsNullOrEmpty(KundeOrganisasjonsNummer))
			{
				if (string.IsNullOrEmpty(ProsjektKunde))
				{
					return false;
				}
			}
			else if (KundeOrganisasjonsNummer.Length != 9)
			{
				return false;
			}

			if (string.IsNullOrEmpty(ProsjektNummer))
			{
				return false;
			}

			if (string.IsNullOrEmpty(ProsjektNavn))
			{
				return false;
			}

			if (string.IsNullOrEmpty(ProsjektKundeKontakt))
			{
				return false;
			}

			if (string.IsNullOrEmpty(AnsvarligForetakKontakt))
			{
				return false;
			}

			return true;
		}

		#region Properties
		[JsonProperty(PropertyName = "OrgNumber")]
		public string KundeOrganisasjonsNummer { get; set; }

		[JsonProperty(PropertyName = "ProjectCustomerContact")]
		public string ProsjektKundeKontakt { get; set; }

		[JsonProperty(PropertyName = "ProjectCustomer")]
		public string ProsjektKunde { get; set; }

		[JsonProperty(PropertyName = "ResponsibleCompany")]
		public string AnsvarligForetak { get; set; }

		/// <summary>
		/// Without JsonProperty this is serialized under its own C# name.
		/// </summary>
		public string AnsvarligForetakOrgNummer { get; set; }

		[JsonProperty(PropertyName = "ResponsibleCompanyContact")]
		public string AnsvarligForetakKontakt { get; set; }

		[JsonProperty(PropertyName = "ProjectName")]
		public string ProsjektNavn { get; set; }

		/// <summary>
		/// The int location fields default to 0 when unset, and Newtonsoft writes that 0 out.
		/// </summary>
		[JsonProperty(PropertyName = "GardsNumber")]
		public int GårdsNummer { get; set; }

		[JsonProperty(PropertyName = "FesteNumber")]
		public int FesteNummer { get; set; }

		[JsonProperty(PropertyName = "BygningsNumber")]
		public int BygningsNummer { get; set; }

		[JsonProperty(PropertyName = "BruksNumber")]
		public int BruksNummer { get; set; }

		[JsonProperty(PropertyName = "SeksjonsNumber")]
		public int SeksjonsNummer { get; set; }

		[JsonProperty(PropertyName = "BoligNumber")]
		public int BoligNummer { get; set; }

		[JsonProperty(PropertyName = "Lnr")]
		public int Lnr { get; set; }

		[JsonProperty(PropertyName = "Address_Eiendom")]
		public string AdresseEiendom { get; set; }

		[JsonProperty(PropertyName = "Kommune")]
		public int KommuneNummer { get; set; }

		[JsonProperty(PropertyName = "ProjectNumber")]
		public string ProsjektNummer { get; set; }

		[JsonProperty(PropertyName = "City")]
		public string By { get; set; }

		/// <summary>
		/// Left unset, this is DateTime.MinValue.
		/// </summary>
		[JsonProperty(PropertyName = "ProjectDate")]
		public DateTime ProsjektDato { get; set; }

		[JsonProperty(PropertyName = "PostalCode")]
		public int PostNummer { get; set; }

		[JsonProperty(PropertyName = "HasKS")]
		public bool HarKS { get; set; }

		[JsonProperty(PropertyName = "HasFDV")]
		public bool HarFDV { get; set; }

		[JsonProperty(PropertyName = "HasDDV")]
		public bool HarDDV { get; set; }
		#endregion
	}
}
