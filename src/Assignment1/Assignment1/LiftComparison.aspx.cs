/*
 * Code-behind for a page whose Page_Load performs no work.
 */
using System;
using System.Web.UI.WebControls;

namespace Assignment1
{
    public class LiftComparison : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }

}
