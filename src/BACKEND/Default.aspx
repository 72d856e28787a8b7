<%@ Page Language="C#" %>
<%@ Register Src="~/Common/UserControls/flotr/line.ascx" TagPrefix="flotr" TagName="line" %>
<%@ Register Src="~/Common/UserControls/flotr/pie.ascx" TagPrefix="flotr" TagName="pie" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>flotr</title>
</head>
<body>
    <flotr:line ID="line1" runat="server" Width="500" Height="250" MaxValue="100"
        PointerName="服務,品質,價格,速度" PointerGroup="2025年,2026年" PointerValue="60,75,90,120;70,80,85,95" />
    <flotr:pie ID="pie1" runat="server" Width="300" Height="200"
        PointerName="北部,中部,南部" PointerValue="45,30,25" />
</body>
</html>
