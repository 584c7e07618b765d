/*
 * Code-behind for a squat page. On postback it builds a StrengthCalcUser from the form and binds
 * the male squat standard rows, sorted by Bodyweight, to SquatStandardsTable. Calculate_Button
 * then shows the user's estimated one-rep max, relying on Page_Load having set currentUser earlier
 * in the same request. FormatStandard puts brackets around each standard the max exceeds and
 * counts it in curUser.stars, which StarList turns into a repeated word.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.WebPages;

namespace Assignment1
{

    public class Squat : System.Web.UI.Page
    {
        public StrengthCalcUser currentUser;
        protected System.Web.UI.WebControls.Button calcButton;
        protected System.Web.UI.HtmlControls.HtmlGenericControl oneRepMaxContainer;
        protected System.Web.UI.WebControls.Label oneRepMaxLabel;
        protected System.Web.UI.WebControls.Repeater SquatStandardsTable;

        public void Page_Load(Object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                currentUser = CreateUserFromForm();

                using (Models.StrengthStandards db = new Models.StrengthStandards())
                {
                    // ToList loads all rows now, so the repeater binds to an in-memory list rather
                    // than a live query.
                    var repData = db.MaleSquatStandardKgs.OrderBy(st => st.Bodyweight).ToList();

                    SquatStandardsTable.DataSource = repData;
                    SquatStandardsTable.DataBind();
                }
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
            double value = (double)o;
            // The test is strictly greater, so a max equal to the standard is shown plain and
            // earns no star.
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
            // For example, stars = 3 gives "starstarstar", and zero gives an empty string.
            for (int i = 0; i < curUser.stars; i++)
            {
                stars += "star";
            }
            return stars;
        }
    }

}
