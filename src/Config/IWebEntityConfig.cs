namespace Torrivo.Web.Shared.Config;

/// <summary>
/// Describes one data type of the admin and which list, view, edit and select actions it allows.
/// </summary>
public interface IWebEntityConfig
{
    /// <summary>
    /// A unique name representing this data type
    /// </summary>
    string Identifier { get; }

    /// <summary>
    /// The user-friendly identifier for this data type, e.g. 'Blog Post'
    /// </summary>
    string IdentifierUI { get; }

    /// <summary>
    /// Whether or not there can exist more than one items of this type
    /// </summary>
    bool IsSingleInstance { get; }

    /// <summary>
    /// Whether or not this item can list instances of the data type
    /// </summary>
    bool CanList { get; }

    /// <summary>
    /// Whether or not this item can view an instances of the data type
    /// </summary>
    bool CanView { get; }

    /// <summary>
    /// Whether or not this item can delete instances of the data type
    /// </summary>
    bool CanDelete { get; }

    /// <summary>
    /// Whether or not this item can update instances of the data type
    /// </summary>
    bool CanUpdate { get; }

    /// <summary>
    /// Whether or not this item can insert instances of the data type
    /// </summary>
    bool CanInsert { get; }

    /// <summary>
    /// Whether or not this item can select instances of the data type
    /// </summary>
    bool CanSelect { get; }
}
