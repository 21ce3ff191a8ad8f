// Stand-in for the product's sign-in, which is not in the repository (not product code).
// GET /SignIn.axd?LoginName=<login> looks the login up in the Users table of the account set named by the
// connection string IxroRix and keeps its Id in Session["UserID"], where BaseController reads the current user.
// It checks no password and passes no licence or registration check.
using System.Configuration;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;

namespace SignIn
{
    public class SignInHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string loginName = context.Request["LoginName"];
            object id;
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["IxroRix"].ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT Id FROM Users WHERE LoginName=@LoginName", conn))
            {
                cmd.Parameters.AddWithValue("@LoginName", (object)loginName ?? string.Empty);
                conn.Open();
                id = cmd.ExecuteScalar();
            }
            context.Response.ContentType = "text/plain";
            if (id == null)
            {
                context.Response.StatusCode = 403;
                context.Response.Write("unknown user");
                return;
            }
            context.Session["UserID"] = id.ToString();
            context.Response.Write("signed in " + id);
        }
    }
}
