/*
 * Pairs an event name with its e-commerce block, serialized as "event" and "ecommerce".
 */
using Newtonsoft.Json;

namespace WelveTia.Models
{
  public class EventLoggClassDto
    {
        [JsonProperty("event")]
        public string Event { get; set; }
		[JsonProperty("ecommerce")]
		public EcommerceDto Ecommerce { get; set; }
	}
}
