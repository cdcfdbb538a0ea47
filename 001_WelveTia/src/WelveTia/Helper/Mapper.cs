/*
 * Copies matching properties from one object to another by reflection, and builds e-commerce event
 * payloads for three cases: a listed product, a product detail page and a placed order. Each
 * builder wraps exactly one ItemDto in an EcommerceDto whose currency is fixed at "EGP". The Event
 * name is never set here, so it stays null in what these methods return.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using WelveTia.Models;
using WelveTia.Services;
using Grand.Plugin.Misc.Mobile.Models;

namespace WelveTia.Helper
{
  public static  class Mapper
    {
        /// <summary>
        /// Neither argument may be null, because GetType is called on both before anything is
        /// copied.
        /// </summary>
        public static void CopyProperties(object source, object destination)
        {
            Type sourceType = source.GetType();
            Type destinationType = destination.GetType();

            var sourceProps = sourceType.GetProperties();

            foreach (var prop in sourceProps)
            {
                var destinationProp = destinationType.GetProperty(prop.Name);

                // A value is copied only when the destination has a property with the same name
                // and exactly the same type; an int source and a long destination, for example, is
                // skipped rather than converted.
                if (destinationProp != null && destinationProp.PropertyType == prop.PropertyType)
                {
                    var sourcePropValue = prop.GetValue(source);                   
                    destinationProp.SetValue(destination, sourcePropValue);
                }
            }
        }
        /// <summary>
        /// The event value and the item price both take the product's price, and the quantity comes
        /// from the cart count.
        /// </summary>
        public static EventLoggClassDto MapToEventLoggClassDto(CategoryMobileModel source)
        {
            var bookModel = new EventLoggClassDto
            {
                Ecommerce = new EcommerceDto
                {
                    Currency = "EGP",
                    Value = source.ProductPrice.PriceValue,
                    Items = new List<ItemDto>
                    {
                        new ItemDto
                        { 
                            ItemId = source.Id, 
                            ItemName = source.Name, 
                            Price = source.ProductPrice.PriceValue,
                            Quantity = source.QuantityInCart
                        }
                    }
                }            
            };
            return bookModel;
        }
        /// <summary>
        /// Quantity is left at 0 here, and the id is turned into text with ToString.
        /// </summary>
        public static EventLoggClassDto MapToEventLoggClassDto(ProductDetailsMobileModel source)
        {
            var bookModel = new EventLoggClassDto
            {    
				 Ecommerce = new EcommerceDto
                {
					Currency = "EGP",
					Value = source.ProductPrice.PriceValue,
					Items = new List<ItemDto>
					{
						new ItemDto
						{
							ItemId = source.Id.ToString(),
							ItemName = source.Name,
							Price = source.ProductPrice.PriceValue
						}
					}
				}
			};
            return bookModel;
        }
        /// <summary>
        /// The total text is parsed twice with Convert.ToDecimal in the current culture, so text
        /// that is not a number throws FormatException. For example, "150.5" gives 150.5 for both
        /// Value and Price, with an empty item name.
        /// </summary>
        public static EventLoggClassDto MapToEventLoggClassDto(int orderId, string total)
        {
            var bookModel = new EventLoggClassDto
            {
                Ecommerce = new EcommerceDto
                {
					Currency = "EGP",
					Value = Convert.ToDecimal(total),
					Items = new List<ItemDto>
					{
						new ItemDto
						{
							ItemId = orderId.ToString(),
							ItemName = "",
							Price = Convert.ToDecimal(total) 
						}
					}
				}
			};

            return bookModel;
        }
    }
}
