/*
 * Marker attributes for service interfaces, body parameters and the HTTP method of each route. The
 * constructor arguments are not stored on the instances, but they remain readable from attribute
 * metadata or source syntax.
 */
using System;
using Torrivo.DependencyInjection;

namespace Torrivo.Web.Shared.Services;

public class WebServiceInterfaceAttribute : Attribute
{
	public WebServiceInterfaceAttribute(String appService = "", bool requiresAuth = true)
	{
	}
}
public class AsBodyAttribute : Attribute
{
	
}
public class PostMethodAttribute : Attribute
{
	public PostMethodAttribute(string route = "")
	{
		
	}
}

public class GetMethodAttribute : Attribute
{
	public GetMethodAttribute(string route = "")
	{
		
	}
}
public class PutMethodAttribute : Attribute
{
	public PutMethodAttribute(string route = "")
	{
		
	}
}
public class DeleteMethodAttribute : Attribute
{
	public DeleteMethodAttribute(string route = "")
	{
		
	}
}
