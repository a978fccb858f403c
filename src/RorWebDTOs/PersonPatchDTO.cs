/*
 * Body for a person patch that carries the contact name and display name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RorWebInterface.RorWebDTOs
{
	public class PersonPatchDTO
	{
		[JsonProperty(PropertyName = "ContactName")]
		public string ContactName { get; set; }

		[JsonProperty(PropertyName = "DisplayName")]
		public string DisplayName { get; set; }

		/// <summary>
		/// Produces a one-element array after "models=", for example
		/// models=[{"ContactName":...,"DisplayName":...}].
		/// </summary>
		public string GetPatchJson()
		{
			return "models=" + JsonConvert.SerializeObject(new List<PersonPatchDTO> { this });
		}
	}
}
