/*
 * Wrapper for posting a company: the Company object is nested under a "Company" key.
 */
using Newtonsoft.Json;

namespace RorWebInterface.RorWebDTOs
{
	public class CompanyPostDTO : IRecordDTO
	{
		public CompanyPostDTO()
		{
		}

		public CompanyPostDTO(Company c)
		{
			Company = c;
		}

		public Company Company { get; set; }
	}

	/// <summary>
	/// Newtonsoft serializes every public property. OrganisationNumber has no JsonIgnore, so the
	/// org number appears under both names.
	/// </summary>
	public class Company
	{
		public int Id { get; set; }

		[JsonProperty(PropertyName = "Name")]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "CompanyName")]
		public string CompanyName { get; set; }

		[JsonProperty(PropertyName = "OrgNumber")]
		public string OrgNumber { get; set; }

		public string OrganisationNumber
		{
			get
			{
				return OrgNumber;
			}
			set
			{
				OrgNumber = value;
			}
		}

		public string RorWebGuid { get; set; }

		public string ContactPersons { get; set; }

		public string DisplayName { get; set; }
	}
}
