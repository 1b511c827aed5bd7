/*
 * Renders a paragraph with the selected item's text above a TreeMap chart bound to a two-level
 * list of generated sales data. OnInitialized fills Data before the first render, and
 * BuildRenderTree passes that list to the TreeMap and stores the created component in map. Once
 * the first render is done, OnAfterRender selects index 0 and subscribes SelectionChanged. The
 * handler writes the picked item's category and sales into param and asks for a re-render.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using C1.Blazor.Chart;

namespace WebApplication3.Pages
{
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Set by the reference capture during rendering, so it is null until then and is first
        /// read in OnAfterRender.
        /// </summary>
        private TreeMap map;

        /// <summary>
        /// Stays empty, so the paragraph shows nothing, until SelectionChanged runs.
        /// </summary>
        private string param = "";

        private List<DataSource.ProductData> Data { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "p");
            builder.AddContent(1, param);
            builder.CloseElement();
            builder.AddMarkupContent(2, "\r\n\r\n");
            builder.OpenComponent<TreeMap>(3);
            builder.AddAttribute(4, "Class", "chart");
            builder.AddAttribute(5, "ItemsSource", Data);
            builder.AddAttribute(6, "Binding", "Sales");
            builder.AddAttribute(7, "BindingName", "Category");
            // Top-level items hold their children in Items, while leaf items carry the Sales
            // values the chart binds to.
            builder.AddAttribute(8, "ChildItemsPath", "Items");
            builder.AddAttribute(9, "Tooltip", "{value}");
            builder.AddAttribute(10, "SelectionMode", C1.Chart.ChartSelectionMode.Point);
            // Each tile's data label shows the item's name.
            builder.AddAttribute(11, "Label", (RenderFragment)(labelBuilder =>
            {
                labelBuilder.OpenComponent<DataLabel>(12);
                labelBuilder.AddAttribute(13, "Content", "{name}");
                labelBuilder.CloseComponent();
            }));
            // Assigns the live TreeMap instance to map once the component is created.
            builder.AddComponentReferenceCapture(14, value =>
            {
                map = (TreeMap)value;
            });
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            Data = DataSource.GetData();
        }

        protected override void OnAfterRender(bool firstRender)
        {
            // The firstRender check keeps the handler from being added again on every later
            // render, so it runs once per selection.
            if(firstRender)
            {
                map.SelectedIndex = 0;
                map.SelectionChanged += SelectionChanged;
            }
        }

        protected void SelectionChanged(object sender, EventArgs args)
        {
            var map = (TreeMap)sender;
            var item = (DataSource.ProductData)map.SelectedItem;
            // For example, a leaf with Category "Teas" and Sales 42 gives "Teas - 42".
            param = String.Format("{0} - {1}", item.Category, item.Sales);
            // Asks Blazor to re-render so the paragraph picks up the new param.
            StateHasChanged();
        }

        public class DataSource
        {
            public class ProductData
            {
                public string Category { get; set; }
                public double Sales { get; set; }
                public List<ProductData> Items { get; set; }
            }

            static Random rnd = Random.Shared;

            /// <summary>
            /// GetData reads subCategories[i] for each index here, so both arrays must have the
            /// same length and order.
            /// </summary>
            static string[] categories = "Beverages,Condiments,Confections,Dairy Products,Grains/Cereals,Meat/Poultry,Produce,Seafood".Split(',');
            /// <summary>
            /// Row i lists the child names for categories[i].
            /// </summary>
            static string[][] subCategories =
                        {
                "Soft drinks,Coffees,Teas,Beers,Ales".Split(','),
                "Sweet and Savory sauces,Relishes,Spreads,Seasonings".Split(','),
                "Desserts,Candies,Sweet breads".Split(','),
                "Cheeses".Split(','),
                "Breads,Crackers,Pasta,Cereal".Split(','),
                "Prepared meats".Split(','),
                "Dried fruit,Bean curd".Split(','),
                "Seaweed,Fish".Split(','),
            };

            public static List<ProductData> GetData()
            {
                List<ProductData> list = new List<ProductData>();
                for (int i = 0; i < categories.Length; i++)
                {
                    var item = new ProductData
                    {
                        Category = categories[i],
                        Items = new List<ProductData>()
                    };
                    for (int j = 0; j < subCategories[i].Length; j++)
                    {
                        // Sales is set only on child items, so parents keep the default 0.
                        item.Items.Add(new ProductData
                        {
                            Category = subCategories[i][j],
                            Sales = rnd.Next(10, 100)
                        });
                    }
                    list.Add(item);
                }
                return list;
            }
        }
    }
}
