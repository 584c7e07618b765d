/*
 * Master page code-behind that exposes its head and body placeholders, its form and its logo image
 * as fields; Page_Load does nothing.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Assignment1
{
    public class Site : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder CPHead;
        protected System.Web.UI.HtmlControls.HtmlGenericControl form1;
        protected System.Web.UI.WebControls.Image logoImg;
        protected System.Web.UI.WebControls.ContentPlaceHolder CPBody;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
