/*
 * Tests the admin order pages against orders inserted straight into the database: the list's
 * filter form, the page that sets an order's total to the sum of its details, and the order edit
 * page. NewOrder inserts an order and returns its id, and Listed reads back the ids the list
 * shows, in page order. Each test makes its own rows under a fresh name, logs in through
 * WebSession, drives the pages by posting form fields, and then checks both the HTML and the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>The order list's filters and setting an order's total. No page creates orders, so they are inserted here.</summary>
    public class OrderTests
    {
        /// <summary>
        /// A null payed or sended is written as DBNull, so the column stays null rather than false.
        /// The id comes back from the insert's returning clause.
        /// </summary>
        private static int NewOrder(string name, decimal money, bool? payed, bool? sended, DateTime addTime)
        {
            return Convert.ToInt32(Db.Scalar("insert into \"Order\" (\"Name\",\"Money\",\"Payed\",\"Sended\",\"AddTime\") values (@p0,@p1,@p2,@p3,@p4) returning \"Id\"",
                name, money, (object)payed ?? DBNull.Value, (object)sended ?? DBNull.Value, addTime));
        }

        /// <summary>The ids of the orders listed, first column of each row.</summary>
        private static int[] Listed(WebSession web)
        {
            // Only rows whose first cell holds nothing but digits match, so header rows are
            // skipped and the ids keep the order the page lists them in.
            return Regex.Matches(web.Html, @"<tr>\s*<td>(\d+)</td>").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        [Fact]
        public void OrdersAreListedByPaidSentNameAndDate()
        {
            // Every filter below also sends this name in TextBox12, so orders left by other tests
            // never show in the lists.
            string name = LibraryDataTests.NewName("order");
            // The two orders differ on every filter: paid is paid, not sent, and added on 1 March;
            // sent has a null Payed, is sent, and was added on 10 March.
            int paid = NewOrder(name + "a", 10, true, false, new DateTime(2020, 3, 1, 10, 0, 0));
            int sent = NewOrder(name + "b", 20, null, true, new DateTime(2020, 3, 10, 10, 0, 0));
            // Only paid is tied to a member, so the list shows its member link.
            int memberId = Convert.ToInt32(Db.Scalar("insert into \"Users\" (\"Name\") values (@p0) returning \"Id\"", name));
            Db.Scalar("update \"Order\" set \"UserId\"=@p0 where \"Id\"=@p1", memberId, paid);

            WebSession web = WebSession.LogIn();
            web.Get("/Admin/OrderList.aspx");
            // Each call reposts the current page's form with Button5 plus the name. A radio or
            // date left set by the previous call is posted again, which is why later dictionaries
            // clear Payed, Sended or TextBox9 with null or "".
            Func<Dictionary<string, string>, int[]> filter = values =>
            {
                web.Post("Button5", new Dictionary<string, string>(values) { { "TextBox12", name } });
                return Listed(web);
            };
            // With no filter both orders are listed, and sent comes before paid.
            Assert.Equal(new[] { sent, paid }, filter(new Dictionary<string, string>()));
            Assert.Contains("<a href=\"UserModi.aspx?Id=" + memberId + "\" title=\"会员\">" + name + "</a>", web.Html);
            Assert.Contains("已付款</span> | <span title=\"未发货\"", web.Html);
            Assert.Equal(new[] { paid }, filter(new Dictionary<string, string> { { "Payed", "RadioButton1" } }));
            // RadioButton2 keeps sent, whose Payed is null and not false.
            Assert.Equal(new[] { sent }, filter(new Dictionary<string, string> { { "Payed", "RadioButton2" } }));
            // Payed null drops the radio still checked from the last post. RadioButton3 keeps only
            // sent, and RadioButton4 keeps only paid.
            Assert.Equal(new[] { sent }, filter(new Dictionary<string, string> { { "Payed", null }, { "Sended", "RadioButton3" } }));
            Assert.Equal(new[] { paid }, filter(new Dictionary<string, string> { { "Sended", "RadioButton4" } }));
            // As a lower bound, 2020-03-05 leaves sent (10 March). As an upper bound with TextBox9
            // emptied, it leaves paid (1 March).
            Assert.Equal(new[] { sent }, filter(new Dictionary<string, string> { { "Sended", null }, { "TextBox9", "2020-03-05" } }));
            Assert.Equal(new[] { paid }, filter(new Dictionary<string, string> { { "TextBox9", "" }, { "TextBox10", "2020-03-05" } }));
            Assert.Empty(filter(new Dictionary<string, string> { { "TextBox9", "2020-02-01" }, { "TextBox10", "2020-02-29" } }));
            // paid was added at 10:00 on 1 March and is still listed with an end date of
            // 2020-03-01, so the upper date covers that whole day.
            Assert.Equal(new[] { paid }, filter(new Dictionary<string, string> { { "TextBox9", "2020-02-01" }, { "TextBox10", "2020-03-01" } }));

            // The edit button's name is read from the page; only paid is listed, so it is paid's
            // button. With follow set to false, the redirect can be checked without loading the
            // page it points to.
            web.Post(Regex.Match(web.Html, "name=\"([^\"]*)\" value=\"修改\"").Groups[1].Value, follow: false);
            Assert.EndsWith("/Admin/OrderModi.aspx?Id=" + paid + "&Page=0", web.Redirect);
        }

        [Fact]
        public void OrderTotalIsSetToTheSumOfItsDetails()
        {
            int id = NewOrder(LibraryDataTests.NewName("order"), 10, false, false, DateTime.Now);
            // The total is 10, but the details sum to 2.5×3 + 1×2 = 9.5, so the page offers 9.50.
            Db.Scalar("insert into \"OrderDetail\" (\"OrderId\",\"Price\",\"Quantity\") values (@p0,2.5,3),(@p0,1,2)", id);

            WebSession web = WebSession.LogIn();
            // Page=2 is passed along so the redirect can be checked to keep it.
            web.Get("/Admin/OrderTotalModi.aspx?Id=" + id + "&Page=2");
            Assert.Contains("本订单合计：10.00，不等于明细价格之和：9.50。是否将订单合计修改为：9.50", web.Html);
            web.Post("Button1", follow: false);
            Assert.EndsWith("/Admin/OrderModi.aspx?Id=" + id + "&Page=2", web.Redirect);
            // Db.Scalar returns the column as a decimal, so 9.5m compares equal.
            Assert.Equal(9.5m, Db.Scalar("select \"Money\" from \"Order\" where \"Id\"=@p0", id));

            // An unknown id gives an alert instead of the form.
            web.Get("/Admin/OrderTotalModi.aspx?Id=99999999");
            Assert.Equal(new[] { "Order.Id=99999999不存在" }, web.Alerts);
        }

        [Fact]
        public void OrderIsEditedAndItsTotalSetOnTheWay()
        {
            int id = NewOrder(LibraryDataTests.NewName("order"), 10, false, false, DateTime.Now);
            // The total is 10 against a single detail of 3×2 = 6, so the edit page marks the total
            // with a link to set it.
            Db.Scalar("insert into \"OrderDetail\" (\"OrderId\",\"Price\",\"Quantity\") values (@p0,3,2)", id);

            WebSession web = WebSession.LogIn();
            web.Get("/Admin/OrderModi.aspx?Id=" + id + "&Page=2");
            Assert.Contains("<span id=\"Label2\">10.00 <a href=\"OrderTotalModi.aspx?Id=" + id + "&Page=2\"", web.Html);
            // This relative path resolves against the current /Admin page.
            web.Get("OrderTotalModi.aspx?Id=" + id + "&Page=2");
            // The redirect is followed back to the edit page, which now shows 6.00 without the
            // link.
            web.Post("Button1");
            Assert.EndsWith("/Admin/OrderModi.aspx?Id=" + id + "&Page=2", web.Url);
            Assert.Contains("<span id=\"Label2\">6.00</span>", web.Html);

            string address = LibraryDataTests.NewName("地址");
            web.Post("Button1", new Dictionary<string, string> { { "TextBox2", address }, { "Payed", "RadioButton2" } }, follow: false);
            Assert.EndsWith("/Admin/OrderList.aspx?Page=2", web.Redirect);
            // The count checks that the address and Payed were saved, and that the total of 6 and
            // the unsent flag survived the edit.
            Assert.Equal(1L, Db.Count("select count(*) from \"Order\" where \"Id\"=@p0 and \"Address\"=@p1 and \"Payed\" and not \"Sended\" and \"Money\"=6", id, address));

            web.Get("/Admin/OrderModi.aspx?Id=99999999");
            Assert.Equal(new[] { "Order.Id=99999999不存在" }, web.Alerts);
        }
    }
}
