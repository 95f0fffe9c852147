<%@ Application Inherits="FileUploadProofofConcept.MvcApplication" Language="C#" %>
