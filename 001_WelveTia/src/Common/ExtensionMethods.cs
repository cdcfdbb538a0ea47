/*
 * Adds the Common service's operations as extension methods on DataServiceQuery<CommonModel>, so a
 * caller starts from a composable query for that model and chains one of these calls onto it. Each
 * method first rejects a non-composable source with NotSupportedException. It then builds either a
 * function query, whose arguments travel in the URI, or an action query, whose argument travels in
 * the request body. Nothing is sent here: the returned object only describes the request, and the
 * network call happens when the caller executes or enumerates it. The methods share no state
 * beyond the source query's Context.
 */
namespace Common
{
    using global::System;
    using global::System.Linq;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;

    /// <summary>
    /// Static so each method can be an extension on DataServiceQuery&lt;CommonModel&gt;; the
    /// OriginalName attribute on every method records the operation name the service uses.
    /// </summary>
    public static class ExtensionMethods
    {
        #region Functions

        /// <summary>
        /// Function GetLanguages for namespace Common.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetLanguages")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Albelio.Core.Domain.Localization.Language> GetLanguages(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source)
        {
            // A query created with isComposable set to false cannot take another bound operation,
            // so this check stops before any segment is appended to its URI.
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // CreateFunctionQuery returns a deferred collection query of Language. The false
            // argument marks that result as non-composable, so passing it back as a source to any
            // method with this check would throw. The qualified name "Common.GetLanguages" must
            // match the function name declared by the service.
            return _source.CreateFunctionQuery<global::Albelio.Core.Domain.Localization.Language>("Common.GetLanguages", false);
        }


          /// <summary>
          /// Same pattern as GetLanguages, but CreateFunctionQuerySingle reads the response as one
          /// Boolean rather than a set; the caller obtains it with GetValue or GetValueAsync on the
          /// returned query.
          /// </summary>
          [global::Microsoft.OData.Client.OriginalNameAttribute("RewardPointsEnabled")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::System.Boolean> RewardPointsEnabled(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            return _source.CreateFunctionQuerySingle<bool>("Common.RewardPointsEnabled", false);
        }

        /// <summary>
        /// Action SetLanguage for namespace Common.
        /// </summary>
        /// <param name="_source">Source of the action.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SetLanguage")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetLanguage(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source, string langid)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // This is an action rather than a function, so it builds a DataServiceActionQuery on
            // the source's Context. The operation name is appended as a new path segment after the
            // source URI, and langid is placed in the request body. The query carries no result
            // type.
            return new global::Microsoft.OData.Client.DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Common.SetLanguage"), new global::Microsoft.OData.Client.BodyOperationParameter("langid", langid));
        }
        /// <summary>
        /// Function GetCertificationPageById for namespace Common.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetCertificationPageById")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<System.String> GetCertificationPageById(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source, string certificationId)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // certificationId becomes a URI parameter of that exact name, and the response is read
            // as one string.
            return _source.CreateFunctionQuerySingle<System.String>("Common.GetCertificationPageById", false, new global::Microsoft.OData.Client.UriOperationParameter("certificationId", certificationId));
        }
        /// <summary>
        /// Function GetCurrencies for namespace Common.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetCurrencies")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Albelio.Core.Domain.Directory.Currency> GetCurrencies(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Deferred collection of Currency with no parameters, built the same way as
            // GetLanguages.
            return _source.CreateFunctionQuery<global::Albelio.Core.Domain.Directory.Currency>("Common.GetCurrencies", false);
        }
        /// <summary>
        /// Action SetCurrency for namespace Common.
        /// </summary>
        /// <param name="_source">Source of the action.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SetCurrency")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetCurrency(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source, string currencyid)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Mirrors SetLanguage: currencyid goes in the request body and the action returns no
            // typed result.
            return new global::Microsoft.OData.Client.DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Common.SetCurrency"), new global::Microsoft.OData.Client.BodyOperationParameter("currencyid", currencyid));
        }
        /// <summary>
        /// Function GetTopicBySystemName for namespace Common.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetTopicBySystemName")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<System.String> GetTopicBySystemName(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source, System.String systemname)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The parameter name string "systemname" is the name sent to the service, independent
            // of the C# argument name.
            return _source.CreateFunctionQuerySingle<System.String>("Common.GetTopicBySystemName", false, new global::Microsoft.OData.Client.UriOperationParameter("systemname", systemname));
        }
        /// <summary>
        /// Function GetNivoSlider for namespace Common.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetNivoSlider")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Grand.Plugin.Misc.Mobile.Models.NivoSliderModel> GetNivoSlider(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.CommonModel> _source)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Deferred collection of NivoSliderModel with no parameters.
            return _source.CreateFunctionQuery<global::Grand.Plugin.Misc.Mobile.Models.NivoSliderModel>("Common.GetNivoSlider", false);
        }

        #endregion
    }
}
