// Stand-in for the tree map chart package: only the members that src/Pages/Index.cs uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using C1.Chart;

namespace C1.Blazor.Chart
{
    public class TreeMap : ComponentBase
    {
        [Parameter]
        public string Class { get; set; }
        [Parameter]
        public object ItemsSource { get; set; }
        [Parameter]
        public string Binding { get; set; }
        [Parameter]
        public string BindingName { get; set; }
        [Parameter]
        public string ChildItemsPath { get; set; }
        [Parameter]
        public string Tooltip { get; set; }
        [Parameter]
        public ChartSelectionMode SelectionMode { get; set; }
        [Parameter]
        public RenderFragment Label { get; set; }

        public event EventHandler SelectionChanged;

        private int selectedIndex = -1;

        /// <summary>
        /// The items in the order in which they are drawn, each parent before its children.
        /// </summary>
        private List<object> points = new List<object>();

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                selectedIndex = value;
                StateHasChanged();
            }
        }

        public object SelectedItem => selectedIndex >= 0 && selectedIndex < points.Count ? points[selectedIndex] : null;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            points.Clear();
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", Class);
            builder.AddAttribute(2, "style", "display:flex;height:400px");
            BuildItems(builder, ItemsSource as IEnumerable);
            builder.CloseElement();
        }

        private void BuildItems(RenderTreeBuilder builder, IEnumerable items)
        {
            foreach (var item in items?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                var index = points.Count;
                points.Add(item);
                var background = index == selectedIndex ? "#fc6" : "#9cf";
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "title", Format(Tooltip, item));
                builder.AddAttribute(5, "style", "display:flex;flex-direction:column;overflow:hidden;border:1px solid #fff;background:" + background
                    + ";flex:" + Value(item).ToString(CultureInfo.InvariantCulture) + " 1 0");
                builder.AddAttribute(6, "onclick", EventCallback.Factory.Create(this, () => Select(index)));
                builder.AddEventStopPropagationAttribute(7, "onclick", true);
                builder.OpenComponent<CascadingValue<Func<string, string>>>(8);
                builder.AddAttribute(9, "Value", (Func<string, string>)(text => Format(text, item)));
                builder.AddAttribute(10, "ChildContent", Label);
                builder.CloseComponent();
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "style", "display:flex;flex:1");
                BuildItems(builder, Property(item, ChildItemsPath) as IEnumerable);
                builder.CloseElement();
                builder.CloseElement();
            }
        }

        private void Select(int index)
        {
            if (SelectionMode == ChartSelectionMode.Point && index != selectedIndex)
            {
                selectedIndex = index;
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private string Format(string text, object item)
        {
            return text?.Replace("{name}", Convert.ToString(Property(item, BindingName)))
                .Replace("{value}", Value(item).ToString());
        }

        /// <summary>
        /// The number under Binding or, for an item with children, the sum of its children's values.
        /// </summary>
        private double Value(object item)
        {
            var children = (Property(item, ChildItemsPath) as IEnumerable)?.Cast<object>().ToList();
            return children != null && children.Count > 0 ? children.Sum(Value) : Convert.ToDouble(Property(item, Binding));
        }

        private static object Property(object item, string name)
        {
            return name == null ? null : item.GetType().GetProperty(name)?.GetValue(item);
        }
    }
}
