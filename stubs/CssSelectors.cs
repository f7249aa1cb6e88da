// Stand-in for the HtmlAgilityPack.CssSelectors package, which no registry here serves. It turns the
// selector forms that Program uses (type, #id, .class, :nth-child(n) and the space for descendants)
// into an XPath and runs it on the document.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace HtmlAgilityPack
{
    public static class CssSelectorExtensions
    {
        public static IList<HtmlNode> QuerySelectorAll(this HtmlDocument document, string selector)
        {
            var xpath = "";
            foreach (var step in selector.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var type = "*";
                var tests = "";
                foreach (Match token in Regex.Matches(step, @"([#.]|:nth-child\()?([\w-]+)"))
                {
                    var name = token.Groups[2].Value;
                    switch (token.Groups[1].Value)
                    {
                        case "":
                            type = name;
                            break;
                        case "#":
                            tests += "[@id='" + name + "']";
                            break;
                        case ".":
                            tests += "[contains(concat(' ', normalize-space(@class), ' '), ' " + name + " ')]";
                            break;
                        default:
                            tests += "[count(preceding-sibling::*) = " + name + " - 1]";
                            break;
                    }
                }
                xpath += "//" + type + tests;
            }
            return document.DocumentNode.SelectNodes(xpath) ?? (IList<HtmlNode>)new List<HtmlNode>();
        }
    }
}
