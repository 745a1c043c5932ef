<%@ Page Language="C#" Inherits="TongJi.Index" %>
