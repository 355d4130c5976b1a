/*
 * Looks up countries, and the states of an optional country. Each lookup can be narrowed by an
 * optional search string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Addresses;

namespace Torrivo.Web.Shared.Services;

public interface ICountryAndStateService
{
	Task<List<CountryModel>> Countries(string search = null);
	Task<List<StateModel>> States(Guid? country, string search = null);
}
