namespace Albelio.Core.Domain.Catalog {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for GiftCardType in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("GiftCardType")]
    public enum GiftCardType {
        
        /// <summary>
        /// There are no comments for Virtual in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Virtual")]
        Virtual = 0,
        
        /// <summary>
        /// There are no comments for Physical in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Physical")]
        Physical = 1,
    }
}


namespace Albelio.Core.Domain.Catalog {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for ManageInventoryMethod in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("ManageInventoryMethod")]
    public enum ManageInventoryMethod {
        
        /// <summary>
        /// There are no comments for DontManageStock in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("DontManageStock")]
        DontManageStock = 0,
        
        /// <summary>
        /// There are no comments for ManageStock in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("ManageStock")]
        ManageStock = 1,
        
        /// <summary>
        /// There are no comments for ManageStockByAttributes in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("ManageStockByAttributes")]
        ManageStockByAttributes = 2,
    }
}


namespace Albelio.Core.Domain.Catalog {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for ProductSortingEnum in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("ProductSortingEnum")]
    public enum ProductSortingEnum {
        
        /// <summary>
        /// There are no comments for Position in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Position")]
        Position = 0,
        
        /// <summary>
        /// There are no comments for NameAsc in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("NameAsc")]
        NameAsc = 5,
        
        /// <summary>
        /// There are no comments for NameDesc in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("NameDesc")]
        NameDesc = 6,
        
        /// <summary>
        /// There are no comments for PriceAsc in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("PriceAsc")]
        PriceAsc = 10,
        
        /// <summary>
        /// There are no comments for PriceDesc in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("PriceDesc")]
        PriceDesc = 11,
        
        /// <summary>
        /// There are no comments for CreatedOn in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("CreatedOn")]
        CreatedOn = 15,
    }
}


namespace Albelio.Core.Domain.Catalog {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for ProductType in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("ProductType")]
    public enum ProductType {
        
        /// <summary>
        /// There are no comments for SimpleProduct in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("SimpleProduct")]
        SimpleProduct = 5,
        
        /// <summary>
        /// There are no comments for GroupedProduct in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("GroupedProduct")]
        GroupedProduct = 10,
    }
}


namespace Albelio.Core.Domain.Customers {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for UserRegistrationType in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("UserRegistrationType")]
    public enum UserRegistrationType {
        
        /// <summary>
        /// There are no comments for Standard in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Standard")]
        Standard = 1,
        
        /// <summary>
        /// There are no comments for EmailValidation in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("EmailValidation")]
        EmailValidation = 2,
        
        /// <summary>
        /// There are no comments for AdminApproval in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("AdminApproval")]
        AdminApproval = 3,
        
        /// <summary>
        /// There are no comments for Disabled in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Disabled")]
        Disabled = 4,
    }
}


namespace Albelio.Core.Domain.Directory {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for RoundingType in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("RoundingType")]
    public enum RoundingType {
        
        /// <summary>
        /// There are no comments for Rounding001 in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding001")]
        Rounding001 = 0,
        
        /// <summary>
        /// There are no comments for Rounding005Up in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding005Up")]
        Rounding005Up = 10,
        
        /// <summary>
        /// There are no comments for Rounding005Down in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding005Down")]
        Rounding005Down = 20,
        
        /// <summary>
        /// There are no comments for Rounding01Up in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding01Up")]
        Rounding01Up = 30,
        
        /// <summary>
        /// There are no comments for Rounding01Down in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding01Down")]
        Rounding01Down = 40,
        
        /// <summary>
        /// There are no comments for Rounding05 in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding05")]
        Rounding05 = 50,
        
        /// <summary>
        /// There are no comments for Rounding1 in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding1")]
        Rounding1 = 60,
        
        /// <summary>
        /// There are no comments for Rounding1Up in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Rounding1Up")]
        Rounding1Up = 70,
    }
}


namespace Albelio.Core.Domain.Orders {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for OrderStatus in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("OrderStatus")]
    public enum OrderStatus {
        
        /// <summary>
        /// There are no comments for Pending in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Pending")]
        Pending = 10,
        
        /// <summary>
        /// There are no comments for Processing in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Processing")]
        Processing = 20,
        
        /// <summary>
        /// There are no comments for Complete in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Complete")]
        Complete = 30,
        
        /// <summary>
        /// There are no comments for Cancelled in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Cancelled")]
        Cancelled = 40,
    }
}


namespace Albelio.Core.Domain.Orders {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for ShoppingCartType in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("ShoppingCartType")]
    public enum ShoppingCartType {
        
        /// <summary>
        /// There are no comments for ShoppingCart in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("ShoppingCart")]
        ShoppingCart = 1,
        
        /// <summary>
        /// There are no comments for Wishlist in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Wishlist")]
        Wishlist = 2,
    }
}


namespace Albelio.Core.Domain.Shipping {
    using Microsoft.OData.Client;
    
    
    /// <summary>
    /// There are no comments for ShippingStatus in the schema.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("ShippingStatus")]
    public enum ShippingStatus {
        
        /// <summary>
        /// There are no comments for ShippingNotRequired in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("ShippingNotRequired")]
        ShippingNotRequired = 10,
        
        /// <summary>
        /// There are no comments for NotYetShipped in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("NotYetShipped")]
        NotYetShipped = 20,
        
        /// <summary>
        /// There are no comments for PartiallyShipped in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("PartiallyShipped")]
        PartiallyShipped = 25,
        
        /// <summary>
        /// There are no comments for Shipped in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Shipped")]
        Shipped = 30,
        
        /// <summary>
        /// There are no comments for Delivered in the schema.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Delivered")]
        Delivered = 40,
    }
}
