/*
 * Result shape: __count holds an integer count and results holds a payload of type T.
 */
namespace RorWebInterface.RorWebDTOs
{
	public class Result<T>
	{
		public int __count { get; set; }

		public T results { get; set; }
	}
}
