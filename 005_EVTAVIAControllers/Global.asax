<%@ Application Language="C#" Inherits="EVTAVIA.MvcApplication" %>
