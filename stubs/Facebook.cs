// Stand-in for the Facebook SDK for Unity (Facebook.Unity): no network. Logging in always succeeds,
// and a share prints what it would post.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult { }
    public interface ILoginResult : IResult { }
    public interface IShareResult : IResult { }

    class Result : ILoginResult, IShareResult { }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            if (!IsLoggedIn) Engine.Print("facebook login: " + string.Join(", ", permissions));
            IsLoggedIn = true;
            callback(new Result());
        }

        public static void LogOut() => IsLoggedIn = false;

        public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription,
            Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
        {
            Engine.Print($"facebook share: {linkName}: {linkDescription} {link}");
            callback(new Result());
        }
    }
}
