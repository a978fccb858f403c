/*
 * Patch body that sets a project's two contact fields and its display name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RorWebInterface.RorWebDTOs
{

	public class ProjectPatchDTO
	{
		[JsonProperty(PropertyName = "ResponsibleCompanyContact")]
		public string AnsvarligForetakKontakt { get; set; }

		[JsonProperty(PropertyName = "ProjectCustomerContact")]
		public string ProsjektKundeKontakt { get; set; }

		[JsonProperty(PropertyName = "DisplayName")]
		public string DisplayName { get; set; }

		/// <summary>
		/// Serializes this object as a one-element list after "models=", matching the company and
		/// person patch bodies.
		/// </summary>
		public string GetPatchJson()
		{
			return "models=" + JsonConvert.SerializeObject(new List<ProjectPatchDTO> { this });
		}
	}
}
