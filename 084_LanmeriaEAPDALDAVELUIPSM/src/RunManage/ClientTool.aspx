<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClientTool.aspx.cs" Inherits="Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage.ClientTool" %>
