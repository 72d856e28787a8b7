<%@ Control Language="C#" AutoEventWireup="true" CodeFile="pie.ascx.cs" Inherits="Common_UserControls_flotr_pie" %><iframe id="pieFrame" name="pieFrame" runat="server" scrolling="no" frameborder="0" marginheight="0" marginwidth="0" class="chart" allowtransparency="true"></iframe>
<span id="spanErr" runat="server"></span>
