/*
 * Runs RorWebClient end to end against an in-memory RecordServer and checks its work by reading
 * the server's lists directly. xUnit builds a new instance per test, so each test gets its own
 * server, port and client, and the lists start with only the seeded company.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RecordService;
using RorWebInterface.RorWebDTOs;
using Xunit;

namespace RorWebInterface.Tests
{
	/// <summary>
	/// Runs RorWebClient against the stand-in record service on a free loopback port, holding
	/// only "Our Org AS".
	/// </summary>
	public class RorWebClientTests : IDisposable
	{
		private readonly string address = FreeAddress();
		private readonly RecordServer server;
		private readonly RorWebClient client;

		public RorWebClientTests()
		{
			server = new RecordServer(address, "user", "secret", new[] { "Our Org AS=123456789" });
			client = new RorWebClient(address, "user", "secret");
		}

		public void Dispose()
		{
			client.Dispose();
			server.Dispose();
		}

		/// <summary>
		/// Port 0 lets the system choose a free loopback port, which is released before being
		/// returned.
		/// </summary>
		private static string FreeAddress()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return "http://127.0.0.1:" + port + "/";
		}

		/// <summary>
		/// Single throws unless exactly one person has the name, which also catches a duplicate
		/// person.
		/// </summary>
		private JsonObject Person(string name)
		{
			return server.Records("Personer").Single(p => (string)p["Name"] == name);
		}

		[Fact]
		public async Task CreatesProjectWithCustomerAndContacts()
		{
			Response<Object> created = await client.CreateProjectAsync(RWProjectTests.ValidProject());

			JsonObject project = server.Records("Prosjekter").Single();
			Assert.Equal((string)project["RorWebGuid"], (string)((JObject)created.d)["RorWebGuid"]);
			// The customer org number was not seeded, so the client had to create the company.
			Assert.Equal("Customer AS", (string)server.Records("Firmas").Single(c => (string)c["OrgNumber"] == "987654321")["Name"]);
			// Contact guids come from the PATCH step, not the initial project POST.
			Assert.Equal((string)Person("Kari Nordmann")["RorWebGuid"], (string)project["ProjectCustomerContact"]);
			Assert.Equal((string)Person("Ola Per Hansen")["RorWebGuid"], (string)project["ResponsibleCompanyContact"]);
			Assert.Equal("New house", (string)project["DisplayName"]);
			Assert.Equal("Ola Per", (string)Person("Ola Per Hansen")["Firstname"]);
			Assert.Equal("Hansen", (string)Person("Ola Per Hansen")["Lastname"]);
		}

		[Fact]
		public async Task SecondProjectReusesCustomerAndPersons()
		{
			await client.CreateProjectAsync(RWProjectTests.ValidProject());
			Response<Object> second = await client.CreateProjectAsync(RWProjectTests.ValidProject());

			// The second call reuses customer and persons, so two companies means the seeded one
			// plus the customer.
			Assert.IsType<JObject>(second.d);
			Assert.Equal(2, server.Records("Prosjekter").Count);
			Assert.Equal(2, server.Records("Firmas").Count);
			Assert.Equal(2, server.Records("Personer").Count);
		}

		/// <summary>
		/// Each row fails a different step: the empty contact fails validation, the wrong password
		/// gets a 401 at login, a fresh port has no listener, and 111111111 matches no company.
		/// </summary>
		[Theory]
		[InlineData("", "secret", "123456789", false, StatusCode.InvalidProject)]
		[InlineData("Ola Per Hansen", "wrong", "123456789", false, StatusCode.AuthenticationFailed)]
		[InlineData("Ola Per Hansen", "secret", "123456789", true, StatusCode.RorWebUnreachable)]
		[InlineData("Ola Per Hansen", "secret", "111111111", false, StatusCode.CouldNotFindYourOrg)]
		public async Task FailingStepGivesItsStatusCode(string contact, string password, string orgNumber, bool unreachable, StatusCode expected)
		{
			RWProject project = RWProjectTests.ValidProject();
			project.AnsvarligForetakKontakt = contact;
			project.AnsvarligForetakOrgNummer = orgNumber;
			using (RorWebClient other = new RorWebClient(unreachable ? FreeAddress() : address, "user", password))
			{
				Assert.Equal(expected, (await other.CreateProjectAsync(project)).d);
			}
			// Every step that fails here comes before any person or project is created.
			Assert.Empty(server.Records("Prosjekter"));
			Assert.Empty(server.Records("Personer"));
		}

		[Fact]
		public void GetCompaniesListsHeldCompanies()
		{
			// No project was made, so the list holds only the seeded company.
			JObject reply = JObject.Parse(client.GetCompanies());
			Assert.Equal("Our Org AS", (string)reply["d"]["results"].Single()["Name"]);
		}
	}
}
