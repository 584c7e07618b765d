/*
 * Page code-behind whose Page_Load takes no action on first load or on postback.
 */
using System;
using System.Web.UI.WebControls;

namespace Assignment1
{
    public class Default : System.Web.UI.Page
    {
        public StrengthCalcUser currentUser;

        public void Page_Load(Object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
            }
        }

         
    }

}
