<%@ WebService Language="C#" CodeBehind="src/EVTAVIA/AndroidWebSevice.asmx.cs" Class="EVTAVIA.AndroidWebSevice" %>
