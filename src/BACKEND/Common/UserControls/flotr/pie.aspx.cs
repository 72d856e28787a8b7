/*
 * Pairs comma-separated pie slice names and values by position into { label, data } object
 * literals, after parsing width and height as 16-bit integers.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;

public partial class Common_UserControls_flotr_pieChart : System.Web.UI.Page
{
    protected string _sWidth = "";
    protected string _sHeight = "";
    protected string _sData = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        _sWidth = Convert.ToInt16(Request.QueryString["width"]).ToString();
        _sHeight = Convert.ToInt16(Request.QueryString["height"]).ToString();

        string[] sPointerName = Request.QueryString["pointername"].Split(',');
        string[] sPointerValue = Request.QueryString["pointervalue"].Split(',');
        for (int i = 0; i < sPointerName.Length; i++)
        {
            if (_sData != "")
            {
                _sData += ",";
            }
            _sData += "{ label: " + HttpUtility.JavaScriptStringEncode(sPointerName[i].Trim(), true) +
                ", data: [[0," + Convert.ToDouble(sPointerValue[i].Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + "]] }";
        }
    }
}
