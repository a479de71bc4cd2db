<%@ WebService Language="C#" Class="EvneDor.MidaDexLinear" %>
