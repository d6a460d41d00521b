<%@ Page Language="C#" %>
<%@ Register Assembly="WebParameterListControl" Namespace="WebParameterListControl" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head>
    <title>Parameter list</title>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:WebCustomControl1 ID="WebCustomControl11" runat="server" Text='<params>
            <param><basic><code value="Acct.Date"/><attr order="3" datatype="3"/><usecritic>0</usecritic></basic></param>
            <param><basic><code value="Acct.No"/><attr order="1" datatype="1"/><usecritic>0</usecritic></basic><refid id="ACCT"/></param>
            <param><basic><code value="Memo"/><attr order="4" datatype="1"/><usecritic>0</usecritic></basic></param>
            <param><basic><code value="Org.Code"/><attr order="2" datatype="1"/><usecritic>1</usecritic></basic></param>
        </params>'></cc1:WebCustomControl1>
    </form>
</body>
</html>
