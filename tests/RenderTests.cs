/*
 * Each test builds parameter XML with Param, renders it through WebCustomControl1 via Render, and
 * checks the resulting HTML string, either for fragments in sequence with AssertInOrder or with
 * plain contains checks. No state is shared between tests.
 */
using System.IO;
using System.Web.UI;
using WebParameterListControl;
using Xunit;

public class RenderTests
{
    // One parameter as dealSimXML reads it by position: code, then Order and DataType, then usecritic,
    // with an optional refid element as the parameter's second child.
    static string Param(string code, string order, string dataType, string useCritic, string refId = null)
    {
        return "<param><basic><code value=\"" + code + "\"/><attr order=\"" + order + "\" datatype=\"" + dataType + "\"/>"
            + "<usecritic>" + useCritic + "</usecritic></basic>"
            + (refId == null ? "" : "<refid id=\"" + refId + "\"/>") + "</param>";
    }

    static string Render(string xml)
    {
        var writer = new StringWriter();
        // The XML goes in through Text, and RenderControl writes the markup into the StringWriter,
        // so the whole output comes back as one string.
        new WebCustomControl1 { Text = xml }.RenderControl(new HtmlTextWriter(writer));
        return writer.ToString();
    }

    static void AssertInOrder(string html, params string[] parts)
    {
        // Starting at -1 makes the first search begin at index 0; each later search starts one
        // past the previous match, so a part that appears only before the previous one counts as
        // out of order.
        int at = -1;
        foreach (string part in parts)
        {
            int next = html.IndexOf(part, at + 1);
            // A missing part gives -1, which is never greater than at (at least -1), so absence
            // and wrong order fail the same check.
            Assert.True(next > at, part + " is missing or out of order");
            at = next;
        }
    }

    [Fact]
    public void ThreeColumnTableRendersRowsInOrderWithDotlessIds()
    {
        string html = Render("<params>"
            + Param("Plain", "3", "1", "0")
            + Param("Acct.No", "1", "1", "0", "R7")
            + Param("x.y.z.w.v.u", "2", "3", "0")
            + "</params>");

        // Rows are expected in order 1, 2, 3 rather than document order, with ids lowercased and
        // dots removed, e.g. "Acct.No" becomes acctno.
        AssertInOrder(html, "<tbody id=\"paramList\">",
            "<tr id=\"acctno_id\">", "id=\"acctno_id1\"", "id=\"acctno_id2\"", "id=\"acctno_id3\"",
            "id=\"acctno_RefEdit\"", "<param name=\"RefType\" value=\"1\">",
            "<tr id=\"xyzwvu_id\">", "id=\"xyzwvu_RefEdit\"", "<param name=\"RefType\" value=\"2\">",
            "<tr id=\"plain_id\">", "id=\"plain_RefEdit\"", "<param name=\"RefType\" value=\"0\">",
            "</tbody></table>");
        // With no usecritic of 1, neither the keyword header nor a fourth cell may appear.
        Assert.DoesNotContain("使用关键字", html);
        Assert.DoesNotContain("_id4", html);
    }

    [Fact]
    public void KeyDataLayoutAddsCheckboxColumn()
    {
        string html = Render("<params>"
            + Param("Key.Code", "1", "1", "1", "R1")
            + Param("Other", "2", "1", "0")
            + "</params>");

        AssertInOrder(html, "使用关键字",
            "id=\"keycode_id4\"", "<INPUT id=\"keycode_c\"", "onclick=\"keycode_c_click()\"",
            "id=\"other_id4\"", "<DIV style=\"WIDTH: 100px;HEIGHT: 20px\"></DIV>");
        Assert.DoesNotContain("</td></td>", html);
        Assert.DoesNotContain("value\">", html);
    }

    [Fact]
    public void EmptyOrMalformedTextRendersNothing()
    {
        Assert.Equal("", Render(""));
        // An unclosed params element must yield empty output, not partial rows.
        Assert.Equal("", Render("<params>" + Param("A", "1", "1", "0")));
    }

    [Fact]
    public void OrderOutsideRangeOrRepeatedIsSkipped()
    {
        string html = Render("<params>"
            + Param("First", "1", "1", "0")
            + Param("Zero", "0", "1", "0")
            + Param("Beyond", "5", "1", "0")
            + Param("Again", "1", "1", "0")
            + "</params>");

        // Order 0 and 5 fall outside the range, and the second order 1 is dropped while the first
        // is kept.
        Assert.Contains("<tr id=\"first_id\">", html);
        Assert.DoesNotContain("zero_id", html);
        Assert.DoesNotContain("beyond_id", html);
        Assert.DoesNotContain("again_id", html);
    }
}
