/*
 * Person record shape with only a name and a guid.
 */
namespace RorWebInterface.RorWebDTOs
{
	public class PersonGetDTO : IRecordDTO
	{
		public PersonGetDTO()
		{
		}

		public string Name { get; set; }

		public string RorWebGuid { get; set; }
	}
}
