/*
 * Post body for creating a project: ProjectPostDTO nests a Project under a "Project" key. Project
 * uses the same JSON names as RWProject but lacks the customer org number, the responsible org
 * number and the customer contact.
 */
namespace RorWebInterface.RorWebDTOs
{
	using Newtonsoft.Json;
	using System;

	public class ProjectPostDTO
	{
		#region Properties

		public ProjectPostDTO()
		{

		}

		/// <summary>
		/// Left null until assigned; the default constructor sets nothing.
		/// </summary>
		public Project Project { get; set; }
		#endregion
	}

	/// <summary>
	/// Each field pairs a Norwegian C# name with an English or ASCII JSON name. The JSON names
	/// match RWProject's, so values can be copied field for field.
	/// </summary>
	public class Project
	{
		#region Properties

		[JsonProperty(PropertyName = "ProjectCustomer")]
		public string ProsjektKunde { get; set; }

		[JsonProperty(PropertyName = "ResponsibleCompany")]
		public string AnsvarligForetak { get; set; }

		/// <summary>
		/// Of the two contacts, only this one is in the create body; ProjectCustomerContact appears
		/// only in ProjectPatchDTO.
		/// </summary>
		[JsonProperty(PropertyName = "ResponsibleCompanyContact")]
		public string AnsvarligForetakKontakt { get; set; }
		[JsonProperty(PropertyName = "ProjectName")]
		public string ProsjektNavn { get; set; }

		/// <summary>
		/// The C# name contains å, but the JSON key is plain ASCII.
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

		/// <summary>
		/// Unset int fields are sent as 0, because Newtonsoft writes default values unless
		/// configured otherwise.
		/// </summary>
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
		/// Unset, this is DateTime.MinValue and is serialized as such.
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
