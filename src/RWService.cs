using RorWebInterface.Interfaces;
using RorWebInterface.RorWebDTOs;
using System.Net.Http;
using System.Net.Http.Headers;
using RorWebInterface.Helpers;
using Newtonsoft.Json;

namespace RorWebInterface
{
    /// <summary>
    /// Adds no members; it carries only what Order defines.
    /// </summary>
    public class RWService : Order
    {
        public RWService()
        {
        }
    }
}
