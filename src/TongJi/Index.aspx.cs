/*
 * Records one page view per request from query-string parameters. Requests with neither cpg nor
 * ppg, or whose cpg lacks the site's domain marker, store nothing. Otherwise a PageViewBO is
 * filled with the pages, user, viewed store and client IP, then inserted.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AF.AFBLL.TJ;

namespace TongJi
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["cpg"]) || !string.IsNullOrEmpty(Request.QueryString["ppg"]))
            {
                // The null check matters because only ppg may be present; lowering case makes the
                // domain match case-insensitive.
                if (Request.QueryString["cpg"] == null || !Request.QueryString["cpg"].ToLower().Contains("shop.example"))
                {
                    //非本站的域 不统计
                    return;
                }
                PageViewBO tjPageView = new PageViewBO();
                tjPageView.TjCurrentPage = Request.QueryString["cpg"] == null ? "" : Request.QueryString["cpg"];
                tjPageView.TjCurrentName = "";
                tjPageView.TjPreviousPage = Request.QueryString["ppg"] == null ? "" : Request.QueryString["ppg"];
                tjPageView.TjPreviousName = "";
                // A missing or empty userid is recorded as 0.
                tjPageView.TjUserId = string.IsNullOrEmpty(Request.QueryString["userid"]) ? 0 : int.Parse(Request.QueryString["userid"]);
                if (!string.IsNullOrEmpty(Request.QueryString["user"]))
                {
                    // For example, user=a and usertype=b store "a@b"; a missing usertype leaves a
                    // trailing "@".
                    tjPageView.TjUserName = Request.QueryString["user"] + "@" + Request.QueryString["usertype"];
                }
                else
                {
                    tjPageView.TjUserName = "";
                }
                // The store id is set only when the value is numeric; otherwise it keeps its
                // default.
                if (!string.IsNullOrEmpty(Request.QueryString["seestoreid"]) && AF.Utility.Strings.CheckString.CheckIsNumber(Request.QueryString["seestoreid"]))
                {
                    tjPageView.TJSeeStoreId = int.Parse(Request.QueryString["seestoreid"]);
                }
                tjPageView.TjIp = AF.Utility.Commons.GetRequestIP();
                tjPageView.TjNodeId = 0;
                tjPageView.TjNodeName = "";
                tjPageView.TjProId = 0;
                tjPageView.TjProName = "";
                tjPageView.Insert();
            }
        }
    }
}
