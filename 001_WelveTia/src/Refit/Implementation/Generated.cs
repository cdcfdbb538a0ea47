#pragma warning disable 1591

namespace Refit.Implementation {
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Refit;

    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::RefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    static class Generated {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class WelveTiaServicesIInstagramApi : global::WelveTia.Services.IInstagramApi {
            
            /// <summary>
            /// Builds the request function for each method; it is set once in the constructor and
            /// never replaced.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;
            
            public System.Net.Http.HttpClient Client { get; }
            
            public WelveTiaServicesIInstagramApi(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> GetUser(string accessToken)
            {
                // The name "GetUser" and the Type array identify which interface method to build
                // for, so both must stay in step with GetUser's signature. The returned delegate
                // is invoked with Client and the argument array. Its object result is cast, so a
                // delegate returning another type would throw InvalidCastException here.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUser", new Type[] {  typeof(string) })(Client, new object[] { accessToken });
            }

            /// <inheritdoc />
            System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> global::WelveTia.Services.IInstagramApi.GetUser(string accessToken)
            {
                // The explicit interface member forwards to the public method, so both call paths
                // run the same code.
                return GetUser(accessToken);
            }
        }
    }
}
