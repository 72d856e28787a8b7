/*
 * Checks the settings for a multi-series line chart and then either points the lineFrame element
 * at line.aspx with those settings in its query string, or hides the frame and shows error text in
 * spanErr. The settings are comma-separated pointer names, comma-separated group names, and value
 * groups separated by semicolons whose items are separated by commas. Page_Load calls validate
 * first, so the properties must be set before the load event. validate appends HTML error lines to
 * _sError and replaces _sPointerValue with trimmed values capped at MaxValue. If any error was
 * recorded, a non-empty NullMsg is shown in place of the error list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Common_UserControls_flotr_line : System.Web.UI.UserControl
{
    private string _sWidth = "400";
    private string _sHeight = "200";
    private string _sNullMsg = "";
    /// <summary>
    /// Cap for every value. It must parse as an int, or validate reports each value as non-numeric.
    /// </summary>
    private string _sMaxValue = "";
    private string _sPointerName = "";
    private string _sPointerGroup = "";
    private string _sPointerValue = "";
    /// <summary>
    /// Accumulated HTML error lines, each ending in "&lt;br/&gt;". An empty string means the
    /// settings are valid.
    /// </summary>
    private string _sError = "";

    public string Width
    {
        // Drops a "px" suffix in any letter case, so "300PX" is stored as "300". Page_Load later
        // reads it as an Int16.
        set { _sWidth = value.ToLower().Replace("px", ""); }
    }

    public string Height
    {
        set { _sHeight = value.ToLower().Replace("px", ""); }
    }

    public string MaxValue
    {
        set { _sMaxValue = value; }
    }

    public string NullMsg
    {
        set { _sNullMsg = value; }
    }

    public string PointerName
    {
        set { _sPointerName = value; }
    }

    public string PointerGroup
    {
        set { _sPointerGroup = value; }
    }

    public string PointerValue
    {
        set { _sPointerValue = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // This must run before the URL is built, because validate swaps _sPointerValue for its
        // capped form.
        validate();
        if (_sError == "")
        {
            spanErr.Visible = false;
            // The frame is 10px larger than the chart so the 4px padding fits. For example, a
            // width of "400" gives "410px".
            lineFrame.Attributes["width"] = (Convert.ToInt16(_sWidth) + 10).ToString() + "px";
            lineFrame.Attributes["height"] = (Convert.ToInt16(_sHeight) + 10).ToString() + "px";
            lineFrame.Attributes["style"] = "padding:4px";
            // Each value is URL-encoded, so the commas and semicolons inside it travel as data
            // rather than as query syntax.
            lineFrame.Attributes["src"] = this.ResolveClientUrl("~/Common/UserControls/flotr/line.aspx?" +
                "width=" + Server.UrlEncode(_sWidth) + "&" +
                "height=" + Server.UrlEncode(_sHeight) + "&" +
                "pointername=" + Server.UrlEncode(_sPointerName) + "&" +
                "pointergroup=" + Server.UrlEncode(_sPointerGroup) + "&" +
                "pointervalue=" + Server.UrlEncode(_sPointerValue)) +
                "&maxvalue=" + Server.UrlEncode(_sMaxValue);
        }
        else
        {
            lineFrame.Visible = false;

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
            // An unset PointerName splits into one empty item, so it produces an error for item 1.
            for (int j = 0; j < _sPointerName.Split(',').Length; j++)
            {
                if (_sPointerName.Split(',')[j].Trim() == "")
                {
                    _sError += "第" + (j + 1).ToString() + "個指標名稱不得為空<br/>";
                }
            }
            
            // There must be one group name per value group. For example, "A,B" with "1,2;3,4"
            // gives 2 and 2.
            if (_sPointerGroup.Split(',').Length == _sPointerValue.Split(';').Length)
            {
                for (int i = 0; i < _sPointerGroup.Split(',').Length; i++)
                {
                    if (_sPointerGroup.Split(',')[i].Trim() == "")
                    {
                        _sError += "第" + (i + 1).ToString() + "個值組名稱不得為空<br/>";
                    }
                    if (_sPointerValue.Split(';')[i].Trim() == "")
                    {
                        _sError += "第" + (i + 1).ToString() + "組值組群組內容不得為空<br/>";
                    }
                }
            }
            else
            {
                _sError += "值組名稱數量與值組群組數量不合<br/>";
            }
            
            string sChangeValue = "";
            for (int k = 0; k < _sPointerValue.Split(';').Length ; k++)
            {
                string sGroupValue = _sPointerValue.Split(';')[k].Trim();
                string sGroupChangeValue = "";
                
                // Each value group must hold exactly one value per pointer name, or the whole
                // group gets a single count error and adds nothing to sChangeValue.
                if (_sPointerName.Split(',').Length == sGroupValue.Split(',').Length)
                {
                    for (int i = 0; i < sGroupValue.Split(',').Length; i++)
                    {
                        if (sGroupValue.Split(',')[i].Trim() == "")
                        {
                            _sError = _sError + "第" + (k + 1).ToString() + "組值組群組第" + (i + 1).ToString() + "個值不得為空<br/>";
                        }
                        
                        int val = 0;
                        int max = 0;
                        
                        // A value is kept only if both it and the max parse. A value at or above
                        // the max is replaced by the max text, so with a max of 100, "1,150"
                        // becomes "1,100".
                        if (Int32.TryParse(sGroupValue.Split(',')[i].Trim(), out val) && Int32.TryParse(_sMaxValue.Trim(),out max))
                        {
                            if (sGroupChangeValue != "")
                            {
                                sGroupChangeValue += ",";
                            }

                            if (val >= max)
                            {
                                sGroupChangeValue += _sMaxValue;
                            }
                            else
                            {
                                sGroupChangeValue += sGroupValue.Split(',')[i].Trim();
                            }

                        }
                        else
                        {
                            _sError = _sError + "第" + (k + 1).ToString() + "組第" + (i + 1).ToString() + "個值須為數值<br/>";
                        }
                        

                    }
                }
                else
                {
                    _sError = _sError + "指標名稱數量與第" + (k + 1).ToString() + "值組群組內容數量不合<br/>";
                }

                // Groups are rejoined with ";" even when a group added nothing, so each group
                // keeps its position.
                if (sChangeValue != "")
                {
                    sChangeValue += ";";
                }

                sChangeValue += sGroupChangeValue;

            }

            // Only valid, trimmed and capped values remain here. If any value failed, _sError is
            // non-empty and this string is not used.
            _sPointerValue = sChangeValue;

        }
        catch(Exception ex)
        {
            // Any exception discards the errors collected so far and keeps only its message.
            _sError = ex.Message;
        }

    }

}
