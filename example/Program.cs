using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RorWebInterface;

namespace Example
{
	public class Program
	{
		/// <summary>
		/// Arguments: base address, user name, password and a JSON file of an RWProject. Creates the
		/// project, prints the StatusCode or the new project, then the companies.
		/// </summary>
		public static async Task Main(string[] args)
		{
			RWProject project = JsonConvert.DeserializeObject<RWProject>(File.ReadAllText(args[3]));
			using (RorWebClient client = new RorWebClient(args[0], args[1], args[2]))
			{
				Console.WriteLine((await client.CreateProjectAsync(project)).d);
				Console.WriteLine(client.GetCompanies());
			}
		}
	}
}
