/*
 * Code-behind for a bench page. On each postback it rebuilds a StrengthCalcUser from the posted
 * form fields, then shows that user's estimated one-rep max to two decimals, followed by the
 * HTML-encoded lift unit. Page_Load must run before Calculate_Button, because the button handler
 * reads the currentUser that Page_Load sets. FormatStandard and StarList share state through
 * curUser.stars: each standard the max beats raises the count, so StarList only reflects
 * FormatStandard calls made before it.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.WebPages;

namespace Assignment1
{
    public class Bench : System.Web.UI.Page
    {
        /// <summary>
        /// Null on first load and set only on postback.
        /// </summary>
        public StrengthCalcUser currentUser;
        protected System.Web.UI.WebControls.Button calcButton;
        protected System.Web.UI.HtmlControls.HtmlGenericControl oneRepMaxContainer;
        protected System.Web.UI.WebControls.Label oneRepMaxLabel;
        protected System.Web.UI.WebControls.SqlDataSource MaleBenchStandards;
        protected System.Web.UI.WebControls.Repeater BenchStandards;

        public void Page_Load(Object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                currentUser = CreateUserFromForm();
            }
        }

        protected void Calculate_Button(Object Sender, System.EventArgs e)
        {
            oneRepMaxContainer.Visible = true;
            oneRepMaxLabel.Text = String.Format("{0:0.00}", currentUser.oneRepMax) + " " + Server.HtmlEncode(currentUser.liftUnit);
        }

        public StrengthCalcUser CreateUserFromForm()
        {
            string gender = Request.Form["Gender"];
            // AsInt yields 0 for a missing or non-numeric field, so blank input becomes zero
            // rather than throwing.
            int age = Request.Form["Age"].AsInt();
            int bodyWeight = Request.Form["Bodyweight"].AsInt();
            string BWUnit = Request.Form["BWUnit"];
            string exercise = Request.Form["Exercise"];
            int lift = Request.Form["Lift"].AsInt();
            string liftUnit = Request.Form["LiftUnit"];
            int reps = Request.Form["Reps"].AsInt();

            return new StrengthCalcUser(gender, age, bodyWeight, BWUnit, exercise, lift, liftUnit, reps);
        }

        public String FormatStandard(object o, StrengthCalcUser curUser)
        {
            // o must hold a boxed double for this unboxing cast to succeed.
            double value = (double)o;
            if (curUser.oneRepMax > value)
            {
                curUser.stars++;
                return ("[" + value + "]");
            }
            return value.ToString();
        }

        public String StarList(StrengthCalcUser curUser)
        {
            string stars = "";
            for (int i = 0; i < curUser.stars; i++)
            {
                stars += "star";
            }
            return stars;
        }

        protected void StrengthStandards_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {
        }
    }

}
