// Stand-in for the third-party Wuqi.Webdiyer.AspNetPager control, which no package registry
// serves. It holds only what the site's pages use: RecordCount, PageSize, the 1-based
// CurrentPageIndex, the PageChanged event, and page links that post back. State is kept in
// ViewState.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get { return ViewState["RecordCount"] == null ? 0 : (int)ViewState["RecordCount"]; }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return ViewState["CurrentPageIndex"] == null ? 1 : (int)ViewState["CurrentPageIndex"]; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = Math.Min(Math.Max(1, int.Parse(eventArgument)), PageCount);
            if (PageChanged != null)
            {
                PageChanged(this, EventArgs.Empty);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// This stub writes one numeric link for every page and nothing else. The real AspNetPager
        /// also shows first, previous, next and last links and limits how many numeric links
        /// appear.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 1; i <= PageCount; i++)
            {
                if (i == CurrentPageIndex)
                {
                    writer.Write("<span>" + i + "</span> ");
                }
                else
                {
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a> ");
                }
            }
        }
    }
}
