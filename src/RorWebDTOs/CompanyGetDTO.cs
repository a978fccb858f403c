/*
 * Company record shape whose OrganisationNumber property is an alias that reads and writes the
 * same value as OrgNumber.
 */
namespace RorWebInterface.RorWebDTOs
{
	public class CompanyGetDTO : IRecordDTO
	{
		public CompanyGetDTO()
		{
		}

		public string Name { get; set; }

		public string CompanyName { get; set; }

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
	}
}
