using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RorWebInterface.Helpers;
using RorWebInterface.Interfaces;
using RorWebInterface.RorWebDTOs;

namespace RorWebInterface
{
	/// <summary>
	/// Client of the record service at the given base address: it logs in, finds or creates the
	/// companies and persons of a project, creates the project and sets its contact persons.
	/// </summary>
	public class RorWebClient : IRorWebClient
	{
		private readonly HttpClient client;
		private readonly string username;
		private readonly string password;

		public RorWebClient(string baseAddress, string username, string password)
		{
			client = new HttpClient { BaseAddress = new Uri(baseAddress) };
			this.username = username;
			this.password = password;
		}

		/// <summary>
		/// Gives the new project, read as Response&lt;Object&gt;, or a Response whose d is the
		/// StatusCode of the step that failed.
		/// </summary>
		public async Task<Response<Object>> CreateProjectAsync(RWProject projectOrder)
		{
			if (!projectOrder.IsValid())
			{
				return Fail(StatusCode.InvalidProject);
			}

			StatusCode login = await LoginAsync();
			if (login != StatusCode.Ok)
			{
				return Fail(login);
			}

			List<CompanyGetDTO> yourOrg = await FindCompanyAsync(projectOrder.AnsvarligForetakOrgNummer, projectOrder.AnsvarligForetak);
			if (yourOrg == null)
			{
				return Fail(StatusCode.UnableToGetResponsibleCompanyGuid);
			}
			if (yourOrg.Count == 0)
			{
				return Fail(StatusCode.CouldNotFindYourOrg);
			}

			List<CompanyGetDTO> customer = await FindCompanyAsync(projectOrder.KundeOrganisasjonsNummer, projectOrder.ProsjektKunde);
			if (customer == null)
			{
				return Fail(StatusCode.UnableToGetProjectCustomerGuid);
			}
			if (customer.Count == 0)
			{
				Company company = new Company
				{
					Name = projectOrder.ProsjektKunde,
					CompanyName = projectOrder.ProsjektKunde,
					OrgNumber = projectOrder.KundeOrganisasjonsNummer
				};
				if (await PostAsync<CompanyGetDTO>(RecordType.Firmas.ToString(), new CompanyPostDTO(company)) == null)
				{
					return Fail(StatusCode.UnableToCreateCompany);
				}
			}

			string customerContact = await FindOrCreatePersonAsync(projectOrder.ProsjektKundeKontakt);
			if (customerContact == null)
			{
				return Fail(StatusCode.UnableToGetProjectCustomerContact);
			}

			string responsibleContact = await FindOrCreatePersonAsync(projectOrder.AnsvarligForetakKontakt);
			if (responsibleContact == null)
			{
				return Fail(StatusCode.UnableToGetResponsibleCompanyContact);
			}

			// RWProject and Project share their JSON keys, so the round trip carries each field as it is.
			Project project = JsonConvert.DeserializeObject<Project>(JsonConvert.SerializeObject(projectOrder));
			Response<Object> created = await PostAsync<Object>("Prosjekter", new ProjectPostDTO { Project = project });
			if (created == null)
			{
				return Fail(StatusCode.UnableToCreateProject);
			}

			ProjectPatchDTO patch = new ProjectPatchDTO
			{
				AnsvarligForetakKontakt = responsibleContact,
				ProsjektKundeKontakt = customerContact,
				DisplayName = projectOrder.ProsjektNavn
			};
			HttpContent form = new StringContent(patch.GetPatchJson(), Encoding.UTF8, "application/x-www-form-urlencoded");
			if (await SendAsync(HttpMethod.Patch, "Prosjekter/" + ((JObject)created.d)["RorWebGuid"], form) == null)
			{
				return Fail(StatusCode.UnableToSetContactPersons);
			}
			return created;
		}

		/// <summary>
		/// The reply body of the company list, or null where login or the request fails.
		/// </summary>
		public async Task<string> GetCompaniesAsync()
		{
			if (await LoginAsync() != StatusCode.Ok)
			{
				return null;
			}
			return await SendAsync(HttpMethod.Get, RecordType.Firmas.ToString(), null);
		}

		/// <summary>
		/// Runs GetCompaniesAsync off the caller's SynchronizationContext, so blocking on it cannot
		/// deadlock.
		/// </summary>
		public string GetCompanies()
		{
			return Task.Run(GetCompaniesAsync).GetAwaiter().GetResult();
		}

		public void Dispose()
		{
			client.Dispose();
		}

		private static Response<Object> Fail(StatusCode code)
		{
			return new Response<Object> { d = code };
		}

		private static HttpContent Json(object value)
		{
			return new StringContent(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");
		}

		/// <summary>
		/// Puts the access token of a new login into the Authorization header.
		/// </summary>
		private async Task<StatusCode> LoginAsync()
		{
			try
			{
				using (HttpResponseMessage response = await client.PostAsync("token", Json(new { username, password })))
				{
					if (!response.IsSuccessStatusCode)
					{
						return StatusCode.AuthenticationFailed;
					}
					Token token = JsonConvert.DeserializeObject<Token>(await response.Content.ReadAsStringAsync());
					client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.AccessToken);
					return StatusCode.Ok;
				}
			}
			catch (HttpRequestException)
			{
				return StatusCode.RorWebUnreachable;
			}
		}

		/// <summary>
		/// The reply body, or null where the request is refused or gets no answer.
		/// </summary>
		private async Task<string> SendAsync(HttpMethod method, string path, HttpContent content)
		{
			try
			{
				using (HttpRequestMessage request = new HttpRequestMessage(method, path) { Content = content })
				using (HttpResponseMessage response = await client.SendAsync(request))
				{
					return response.IsSuccessStatusCode ? await response.Content.ReadAsStringAsync() : null;
				}
			}
			catch (HttpRequestException)
			{
				return null;
			}
		}

		/// <summary>
		/// The records of the list whose field equals the value, or null where the request fails.
		/// </summary>
		private async Task<List<T>> FindAsync<T>(RecordType type, FilterField field, string value) where T : IRecordDTO
		{
			string body = await SendAsync(HttpMethod.Get, type + "?" + field + "=" + Uri.EscapeDataString(value), null);
			return body == null ? null : JsonConvert.DeserializeObject<Response<Result<List<T>>>>(body).d.results;
		}

		/// <summary>
		/// Creates the record the DTO holds; the reply, or null where the request fails.
		/// </summary>
		private async Task<Response<T>> PostAsync<T>(string path, object dto)
		{
			string body = await SendAsync(HttpMethod.Post, path, Json(dto));
			return body == null ? null : JsonConvert.DeserializeObject<Response<T>>(body);
		}

		/// <summary>
		/// Looks a company up by its org number, or by its name where it has none.
		/// </summary>
		private Task<List<CompanyGetDTO>> FindCompanyAsync(string orgNumber, string name)
		{
			if (string.IsNullOrEmpty(orgNumber))
			{
				return FindAsync<CompanyGetDTO>(RecordType.Firmas, FilterField.Name, name);
			}
			return FindAsync<CompanyGetDTO>(RecordType.Firmas, FilterField.OrgNumber, orgNumber);
		}

		/// <summary>
		/// The RorWebGuid of the person with the full name, created where there is none; null where
		/// a request fails.
		/// </summary>
		private async Task<string> FindOrCreatePersonAsync(string fullName)
		{
			List<PersonGetDTO> persons = await FindAsync<PersonGetDTO>(RecordType.Personer, FilterField.Name, fullName);
			if (persons == null || persons.Count > 0)
			{
				return persons?[0].RorWebGuid;
			}
			Contact contact = new Contact
			{
				ContactName = fullName,
				Firstname = Helper.ExtractFirstName(fullName),
				Lastname = Helper.ExtractLastName(fullName)
			};
			return (await PostAsync<PersonGetDTO>(RecordType.Personer.ToString(), new PersonPostDTO(contact)))?.d.RorWebGuid;
		}
	}
}
