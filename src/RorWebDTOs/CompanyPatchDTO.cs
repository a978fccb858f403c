/*
 * Body for a company patch that carries the org number, contact persons and display name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RorWebInterface.RorWebDTOs
{
	public class CompanyPatchDTO
	{
		[JsonProperty(PropertyName = "OrgNumber")]
		public string OrgNumber { get; set; }

		[JsonProperty(PropertyName = "ContactPersons")]
		public string ContactPersons { get; set; }

		[JsonProperty(PropertyName = "DisplayName")]
		public string DisplayName { get; set; }

		/// <summary>
		/// Wraps this object in a one-element list and prefixes "models=", giving
		/// models=[{"OrgNumber":...,"ContactPersons":...,"DisplayName":...}]. The JSON is not
		/// URL-encoded.
		/// </summary>
		public string GetPatchJson()
		{
			return "models=" + JsonConvert.SerializeObject(new List<CompanyPatchDTO>{ this });
		}
	}
}
