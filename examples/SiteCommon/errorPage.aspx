<%@ Page Language="C#" %>
<html>
<head><meta charset="utf-8" /><title>出错</title></head>
<body>
  <%= HttpUtility.HtmlEncode(Request["msg"]) %>
</body>
</html>
