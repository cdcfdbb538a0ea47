/*
 * Adds the Picture.GetPictureById function as an extension on a composable
 * DataServiceQuery<Picture>; it rejects non-composable sources and returns a deferred query for a
 * single string.
 */
namespace Picture
{
    using global::System;
    using global::System.Linq;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;

    public static class ExtensionMethods
    {
        #region Functions


        /// <summary>
        /// Function GetPictureById for namespace Picture.
        /// </summary>
        /// <param name="_source">Source of the query.</param>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetPictureById")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<System.String> GetPictureById(this global::Microsoft.OData.Client.DataServiceQuery<global::Default.Picture> _source, System.String pictureId, System.Int32 size)
        {
            if (!_source.IsComposable)
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // pictureId and size are both appended as URI parameters, with size sent as an Int32
            // number; the string result is read only when the caller executes the query.
            return _source.CreateFunctionQuerySingle<System.String>("Picture.GetPictureById", false, new global::Microsoft.OData.Client.UriOperationParameter("pictureId", pictureId), new global::Microsoft.OData.Client.UriOperationParameter("size", size));
        }
        #endregion
    }
}
