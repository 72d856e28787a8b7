/*
 * Reads chart settings and series from the query string and turns them into JavaScript literal
 * text for a line chart. Width, height and maximum are parsed as integers and written back as
 * text. Each pointer name becomes an [index,"name"] tick, and each group becomes a { label, data }
 * object whose x values are the same indices, so the i-th value of every group lines up with the
 * i-th tick.
 */
using System;
using System.Web;
using System.Web.UI;

public partial class Common_UserControls_flotr_lineChart : System.Web.UI.Page
{
    protected string _sWidth = "";
    protected string _sHeight = "";
    protected string _sMaxValue = "";
    protected string _sTicks = "";
    protected string _sData = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Parsing and then calling ToString keeps only a number here; a missing value becomes "0",
        // and a non-number throws.
        _sWidth = Convert.ToInt16(Request.QueryString["width"]).ToString();
        _sHeight = Convert.ToInt16(Request.QueryString["height"]).ToString();
        _sMaxValue = Convert.ToInt32(Request.QueryString["maxvalue"]).ToString();

        string[] sPointerName = Request.QueryString["pointername"].Split(',');
        for (int i = 0; i < sPointerName.Length; i++)
        {
            if (_sTicks != "")
            {
                _sTicks += ",";
            }
            // Passing true makes JavaScriptStringEncode add the surrounding quotes, so "A, B"
            // gives [0,"A"],[1,"B"].
            _sTicks += "[" + i.ToString() + "," + HttpUtility.JavaScriptStringEncode(sPointerName[i].Trim(), true) + "]";
        }

        string[] sPointerGroup = Request.QueryString["pointergroup"].Split(',');
        // Values use ';' between groups and ',' within a group, in group order, so "1,2;3,4" gives
        // two series; fewer lists than groups throws.
        string[] sPointerValue = Request.QueryString["pointervalue"].Split(';');
        for (int k = 0; k < sPointerGroup.Length; k++)
        {
            string[] sGroupValue = sPointerValue[k].Split(',');
            string sPoints = "";
            for (int i = 0; i < sGroupValue.Length; i++)
            {
                if (sPoints != "")
                {
                    sPoints += ",";
                }
                sPoints += "[" + i.ToString() + "," + Convert.ToInt32(sGroupValue[i]).ToString() + "]";
            }

            if (_sData != "")
            {
                _sData += ",";
            }
            _sData += "{ label: " + HttpUtility.JavaScriptStringEncode(sPointerGroup[k].Trim(), true) + ", data: [" + sPoints + "] }";
        }
    }
}
