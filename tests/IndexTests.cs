/*
 * Renders the Index page with bUnit, clicks a subcategory box and checks the paragraph it writes.
 * Also checks that the page's static data source gives fixed categories with freshly drawn
 * subcategory sales.
 */
using System.Linq;
using Bunit;
using WebApplication3.Pages;
using Xunit;

namespace WebApplication3.Tests
{
    public class IndexTests
    {
        [Fact]
        public void ClickingASubcategoryWritesItsNameAndSales()
        {
            using var context = new BunitContext();
            var page = context.Render<Index>();
            // Nothing is selected yet, so the paragraph starts empty.
            Assert.Equal("", page.Find("p").TextContent);

            // A category's text also holds its children's labels, so an exact match finds only the
            // leaf box.
            var box = page.FindAll("div[title]").First(div => div.TextContent == "Coffees");
            // The box's tooltip is reused as the expected sales, so this holds only while the
            // tooltip and the paragraph format sales the same way.
            var sales = box.GetAttribute("title");
            box.Click();

            Assert.Equal("Coffees - " + sales, page.Find("p").TextContent);
        }

        [Fact]
        public void GetDataGivesTheCategoriesWithNewRandomSubcategorySales()
        {
            var data = Index.DataSource.GetData();

            Assert.Equal(new[] { "Beverages", "Condiments", "Confections", "Dairy Products", "Grains/Cereals", "Meat/Poultry", "Produce", "Seafood" },
                data.Select(item => item.Category));
            Assert.Equal(new[] { "Soft drinks", "Sweet and Savory sauces", "Desserts", "Cheeses", "Breads", "Prepared meats", "Dried fruit", "Seaweed" },
                data.Select(item => item.Items[0].Category));
            Assert.Equal(new[] { 5, 4, 3, 1, 4, 1, 2, 2 }, data.Select(item => item.Items.Count));
            // Categories carry no sales of their own; only subcategories get numbers.
            Assert.All(data, item => Assert.Equal(0, item.Sales));
            // The range is inclusive at both ends.
            Assert.All(data.SelectMany(item => item.Items), sub => Assert.InRange(sub.Sales, 10, 99));

            // A second call must draw new values, so the data can't be built once and reused.
            var again = Index.DataSource.GetData();
            Assert.NotEqual(data.SelectMany(item => item.Items).Select(sub => sub.Sales),
                again.SelectMany(item => item.Items).Select(sub => sub.Sales));
        }
    }
}
