/*
 * Wraps a list model with a filter-match flag. A null model marks the item as deleted.
 */
namespace Torrivo.Web.Shared.Models;

public class EntityListItem<TModel>
{
    /// <summary>
    /// Leaves Model null, so IsDeleted is true until a model is set.
    /// </summary>
    public EntityListItem()
    {
	    
    }
    public EntityListItem(TModel model, bool matchesFilter = true)
    {
        Model = model;
        MatchesFilter = matchesFilter;
    }
    
    public TModel? Model { get; set; }

    public bool MatchesFilter { get; set; } = true;

    public bool IsDeleted => Model == null;
}
