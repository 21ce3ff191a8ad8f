/*
 * Builds MVC controllers without a web server: Create gives each one a ControllerContext over a
 * minimal HttpContextBase whose request serves a single query collection and whose session is an
 * in-memory dictionary. Run opens an IxroRix connection for one statement and disposes it, and
 * AddUser inserts a Users row under a new key. Tests pass that key to Create, which puts it in the
 * session under UserID, where the actions look for the signed-in user.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DBUtility;

namespace Backend.Tests.Mvc
{
    /// <summary>
    /// Controllers of the MVC site on a request with the given query and a session signed in as a user of
    /// the business account set (connection string IxroRix); rows go in through the same connection.
    /// </summary>
    public static class MvcSite
    {
        public static string NewKey()
        {
            // Ten hexadecimal characters of a fresh GUID make clashes between tests and runs very
            // unlikely.
            return Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static void Run(string sql, object param)
        {
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                db.Execute(sql, param);
            }
        }

        /// <summary>A user of the Users table, signed in as the site's sign-in leaves it (Session["UserID"]).</summary>
        public static string AddUser(string org, int? shopId = null, string suite = "AccountSet")
        {
            string id = NewKey();
            // The new key serves as id, login name and employee code at once; ShopID is written as
            // null when no shop is given.
            Run("INSERT INTO Users(Id, LoginName, IsEmployee, EmployeeCode, OrgCode, SuiteId, OfflineType, ShopID, PublicProject) VALUES(@Id, @Id, 1, @Id, @Org, @Suite, 0, @ShopID, 'P1')",
                new { Id = id, Org = org, Suite = suite, ShopID = shopId });
            return id;
        }

        public static T Create<T>(string userId, NameValueCollection query = null) where T : Controller, new()
        {
            T controller = new T();
            var http = new FakeHttpContext(query ?? new NameValueCollection());
            // A null user leaves the session empty, so the action sees nobody signed in.
            if (userId != null) http.Session["UserID"] = userId;
            controller.ControllerContext = new ControllerContext(http, new RouteData(), controller);
            return controller;
        }

        private class FakeHttpContext : HttpContextBase
        {
            private readonly FakeRequest request;
            private readonly FakeSession session = new FakeSession();

            public FakeHttpContext(NameValueCollection query) { request = new FakeRequest(query); }
            public override HttpRequestBase Request { get { return request; } }
            public override HttpSessionStateBase Session { get { return session; } }
        }

        private class FakeRequest : HttpRequestBase
        {
            private readonly NameValueCollection query;

            public FakeRequest(NameValueCollection query) { this.query = query; }
            /// <summary>
            /// The indexer, QueryString, Params and Form all read the same collection, so a value
            /// given in the query reaches an action whichever way it reads it.
            /// </summary>
            public override string this[string key] { get { return query[key]; } }
            public override NameValueCollection QueryString { get { return query; } }
            public override NameValueCollection Params { get { return query; } }
            public override NameValueCollection Form { get { return query; } }
        }

        private class FakeSession : HttpSessionStateBase
        {
            private readonly Dictionary<string, object> items = new Dictionary<string, object>();

            public override object this[string name]
            {
                // A missing key reads as null, as on the real session state, instead of throwing
                // KeyNotFoundException.
                get { object v; return items.TryGetValue(name, out v) ? v : null; }
                set { items[name] = value; }
            }
            /// <summary>
            /// A fixed id for any code that reads the session id.
            /// </summary>
            public override string SessionID { get { return "S1"; } }
        }
    }
}
