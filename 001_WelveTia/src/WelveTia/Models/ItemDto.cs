/*
 * One line item in an analytics e-commerce event, serialized with snake_case keys such as
 * "item_id" and "item_category2". Mapper fills only the id, name, price and, for listed products,
 * the quantity; the other fields keep their defaults of null or 0.
 */
using Newtonsoft.Json;

namespace WelveTia.Models
{
	public class ItemDto
	{
		[JsonProperty("item_id")]
		public  string ItemId { get; set; }
		[JsonProperty("item_name")]
		public  string ItemName { get; set; }
		[JsonProperty("coupon")]
		public  string Coupon { get; set; }
		[JsonProperty("discount")]
		public  double Discount { get; set; }
		[JsonProperty("item_brand")]
		public  string ItemBrand { get; set; }
		[JsonProperty("item_category")]
		public  string ItemCategory { get; set; }
		[JsonProperty("item_category2")]
		public  string ItemCategory2 { get; set; }
		[JsonProperty("item_category3")]
		public string ItemCategory3 { get; set; }
		[JsonProperty("price")]
		public decimal Price { get; set; }
		[JsonProperty("quantity")]
		public int Quantity { get; set; }
	}
}
