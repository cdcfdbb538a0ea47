/*
 * Carries a currency, a total value and a list of items, serialized by Json.NET under lower-case
 * keys.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace WelveTia.Models
{
	public class EcommerceDto
	{
		[JsonProperty("currency")]
		public string Currency { get; set; }
		[JsonProperty("value")]
		public decimal Value { get; set; }
		[JsonProperty("items")]
		public IList<ItemDto> Items { get; set; }
	}
}
