/*
 * Generic envelope whose only property, d, holds a payload of type T. The file also declares the
 * status, record-type and filter-field enums.
 */
namespace RorWebInterface.RorWebDTOs
{
	public class Response<T>
	{
		public T d { get; set; }
	}
}

namespace RorWebInterface
{
	/// <summary>
	/// Numbering starts at 1, so default(StatusCode) (0) matches no named member.
	/// </summary>
	public enum StatusCode
	{
		Ok = 1,
		AuthenticationFailed = 2,
		RorWebUnreachable = 3,
		UnableToCreateProject = 4,
		UnableToSetContactPersons = 5,
		UnableToCreateCompany = 6,
		UnableToGetProjectCustomerContact = 7,
		UnableToGetResponsibleCompanyContact = 8,
		InvalidProject = 9,
		UnableToGetResponsibleCompanyGuid = 10,
		UnableToGetProjectCustomerGuid = 11,
		CouldNotFindYourOrg = 12,
	}


	/// <summary>
	/// Implicit values: Firmas is 0 and Personer is 1.
	/// </summary>
	public enum RecordType
	{
		Firmas,
		Personer
	}

	/// <summary>
	/// Implicit values 0 to 2 in the order listed.
	/// </summary>
	public enum FilterField
	{
		Name,
		OrgNumber,
		Guid
	}
}
