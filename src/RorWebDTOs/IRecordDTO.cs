namespace RorWebInterface.RorWebDTOs
{
	/// <summary>
	/// Marks the company and person DTOs that the record service looks up and creates.
	/// </summary>
	public interface IRecordDTO
	{
	}
}
