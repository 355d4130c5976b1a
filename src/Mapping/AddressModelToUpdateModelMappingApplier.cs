/*
 * Copies an address display model onto an existing update model field by field, turning the nested
 * state and country objects into their ids.
 */
using System.Threading.Tasks;
using Torrivo.Mapping;
using Torrivo.Web.Shared.Models.Addresses;

namespace Torrivo.Web.Shared.Mapping;

public class AddressModelToUpdateModelMappingApplier : MappingApplier<AddressModel, AddressUpdateModel>
{
	public override Task<AddressUpdateModel> ApplyMapping(AddressModel from, AddressUpdateModel to)
	{
		to.Address1 = from.Address1;
		to.Address2 = from.Address2;
		to.City = from.City;
		to.Suburb = from.Suburb;
		to.PostCode = from.PostCode;
		to.StateName = from.StateName;
		// A missing State or Country becomes Guid.Empty instead of throwing. For example, an
		// address with Country null gives CountryId == Guid.Empty.
		to.StateId = from.State?.Id ?? System.Guid.Empty;
		to.CountryId = from.Country?.Id ?? System.Guid.Empty;

		// Returns the same instance it was given, now filled in, as an already completed task.
		return Task.FromResult(to);
	}
}
