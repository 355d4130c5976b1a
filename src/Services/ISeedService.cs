/*
 * Runs a seeder by name, either with or without a SeedArgumentsModel.
 */
using System.Threading.Tasks;
using Torrivo.Web.Shared.Models.Seeding;

namespace Torrivo.Web.Shared.Services;

public interface ISeedService
{
    Task Seed(string seederName);
    Task Seed(string seederName, SeedArgumentsModel arguments);
}
