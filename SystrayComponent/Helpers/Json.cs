using Newtonsoft.Json;
using System.Threading.Tasks;

namespace UWP_Refactor.Helpers
{
    public static class Json
    {
        /*
         * Completes on the calling thread: StorageExtensions.ReadAsync awaits it inside a Monitor lock
         */
        public static Task<T> ToObjectAsync<T>(string value)
        {
            // A parse error throws from this call itself, not from the returned task.
            return Task.FromResult(JsonConvert.DeserializeObject<T>(value));
        }
    }
}
