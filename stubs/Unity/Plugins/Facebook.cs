// Stands in for the Facebook SDK (Facebook.Unity). The signed-in identity is the setting LUDO_FB_USER=id:name
// (unset: a login is cancelled), its friends LUDO_FB_FRIENDS=id:name,id:name; shares succeed; pictures are blank.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IShareResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    class Result : ILoginResult, IShareResult, IGraphResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
        public Texture2D Texture { get; set; }
    }

    public static class FB
    {
        private static string s_userId;

        public static bool IsLoggedIn { get { return s_userId != null; } }

        public static void Init(InitDelegate onInitComplete = null)
        {
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            List<Dictionary<string, object>> user = People("LUDO_FB_USER");
            Result result = new Result();
            if (user.Count == 0)
            {
                result.Cancelled = true;
            }
            else
            {
                s_userId = (string)user[0]["id"];
            }
            if (callback != null)
            {
                callback(result);
            }
        }

        public static void LogOut()
        {
            s_userId = null;
        }

        // Answers "/me", "/me/friends" and "/<id>/picture"; a query string is ignored.
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            string path = query.Split('?')[0].Trim('/');
            Result result = new Result();
            if (!IsLoggedIn)
            {
                result.Error = "not logged in";
            }
            else if (path == "me")
            {
                result.ResultDictionary = People("LUDO_FB_USER")[0];
            }
            else if (path == "me/friends")
            {
                result.ResultDictionary["data"] = People("LUDO_FB_FRIENDS").ConvertAll(p => (object)p);
            }
            else if (path.EndsWith("/picture"))
            {
                result.Texture = new Texture2D(156, 156);
            }
            else
            {
                result.Error = "unsupported request " + query;
            }
            if (callback != null)
            {
                callback(result);
            }
        }

        public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            Debug.Log("Facebook share " + contentURL);
            if (callback != null)
            {
                callback(new Result());
            }
        }

        // Reads "id:name,id:name" from the setting into graph records {id, name}.
        static List<Dictionary<string, object>> People(string setting)
        {
            List<Dictionary<string, object>> people = new List<Dictionary<string, object>>();
            foreach (string entry in (Environment.GetEnvironmentVariable(setting) ?? "").Split(','))
            {
                int colon = entry.IndexOf(':');
                if (colon > 0)
                {
                    people.Add(new Dictionary<string, object>
                    {
                        { "id", entry.Substring(0, colon).Trim() },
                        { "name", entry.Substring(colon + 1).Trim() }
                    });
                }
            }
            return people;
        }
    }
}
