/*
 * Post body for a service: ServiceDTO nests a Service under a "Service" key. Service carries the
 * project's location, number, date and flag fields but no company, customer or contact fields.
 */
using System;
using Newtonsoft.Json;

namespace RorWebInterface.RorWebDTOs
{
	public class ServiceDTO
	{
		public ServiceDTO()
		{
		}

		public Service Service { get; set; }
	}

	/// <summary>
	/// The JSON names are identical to Project's and RWProject's, so the shared fields carry the
	/// same keys in every body.
	/// </summary>
	public class Service
	{
		[JsonProperty(PropertyName = "ProjectName")]
		public string ProsjektNavn { get; set; }

		/// <summary>
		/// The C# name uses å while the JSON key is plain ASCII. Unset int fields are sent as 0.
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
		/// Unset, this is DateTime.MinValue and is still serialized.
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
	}
}
