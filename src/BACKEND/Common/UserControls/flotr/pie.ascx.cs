/*
 * Checks the names and values for a pie chart and then either points the pieFrame element at
 * pie.aspx with them in its query string, or hides the frame and shows error text in spanErr.
 * Page_Load calls validate first. validate appends HTML error lines to _sError, and any error
 * hides the frame, with a non-empty NullMsg shown in place of the error list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Common_UserControls_flotr_pie : System.Web.UI.UserControl
{
    private string _sWidth = "400";
    private string _sHeight = "200";
    private string _sNullMsg = "";
    private string _sPointerName = "";
    private string _sPointerValue = "";
    private string _sError = "";

    public string Width
    {
        // Drops a "px" suffix in any letter case, so "250Px" is stored as "250".
        set { _sWidth = value.ToLower().Replace("px", ""); }
    }

    public string Height
    {
        set { _sHeight = value.ToLower().Replace("px", ""); }
    }

    public string NullMsg
    {
        set { _sNullMsg = value; }
    }

    public string PointerName
    {
        set { _sPointerName = value; }
    }

    public string PointerValue
    {
        set { _sPointerValue = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        validate();
        if (_sError == "")
        {
            spanErr.Visible = false;
            // The frame is 10px larger than the chart to leave room for the 4px padding. For
            // example, a height of "200" gives "210px".
            pieFrame.Attributes["width"] = (Convert.ToInt16(_sWidth) + 10).ToString() + "px";
            pieFrame.Attributes["height"] = (Convert.ToInt16(_sHeight) + 10).ToString() + "px";
            pieFrame.Attributes["style"] = "padding:4px";
            pieFrame.Attributes["src"] = this.ResolveClientUrl("~/Common/UserControls/flotr/pie.aspx?" +
                "width=" + Server.UrlEncode(_sWidth) + "&" +
                "height=" + Server.UrlEncode(_sHeight) + "&" +
                "pointername=" + Server.UrlEncode(_sPointerName) + "&" +
                "pointervalue=" + Server.UrlEncode(_sPointerValue));
        }
        else
        {
            pieFrame.Visible = false;

            // When NullMsg is set, it replaces the detailed errors.
            if (_sNullMsg != "")
            {
                spanErr.InnerHtml = "<br/>" + _sNullMsg + "<br/><br/>";
            }
            else
            {
                spanErr.InnerHtml = _sError;
            }

        }
    }

    private void validate()
    {
        try
        {
            // The loop count comes from the names, and each value is read at the same index. With
            // fewer values than names the index lookup throws, and the catch keeps only that
            // exception's message. Extra values beyond the name count are not checked.
            for (int i = 0; i < _sPointerName.Split(',').Length; i++)
            {
                if (_sPointerName.Split(',')[i].Trim() == "")
                {
                    _sError += "第" + (i + 1).ToString() + "個指標名稱不得為空<br/>";
                }
                if (_sPointerValue.Split(',')[i].Trim() == "")
                {
                    _sError += "第" + (i + 1).ToString() + "個值不得為空<br/>";
                }
            }
        }
        catch(Exception ex)
        {
            _sError = ex.Message;
        }

    }
}
