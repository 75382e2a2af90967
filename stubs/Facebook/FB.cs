// Stand-in for the Facebook SDK (Facebook.Unity): Init succeeds, nobody is ever signed in, every request calls back cancelled or with an error (the SDK is not available here).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);

    public enum HttpMethod { GET, DELETE }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }
    public interface ILoginResult : IResult { }
    public interface IGraphResult : IResult { }
    public interface IAppRequestResult : IResult { }
    public interface IShareResult : IResult { string PostId { get; } }

    class Result : ILoginResult, IGraphResult, IAppRequestResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public bool Cancelled { get; set; }
    }

    public static class FB
    {
        const string NotSignedIn = "not signed in";

        public static bool IsInitialized { get; private set; }
        /// <summary>
        /// Always false here, so code that runs only for a signed-in user never runs.
        /// </summary>
        public static bool IsLoggedIn => false;

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            Debug.Log("FB.Init: initialized, offline (nobody can sign in)");
            // onInitComplete runs at once, before Init returns, and onHideUnity is never called;
            // the SDK calls back only when initialization finishes.
            Callback(() => onInitComplete?.Invoke());
        }

        public static void ActivateApp() => Debug.Log("FB.ActivateApp");

        public static void LogOut() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
            => Callback(() => callback?.Invoke(Cancelled()));

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
            => Callback(() => callback?.Invoke(new Result { Error = NotSignedIn, RawResult = "{\"error\":{\"message\":\"" + NotSignedIn + "\"}}" }));

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
            int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
            => Callback(() => callback?.Invoke(Cancelled()));

        static Result Cancelled() => new Result { Cancelled = true, Error = NotSignedIn, RawResult = "{\"cancelled\":true}" };

        // The SDK calls back from native code, so an exception in a callback is logged, not thrown at the caller.
        static void Callback(Action call)
        {
            try { call(); }
            catch (Exception e) { Debug.LogError("FB callback failed: " + e); }
        }
    }
}
