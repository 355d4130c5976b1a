/*
 * Reduces any entity summary model to its Guid id, and does this inside a mapping context scope.
 */
using System;
using System.Threading.Tasks;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Models;

namespace Torrivo.Web.Shared.Mapping;

public class SummaryModelToGuidMapper<TSummaryModel> : TorrivoMapper<TSummaryModel, Guid> where TSummaryModel : IEntitySummaryModel
{
	public override Task<Guid> Map(TSummaryModel from, Guid to, string contextPath = "")
	{
		// The context scope is disposed as soon as the result is returned. A null source yields
		// Guid.Empty.
		using (_mappingContext.WithContext<TSummaryModel, Guid>(from, contextPath))
		{
			return Task.FromResult(from?.Id ?? Guid.Empty);
		}
	}	
}
