<%@ Page Language="C#" %>
<%-- Stand-in for the larger program's sign-in: signs in UserId and goes back to ReturnUrl. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["LoginUserId"] = Request.QueryString["UserId"];
        Response.Redirect(Request.QueryString["ReturnUrl"]);
    }
</script>
