/*
 * Pairs a document summary with a thumbnail URL that is marked obsolete in favour of document
 * thumbnails.
 */
using System;

namespace Torrivo.Web.Shared.Models.Documents;

public class ImageSummaryModel
{
	public DocumentSummaryModel DocumentSummary { get; set; } = null!;

	[Obsolete("Documents are going to have thumbnails, so don't use or implement this just for images.")]
	public string ThumbnailUrl { get; set; } = null!;
}
