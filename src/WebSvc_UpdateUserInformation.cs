using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using BRASATEC.Application.Licensing;

[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void UpdateUserInformationCompletedEventHandler(object sender, UpdateUserInformationCompletedEventArgs e);
#pragma warning restore 1591
