/*
 * Authenticate returns void, so outcomes arrive only through OnSuccess, OnError or OnCancel, the
 * first two carrying a string.
 */
using System;

namespace WelveTia.Services
{
    public interface IOAuth2Service
    {
        event System.EventHandler<string> OnSuccess;
        event System.EventHandler<string> OnError;
        event System.EventHandler OnCancel;
        void Authenticate(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl);
    }
}
