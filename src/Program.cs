/*
 * Loads an HTML file, then picks out table rows and cells in several ways (XPath, a regular
 * expression over the markup, and CSS-style selectors), and prints how many elements have the
 * class "table".
 */
using System;
using System.Linq;
using HtmlAgilityPack;
using System.Text.RegularExpressions;

namespace AgilityPack
{
    class Program
    {
        static void Main(string[] args)
        {
            var doc = new HtmlDocument();
            // The first command-line argument, when given, names the file to load; otherwise a
            // fixed default path is used.
            doc.Load(args.Length > 0 ? args[0] : "c:\\testdata\\testdat.htm");

            var errors = doc.ParseErrors;


            HtmlNodeCollection comments =
                doc.DocumentNode.SelectNodes("//comment()[contains(., 'Start Table:')]");

            // Singleline lets . match newlines, and the greedy .* runs up to the last End Table
            // marker.
            var found = Regex.Match(
                  doc.DocumentNode.InnerHtml,
                  @"<!-- Start Table: \d* -->(?<one>.*)<!-- End Table -->",
                  RegexOptions.Singleline);

            var one = found.Groups[1];


            var tableNode = doc.GetElementbyId("abc");

            var tr = tableNode.ChildNodes.Where(w => w.OriginalName == "tr");
            tr = null;

            tr = tableNode.SelectNodes("tr");
            tr = null;

            tr = tableNode.SelectNodes("/tr");
            tr = null;

            tr = tableNode.SelectNodes("//tr");
            tr = null;

            tr = tableNode.SelectNodes("./tr");
            tr = null;

            tr = tableNode.SelectNodes(tableNode.XPath + "//tr");
            tr = null;

            // Unlike ./tr, this also reaches rows nested inside a tbody or an inner table.
            tr = tableNode.SelectNodes("descendant::tr");
            tableNode = null;
            tableNode = doc.GetElementbyId("table3");

            HtmlNodeCollection columns = tableNode.SelectNodes("descendant::td");


            tr = doc.QuerySelectorAll("#abc tr");
            var resultc = doc.QuerySelectorAll("#table3 td");
            resultc = null;
            // Selects only the cells of rows that are the second child of their parent.
            resultc = doc.QuerySelectorAll("#table3 tr:nth-child(2) td");

            resultc = null;
            resultc = doc.QuerySelectorAll(".table");

            Console.WriteLine(resultc.Count);
            Console.ReadKey();
        }
    }
}
