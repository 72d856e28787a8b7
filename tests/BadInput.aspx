<%@ Page Language="C#" %>
<%@ Register Src="~/Common/UserControls/flotr/line.ascx" TagPrefix="flotr" TagName="line" %>
<%@ Register Src="~/Common/UserControls/flotr/pie.ascx" TagPrefix="flotr" TagName="pie" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /></head>
<body>
    <flotr:line ID="lineName" runat="server" MaxValue="10" PointerName="a,,c" PointerGroup="甲" PointerValue="1,2,3" />
    <flotr:line ID="lineNumber" runat="server" MaxValue="10" PointerName="a,b" PointerGroup="甲" PointerValue="1,x" />
    <flotr:line ID="lineCount" runat="server" MaxValue="10" PointerName="a,b" PointerGroup="甲,乙" PointerValue="1,2" />
    <flotr:line ID="lineNull" runat="server" NullMsg="查無資料" MaxValue="10" PointerName="a,b" PointerGroup="甲,乙" PointerValue="1,2" />
    <flotr:pie ID="pieName" runat="server" PointerName="a,,c" PointerValue="1,2,3" />
    <flotr:pie ID="pieValue" runat="server" PointerName="a,b,c" PointerValue="1,,3" />
    <flotr:pie ID="pieNull" runat="server" NullMsg="查無資料" PointerName="a,b,c" PointerValue="1,,3" />
</body>
</html>
