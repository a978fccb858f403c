/*
 * Contract for a disposable client that creates projects and fetches companies, the latter in both
 * async and blocking forms.
 */
using System;
using System.Threading.Tasks;
using RorWebInterface.RorWebDTOs;

namespace RorWebInterface.Interfaces
{
    public interface IRorWebClient : IDisposable
    {
		Task<Response<Object>> CreateProjectAsync(RWProject projectOrder);

		Task<string> GetCompaniesAsync();

		string GetCompanies();

	}
}
