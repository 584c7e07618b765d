/*
 * MVC controller that serves the home views and a deadlift page whose model is the male deadlift
 * standard rows, ordered by Bodyweight.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using Assignment1.Models;

namespace Assignment1.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }

        public ActionResult MvcDeadlift()
        {
            ViewBag.Title = "Deadlift";
            ViewBag.Message = "Deadlift Standards";

            Models.StrengthStandards userStandards = new Models.StrengthStandards();

            // ToList runs the query here, so the view receives a fully loaded list.
            List<Models.MaleDeadliftStandardKg> dlStandards = userStandards.MaleDeadliftStandardKgs.OrderBy
                (st => st.Bodyweight).ToList();

            return View(dlStandards);
        }
        /// <summary>
        /// Uses the same bracketing rule as the Web Forms pages: a standard below oneRepMax is
        /// wrapped in brackets and adds one to curUser.stars.
        /// </summary>
        public String FormatStandard(object o, StrengthCalcUser curUser)
        {
            double value = (double)o;
            if (curUser.oneRepMax > value)
            {
                curUser.stars++;
                return ("[" + value + "]");
            }
            return value.ToString();
        }
        public bool IsPost()
        {
            // Uppercasing makes the comparison ignore the letter case of the method.
            return Request.HttpMethod.ToUpper() == "POST";
        }


    }

}
