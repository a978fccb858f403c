/*
 * Wrapper for posting a person; the Contact object is nested under a "Contact" key.
 */
using Newtonsoft.Json;

namespace RorWebInterface.RorWebDTOs
{
	public class PersonPostDTO : IRecordDTO
	{
		public PersonPostDTO()
		{
		}

		public PersonPostDTO(Contact c)
		{
			Contact = c;
		}

		public Contact Contact { get; set; }
	}

	/// <summary>
	/// ContactName, Firstname and Lastname are set separately; nothing here derives one from the
	/// others.
	/// </summary>
	public class Contact
	{
		[JsonProperty(PropertyName = "ContactName")]
		public string ContactName { get; set; }

		[JsonProperty(PropertyName = "Firstname")]
		public string Firstname { get; set; }

		[JsonProperty(PropertyName = "Lastname")]
		public string Lastname { get; set; }

		public string RorWebGuid { get; set; }

		public string DisplayName { get; set; }
	}
}
