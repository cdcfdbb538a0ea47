/*
 * Gives client code a typed OData context over one service root. It exposes lazily built queries
 * for nine entity sets, and matching AddTo methods that queue new entities for a later save. It
 * also declares a single-entity query wrapper for product overview items. On construction the
 * context installs two resolvers that translate between wire type names and client types, and
 * points the JSON format at a service model parsed from an embedded CSDL resource. Both resolvers
 * walk a fixed list of namespaces in order and take the first match, while the parsed model lives
 * in static state shared by every context instance in the process.
 */
namespace Default {
    using System;
    using Microsoft.OData.Client;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Derives from DataServiceContext, so one instance both builds queries and tracks added or
    /// changed entities until they are saved; the OriginalName attribute records the server-side
    /// name of the container.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("Container")]
    public class Container : Microsoft.OData.Client.DataServiceContext
    {
        /// <summary>
        /// Initialize a new Container object.
        /// </summary>
        public Container(global::System.Uri serviceRoot) : 
                this(serviceRoot, Microsoft.OData.Client.ODataProtocolVersion.V4)
        {
        }
        /// <summary>
        /// Initialize a new Container object.
        /// </summary>
        public Container(global::System.Uri serviceRoot, Microsoft.OData.Client.ODataProtocolVersion protocolVersion) : 
                base(serviceRoot, protocolVersion)
        {
            // ResolveName is consulted when the client must write a type name to the service,
            // turning a CLR type into the qualified server name.
            this.ResolveName = new System.Func<global::System.Type, string>(this.ResolveNameFromType);
            // ResolveType is consulted when a response names a type, turning that qualified name
            // back into the client class to materialize.
            this.ResolveType = new System.Func<string, global::System.Type>(this.ResolveTypeFromName);
			// Must be assigned before UseJson below, because the parameterless UseJson obtains the
			// service model through LoadServiceModel, and the JSON reader and writer need that
			// model to interpret payloads; passing the static method group means every Container
			// gets the one parsed model.
			this.Format.LoadServiceModel = Container.GeneratedEdmModel.GetInstance;
			// Switches request and response payloads to JSON, the only format configured for this
			// context.
			this.Format.UseJson();
        }
        /// <summary>
        /// Maps a qualified server type name to a client Type by trying each namespace in turn
        /// through DefaultResolveType, which yields null when the name does not resolve in that
        /// namespace. The first non-null result wins, so the order of the checks decides the
        /// outcome if a name could match more than one entry. Each call passes the same string as
        /// server and client namespace, so the service namespaces must match the client's C#
        /// namespaces exactly. Example: "Default.Picture" passes through the earlier checks and
        /// resolves at the Default step to the client class Default.Picture.
        /// </summary>
        protected global::System.Type ResolveTypeFromName(string typeName)
        {
            // First namespace tried; a name resolved here never reaches any later check.
            global::System.Type resolvedType = this.DefaultResolveType(typeName, "Albelio.Services.Authentication.External", "Albelio.Services.Authentication.External");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Areas.Admin.Models.Discounts", "Albelio.Web.Areas.Admin.Models.Discounts");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Microsoft.AspNetCore.Mvc.Rendering", "Microsoft.AspNetCore.Mvc.Rendering");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Areas.Admin.Models.Common", "Albelio.Web.Areas.Admin.Models.Common");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Grand.Plugin.Misc.Mobile.Models", "Grand.Plugin.Misc.Mobile.Models");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Core.Domain.Localization", "Albelio.Core.Domain.Localization");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.ShoppingCart", "Albelio.Web.Models.ShoppingCart");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Core.Domain.Customers", "Albelio.Core.Domain.Customers");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Core.Domain.Directory", "Albelio.Core.Domain.Directory");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Core.Domain.Shipping", "Albelio.Core.Domain.Shipping");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Directory", "Albelio.Web.Models.Directory");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Core.Domain.Catalog", "Albelio.Core.Domain.Catalog");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Checkout", "Albelio.Web.Models.Checkout");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Customer", "Albelio.Web.Models.Customer");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Core.Domain.Orders", "Albelio.Core.Domain.Orders");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Catalog", "Albelio.Web.Models.Catalog");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Sliders", "Albelio.Web.Models.Sliders");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Common", "Albelio.Web.Models.Common");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Media", "Albelio.Web.Models.Media");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Albelio.Web.Models.Order", "Albelio.Web.Models.Order");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            // From here the namespaces are single-segment names, such as the Customer namespace
            // whose Customer class is the element type of two entity sets below.
            resolvedType = this.DefaultResolveType(typeName, "ShoppingCart", "ShoppingCart");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Categories", "Categories");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Customer", "Customer");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Products", "Products");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            // Default is the namespace of this file's own types, such as
            // ProductOverviewMobileModel and Picture.
            resolvedType = this.DefaultResolveType(typeName, "Default", "Default");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Picture", "Picture");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            resolvedType = this.DefaultResolveType(typeName, "Common", "Common");
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            // Reached only when every listed namespace failed to resolve the name.
            return null;
        }
        /// <summary>
        /// The reverse mapping: builds the server type name for a client type by prefixing the
        /// matched namespace to the OriginalName attribute value, or to the CLR type name when the
        /// attribute is absent. Example: a class in namespace Default carrying
        /// OriginalName("Picture") yields "Default.Picture"; without the attribute it yields
        /// "Default." followed by its class name. The namespace comparisons are ordinal, so case
        /// must match exactly.
        /// </summary>
        protected string ResolveNameFromType(global::System.Type clientType)
        {
            // Reads the OriginalName attribute, inherited ones included because of the true
            // argument; SingleOrDefault gives null when there is none and throws if more than one
            // is returned.
            Microsoft.OData.Client.OriginalNameAttribute originalNameAttribute = ((Microsoft.OData.Client.OriginalNameAttribute)(global::System.Linq.Enumerable.SingleOrDefault<object>(Microsoft.OData.Client.Utility.GetCustomAttributes(clientType, typeof(Microsoft.OData.Client.OriginalNameAttribute), true))));
            // Namespaces are checked in the same order as in ResolveTypeFromName, and the first
            // equal one decides the prefix.
            if (clientType.Namespace.Equals("Albelio.Services.Authentication.External", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    // The attribute value takes precedence over the CLR name, so a C# class can be
                    // renamed without changing the name sent to the service as long as the
                    // attribute is kept.
                    return "Albelio.Services.Authentication.External." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Services.Authentication.External." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Areas.Admin.Models.Discounts", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Areas.Admin.Models.Discounts." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Areas.Admin.Models.Discounts." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Microsoft.AspNetCore.Mvc.Rendering", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Microsoft.AspNetCore.Mvc.Rendering." + originalNameAttribute.OriginalName;
                }
                return "Microsoft.AspNetCore.Mvc.Rendering." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Areas.Admin.Models.Common", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Areas.Admin.Models.Common." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Areas.Admin.Models.Common." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Grand.Plugin.Misc.Mobile.Models", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Grand.Plugin.Misc.Mobile.Models." + originalNameAttribute.OriginalName;
                }
                return "Grand.Plugin.Misc.Mobile.Models." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Core.Domain.Localization", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Core.Domain.Localization." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Core.Domain.Localization." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.ShoppingCart", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.ShoppingCart." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.ShoppingCart." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Core.Domain.Customers", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Core.Domain.Customers." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Core.Domain.Customers." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Core.Domain.Directory", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Core.Domain.Directory." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Core.Domain.Directory." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Core.Domain.Shipping", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Core.Domain.Shipping." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Core.Domain.Shipping." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Directory", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Directory." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Directory." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Core.Domain.Catalog", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Core.Domain.Catalog." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Core.Domain.Catalog." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Checkout", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Checkout." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Checkout." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Customer", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Customer." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Customer." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Core.Domain.Orders", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Core.Domain.Orders." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Core.Domain.Orders." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Catalog", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Catalog." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Catalog." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Sliders", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Sliders." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Sliders." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Common", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Common." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Common." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Media", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Media." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Media." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Albelio.Web.Models.Order", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Albelio.Web.Models.Order." + originalNameAttribute.OriginalName;
                }
                return "Albelio.Web.Models.Order." + clientType.Name;
            }
            if (clientType.Namespace.Equals("ShoppingCart", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "ShoppingCart." + originalNameAttribute.OriginalName;
                }
                return "ShoppingCart." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Categories", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Categories." + originalNameAttribute.OriginalName;
                }
                return "Categories." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Customer", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Customer." + originalNameAttribute.OriginalName;
                }
                return "Customer." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Products", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Products." + originalNameAttribute.OriginalName;
                }
                return "Products." + clientType.Name;
            }
            // Matches client types declared in namespace Default, such as Picture and CommonModel.
            if (clientType.Namespace.Equals("Default", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Default." + originalNameAttribute.OriginalName;
                }
                return "Default." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Picture", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Picture." + originalNameAttribute.OriginalName;
                }
                return "Picture." + clientType.Name;
            }
            if (clientType.Namespace.Equals("Common", global::System.StringComparison.Ordinal))
            {
                if ((originalNameAttribute != null))
                {
                    return "Common." + originalNameAttribute.OriginalName;
                }
                return "Common." + clientType.Name;
            }
            // Types outside every listed namespace still get their own namespace plus the original
            // name when the attribute is present.
            if ((originalNameAttribute != null))
            {
                return clientType.Namespace + "." + originalNameAttribute.OriginalName;
            }
            // Otherwise the CLR full name is used unchanged; for example a class Bar in namespace
            // Foo without the attribute yields "Foo.Bar".
            return clientType.FullName;
        }
        /// <summary>
        /// Each entity-set property builds its DataServiceQuery on first read and caches it in the
        /// paired private field, so repeated reads return the same query object. LINQ operators
        /// applied to the property return new query objects and leave the cached root untouched.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("CatalogModel")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Default.ProductOverviewMobileModel> CatalogModel
        {
            get
            {
                // The field stays null until the first read, so constructing the context creates
                // no query and sends no request.
                if ((this._CatalogModel == null))
                {
                    // The argument is the entity set name, so this query addresses the service
                    // root followed by the CatalogModel segment.
                    this._CatalogModel = base.CreateQuery<Default.ProductOverviewMobileModel>("CatalogModel");
                }
                return this._CatalogModel;
            }
        }
        /// <summary>
        /// Backing cache for CatalogModel; only the getter above assigns it.
        /// </summary>
        private Microsoft.OData.Client.DataServiceQuery<Default.ProductOverviewMobileModel> _CatalogModel;
        [Microsoft.OData.Client.OriginalNameAttribute("MobileHomePageModelDelivery")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery> MobileHomePageModelDelivery
        {
            get
            {
                if ((this._MobileHomePageModelDelivery == null))
                {
                    this._MobileHomePageModelDelivery = base.CreateQuery<Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery>("MobileHomePageModelDelivery");
                }
                return this._MobileHomePageModelDelivery;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery> _MobileHomePageModelDelivery;
        [Microsoft.OData.Client.OriginalNameAttribute("MobileHomePageModel")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel> MobileHomePageModel
        {
            get
            {
                if ((this._MobileHomePageModel == null))
                {
                    this._MobileHomePageModel = base.CreateQuery<Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel>("MobileHomePageModel");
                }
                return this._MobileHomePageModel;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel> _MobileHomePageModel;
        [Microsoft.OData.Client.OriginalNameAttribute("ProductDetailsMobileModel")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel> ProductDetailsMobileModel
        {
            get
            {
                if ((this._ProductDetailsMobileModel == null))
                {
                    this._ProductDetailsMobileModel = base.CreateQuery<Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel>("ProductDetailsMobileModel");
                }
                return this._ProductDetailsMobileModel;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel> _ProductDetailsMobileModel;
        /// <summary>
        /// Entity set named Picture, the same word as the Picture namespace searched by the
        /// resolvers; its element type is Default.Picture.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Picture")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Default.Picture> Picture
        {
            get
            {
                if ((this._Picture == null))
                {
                    this._Picture = base.CreateQuery<Default.Picture>("Picture");
                }
                return this._Picture;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<Default.Picture> _Picture;
        [Microsoft.OData.Client.OriginalNameAttribute("CommonMobile")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Default.CommonModel> CommonMobile
        {
            get
            {
                if ((this._CommonMobile == null))
                {
                    this._CommonMobile = base.CreateQuery<Default.CommonModel>("CommonMobile");
                }
                return this._CommonMobile;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<Default.CommonModel> _CommonMobile;
        /// <summary>
        /// global:: is needed because inside Container the bare name Customer would bind to the
        /// Customer property declared below rather than to the Customer namespace; CustomerMobile
        /// and Customer are distinct entity sets that share the element type Customer.Customer.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("CustomerMobile")]
        public virtual Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> CustomerMobile
        {
            get
            {
                if ((this._CustomerMobile == null))
                {
                    this._CustomerMobile = base.CreateQuery<global::Customer.Customer>("CustomerMobile");
                }
                return this._CustomerMobile;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _CustomerMobile;
        /// <summary>
        /// Same element type as CustomerMobile but a separate entity set, so its queries use the
        /// Customer URL segment instead.
        /// </summary>
        [Microsoft.OData.Client.OriginalNameAttribute("Customer")]
        public virtual Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> Customer
        {
            get
            {
                if ((this._Customer == null))
                {
                    this._Customer = base.CreateQuery<global::Customer.Customer>("Customer");
                }
                return this._Customer;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<global::Customer.Customer> _Customer;
        [Microsoft.OData.Client.OriginalNameAttribute("ShoppingCartMobile")]
        public virtual Microsoft.OData.Client.DataServiceQuery<Default.ShoppingCartMobileModel> ShoppingCartMobile
        {
            get
            {
                if ((this._ShoppingCartMobile == null))
                {
                    this._ShoppingCartMobile = base.CreateQuery<Default.ShoppingCartMobileModel>("ShoppingCartMobile");
                }
                return this._ShoppingCartMobile;
            }
        }
        private Microsoft.OData.Client.DataServiceQuery<Default.ShoppingCartMobileModel> _ShoppingCartMobile;
        /// <summary>
        /// Each AddTo method calls AddObject with its entity set name, which starts tracking the
        /// object in the Added state; nothing is sent until SaveChanges is called on this context.
        /// AddObject rejects a null entity and one the context already tracks.
        /// </summary>
        public virtual void AddToCatalogModel(Default.ProductOverviewMobileModel productOverviewMobileModel)
        {
            // The set name chosen here decides where the insert is posted when changes are saved.
            base.AddObject("CatalogModel", productOverviewMobileModel);
        }
        public virtual void AddToMobileHomePageModelDelivery(Grand.Plugin.Misc.Mobile.Models.MobileHomePageModelDelivery mobileHomePageModelDelivery)
        {
            base.AddObject("MobileHomePageModelDelivery", mobileHomePageModelDelivery);
        }
        public virtual void AddToMobileHomePageModel(Grand.Plugin.Misc.Mobile.Models.MobileHomePageModel mobileHomePageModel)
        {
            base.AddObject("MobileHomePageModel", mobileHomePageModel);
        }
        public virtual void AddToProductDetailsMobileModel(Grand.Plugin.Misc.Mobile.Models.ProductDetailsMobileModel productDetailsMobileModel)
        {
            base.AddObject("ProductDetailsMobileModel", productDetailsMobileModel);
        }
        public virtual void AddToPicture(Default.Picture picture)
        {
            base.AddObject("Picture", picture);
        }
        public virtual void AddToCommonMobile(Default.CommonModel commonModel)
        {
            base.AddObject("CommonMobile", commonModel);
        }
        public virtual void AddToCustomerMobile(global::Customer.Customer customer)
        {
            base.AddObject("CustomerMobile", customer);
        }
        /// <summary>
        /// A Customer.Customer object added here is posted to the Customer set, while the same
        /// object passed to AddToCustomerMobile goes to CustomerMobile.
        /// </summary>
        public virtual void AddToCustomer(global::Customer.Customer customer)
        {
            base.AddObject("Customer", customer);
        }
        public virtual void AddToShoppingCartMobile(Default.ShoppingCartMobileModel shoppingCartMobileModel)
        {
            base.AddObject("ShoppingCartMobile", shoppingCartMobileModel);
        }
        /// <summary>
        /// Holds the process-wide service model; it is abstract and has only static members, so no
        /// instance of it is ever created.
        /// </summary>
        private abstract class GeneratedEdmModel
        {
            
            /// <summary>
            /// Suffix matched against the assembly's manifest resource names rather than a file
            /// system path; the embedded resource name must end with exactly this text, space
            /// included.
            /// </summary>
            private const string filePath = "OData ServiceCsdl.xml";

            /// <summary>
            /// Runs once, before the first access to a static member such as GetInstance, so the
            /// CSDL is parsed a single time per process. If parsing throws, the runtime wraps the
            /// exception in a TypeInitializationException, and every later call to GetInstance
            /// throws again.
            /// </summary>
            static GeneratedEdmModel()
            {
                ParsedModel = LoadModelFromString();
            }
            
            /// <summary>
            /// Returns the cached model; because the Container constructor assigns this method to
            /// LoadServiceModel, every context receives the same IEdmModel instance.
            /// </summary>
            public static Microsoft.OData.Edm.IEdmModel GetInstance()
            {
                return ParsedModel;
            }
            
            /// <summary>
            /// Parses the embedded CSDL into an IEdmModel and turns parse errors into one
            /// InvalidOperationException; the text comes from the resource through the
            /// parameterless CreateXmlReader. The finally block disposes the reader on both success
            /// and failure.
            /// </summary>
            private static Microsoft.OData.Edm.IEdmModel LoadModelFromString()
            {
                System.Xml.XmlReader reader = CreateXmlReader();
                try
                {
                    Microsoft.OData.Edm.IEdmModel model;
                    System.Collections.Generic.IEnumerable<Microsoft.OData.Edm.Validation.EdmError> errors;
                    // The true argument tells the CSDL reader to ignore unexpected attributes and
                    // elements, so unknown markup does not by itself make TryParse return false.
                    if ((Microsoft.OData.Edm.Csdl.CsdlReader.TryParse(reader, true, out model, out errors) == false))
                    {
                        // All error messages are joined, each followed by "; ", so two errors A
                        // and B give the message "A; B; ".
                        System.Text.StringBuilder error = new System.Text.StringBuilder();
                        foreach (Microsoft.OData.Edm.Validation.EdmError e in errors)
                        {
                            error.Append(e.ErrorMessage);
                            error.Append("; ");
                        }
                        throw new System.InvalidOperationException(error.ToString());
                    }
                    // Returned only when TryParse succeeded.
                    return model;
                }
                finally
                {
                    ((System.IDisposable)(reader)).Dispose();
                }
            }

            /// <summary>
            /// Wraps a CSDL string in an XmlReader; LoadModelFromString calls the parameterless
            /// overload below.
            /// </summary>
            private static System.Xml.XmlReader CreateXmlReader(string edmxToParse)
            {
                return System.Xml.XmlReader.Create(new System.IO.StringReader(edmxToParse));
            }

            /// <summary>
            /// Locates the resource by its name suffix and opens an XmlReader over its stream.
            /// </summary>
            private static System.Xml.XmlReader CreateXmlReader()
            {
                try
                {
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    // Single throws InvalidOperationException unless exactly one resource name
                    // ends with filePath, so zero matches and multiple matches both fail here,
                    // before any XML is read.
                    string resourceName = System.Linq.Enumerable.Single(assembly.GetManifestResourceNames(), (str) => str.EndsWith(filePath));
                    // StreamReader reads the resource as text, detecting the encoding from a byte
                    // order mark and otherwise assuming UTF-8.
                    return System.Xml.XmlReader.Create(new System.IO.StreamReader(assembly.GetManifestResourceStream(resourceName)));
                }
                catch (System.Xml.XmlException ex)
                {
                    // Rethrows the XmlException with added context and keeps the original as the
                    // inner exception; exceptions of other types pass through this catch
                    // unchanged.
                    throw new System.Xml.XmlException("Failed to create an XmlReader from the stream. Check if the resource exists.", ex);
                }
            }

            /// <summary>
            /// Set once by the static constructor and read by GetInstance; nothing else writes it.
            /// </summary>
            private static Microsoft.OData.Edm.IEdmModel ParsedModel;
        }
    }

    /// <summary>
    /// Query that addresses one ProductOverviewMobileModel by a path rather than a collection. Each
    /// of the three constructors forwards to the matching base constructor: one takes a context and
    /// path, one adds an isComposable flag that controls whether further query segments may be
    /// appended, and one copies an existing single query.
    /// </summary>
    [Microsoft.OData.Client.OriginalNameAttribute("ProductOverviewMobileModelSingle")]
    public class ProductOverviewMobileModelSingle : Microsoft.OData.Client.DataServiceQuerySingle<Default.ProductOverviewMobileModel>
    {
        /// <summary>
        /// Initialize a new ProductOverviewMobileModelSingle object.
        /// </summary>
        public ProductOverviewMobileModelSingle(Microsoft.OData.Client.DataServiceContext context, string path) : 
                base(context, path)
        {
        }
        /// <summary>
        /// Initialize a new ProductOverviewMobileModelSingle object.
        /// </summary>
        public ProductOverviewMobileModelSingle(Microsoft.OData.Client.DataServiceContext context, string path, bool isComposable) : 
                base(context, path, isComposable)
        {
        }
        /// <summary>
        /// Initialize a new ProductOverviewMobileModelSingle object.
        /// </summary>
        public ProductOverviewMobileModelSingle(Microsoft.OData.Client.DataServiceQuerySingle<Default.ProductOverviewMobileModel> query) : 
                base(query)
        {
        }
    }
}
