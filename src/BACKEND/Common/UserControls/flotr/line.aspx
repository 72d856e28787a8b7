<%@ Page Language="C#" AutoEventWireup="true" CodeFile="line.aspx.cs" Inherits="Common_UserControls_flotr_lineChart" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <script type="text/javascript" src="<%= ResolveClientUrl("~/node_modules/flotr2/flotr2.min.js") %>"></script>
</head>
<body style="margin:5px">
    <div id="chart" style="width:<%= _sWidth %>px;height:<%= _sHeight %>px"></div>
    <script type="text/javascript">
        Flotr.draw(document.getElementById("chart"), [<%= _sData %>], {
            xaxis: { ticks: [<%= _sTicks %>] },
            yaxis: { max: <%= _sMaxValue %> },
            lines: { show: true },
            points: { show: true }
        });
    </script>
</body>
</html>
