<%@ Page Language="C#" Inherits="SendEmail" %>
