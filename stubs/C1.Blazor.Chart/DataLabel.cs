// Stand-in for the tree map chart package: only the members that src/Pages/Index.cs uses.
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace C1.Blazor.Chart
{
    public class DataLabel : ComponentBase
    {
        [Parameter]
        public string Content { get; set; }

        /// <summary>
        /// Handed down by the tree map box the label stands in: puts that box's item into a text.
        /// </summary>
        [CascadingParameter]
        public Func<string, string> Format { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, Format == null ? Content : Format(Content));
        }
    }
}
