<%@ WebService Language="C#" Class="GLSyncService" %>
